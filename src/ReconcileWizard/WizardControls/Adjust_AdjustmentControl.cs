/*
 * Builds and manages a four-column table of VAT period rows for a reconcile wizard's adjustment
 * step: a period label, an amount box, an adjustment option combo and an adjustment detail
 * control. It keeps a running total label in step with the amounts. Factory methods create each
 * cell control and wire its events: leaving an amount box re-sums the rows, may push zero rows to
 * the no-errors option, recomputes the row's box amount and raises WizardPaneStateChanged, while
 * changing an option reconfigures the row's detail control and amount box. GetXml writes each
 * displayed row as a VATPeriodList element and SetState reads that same layout back by child
 * position, so the two must keep the same element order. ShowWarnings checks the rows against the
 * selected tax agency amount, and row counts, period entries and lumpsum mode come from static
 * state on ReconcileAdjust.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Intuit.FenriVex.FDI.Public;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes;
using Intuit.FenriVex.Features.TaxReconcileWizard.Common;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Shared.BusinessLogic.Constants;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public class Adjust_AdjustmentControl : UserControl
    {
        /// <summary>
        /// Threshold for the large-adjustment warning in ShowWarnings: a VAT on sales or purchases
        /// row whose amount is above 10000 in absolute value, e.g. -10000.01, sets the over-limit
        /// flag.
        /// </summary>
        private const double isAmountGreaterThan10K = 10000;

        /// <summary>
        /// Raised from AmountTextBox_OnLeave after the total is refreshed, whenever the box just
        /// left is not empty, so listeners can re-check the pane.
        /// </summary>
        public event EventHandler WizardPaneStateChanged;
        /// <summary>
        /// Grid that every method here reads by (column, row) using DetailsTable_Columns; this
        /// class never creates or fills it, so it must be populated before any handler or state
        /// method runs, with one row per displayed period.
        /// </summary>
        protected TableLayoutPanel m_PanelDetailsTableLayout;
        /// <summary>
        /// Label showing the sum of all row amounts, written by SetState and AmountTextBox_OnLeave.
        /// </summary>
        protected System.Windows.Forms.Label m_PanelAmountValue;
        internal int m_PeriodCount = 0;

        #region User defined Methods

        public Adjust_AdjustmentControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "Adjust_AdjustmentControl";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the period caption from the entry's start and end dates using the resource format
        /// strings, then delegates to the string overload so both paths give identically sized
        /// labels.
        /// </summary>
        protected Intuit.FenriVex.UI.CustomControls.Label GetNewVATPeriodLabel(PeriodEntry periodEntry)
        {
            string lsVATPeriod =  string.Format(
                ReconcileAdjustResource.VATPERIOD_LABEL_FORMAT, 
                periodEntry.StartDate.ToString(
                    ReconcileAdjustResource.VATPERIOD_LABEL_STARTDATE_FORMAT
                ),
                periodEntry.EndDate.ToString(
                    ReconcileAdjustResource.VATPERIOD_LABEL_ENDDATE_FORMAT
                )
            );

            return GetNewVATPeriodLabel(lsVATPeriod);
        }

        /// <summary>
        /// GetXml later reads this label's Text back as the VATPeriod value for its row.
        /// </summary>
        protected Intuit.FenriVex.UI.CustomControls.Label GetNewVATPeriodLabel(string period)
        {
            Intuit.FenriVex.UI.CustomControls.Label lblPeriod = new Intuit.FenriVex.UI.CustomControls.Label();
            lblPeriod.Size = new Size(160, 21);
            lblPeriod.Text = period;

            return lblPeriod;
        }
        

        /// <summary>
        /// Each amount box made here has AmountTextBox_OnLeave attached, which is what keeps the
        /// total, the zero handling and the box amount in step; boxes created any other way would
        /// not take part.
        /// </summary>
        protected Intuit.FenriVex.UI.CustomControls.AmountTextBox GetNewAmountTextBox()
        {
            Intuit.FenriVex.UI.CustomControls.AmountTextBox txtAmount = new Intuit.FenriVex.UI.CustomControls.AmountTextBox();
            txtAmount.Margin = new Padding(1);
            txtAmount.Leave += new EventHandler(AmountTextBox_OnLeave); 
            return txtAmount;
        }

        /// <summary>
        /// Default overload giving the full six-item option list.
        /// </summary>
        protected Intuit.FenriVex.UI.CustomControls.ComboBox GetNewAdjumentOptionsCombo()
        {
            return GetNewAdjumentOptionsCombo(false);
        }

        /// <summary>
        /// Item positions are compared against ReconcileAdjust.e_MiscAdjustmentOpt values and the
        /// literal indices 0 to 5 in SetState and AmountTextBox_OnLeave, so the add order matters.
        /// With restrictedOptions true only the income and expense account items exist (Count 2),
        /// which AmountTextBox_OnLeave uses to tell the two kinds of combo apart.
        /// </summary>
        protected Intuit.FenriVex.UI.CustomControls.ComboBox GetNewAdjumentOptionsCombo(bool restrictedOptions)
        {
            Intuit.FenriVex.UI.CustomControls.ComboBox cmbAdjustmentOptions = new Intuit.FenriVex.UI.CustomControls.ComboBox();
            cmbAdjustmentOptions.Size = new Size(207, 21);
            cmbAdjustmentOptions.DropDownWidth = 250;
            cmbAdjustmentOptions.Margin = new Padding(1);
            cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.INCOMEACCOUNT);
            cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.EXPENSEACCOUNT);
            if (!restrictedOptions)
            {
                cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.PAYNOW);
                cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.VATONSALES);
                cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.VATONPURCHASES);
                cmbAdjustmentOptions.Items.Add(ReconcileAdjustResource.NOERRORS);
            }
            // Because the handler is attached here, any SelectedIndex assignment in code, as in
            // SetState and AmountTextBox_OnLeave, also re-runs the row's detail and amount logic.
            cmbAdjustmentOptions.SelectedIndexChanged += new EventHandler(AdjustmentOptionsCombo_SelectedIndexChanged);

            return cmbAdjustmentOptions;
        }

        /// <summary>
        /// Detail cell whose content is switched by DisplayAdjustDetailsControl when the row's
        /// option changes.
        /// </summary>
        protected Adjust_DetailOptionsControl GetNewDetailsOptionControl()
        {
            Adjust_DetailOptionsControl cmbDetailOptions = new Adjust_DetailOptionsControl();
            cmbDetailOptions.Size = new Size(162, 25);
            cmbDetailOptions.Margin = new Padding(1);
            return cmbDetailOptions;
        }

        #endregion User defined methods

        #region State Maintenance Methods

        /// <summary>
        /// Restores the rows from XML in the layout GetXml writes: the n-th VATPeriodList element
        /// fills table row n, and its children are taken by position (1 = Amount, 2 =
        /// AdjustOptions, 3 = AdjustDetails); the VATPeriod label at position 0 is not restored.
        /// </summary>
        internal void SetState(string strState)
        {
            XmlDocument xmlReconcileAdjustDocument = new XmlDocument();
            // With no resolver, external resources referenced in the state text are not fetched
            // while loading.
            xmlReconcileAdjustDocument.XmlResolver = null;
            xmlReconcileAdjustDocument.LoadXml(strState);

            XmlNodeList Nodelist = xmlReconcileAdjustDocument.GetElementsByTagName("VATPeriodList");
            int row = 0;
            // Running total of parsed amounts; text that does not parse adds 0 because TryParse
            // sets its out value to 0 on failure.
            double totalAmount = 0;
            double dRowAmount = 0;

            foreach (XmlNode Node in Nodelist)
            {
                XmlNodeList periodNodes = Node.ChildNodes;
                System.Windows.Forms.TextBox txtAmount = (System.Windows.Forms.TextBox)m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, row);
                // The amount is written before the option is selected, so the selection handler's
                // SetBoxAmount call reads the restored amount rather than the old one.
                if (periodNodes.Item(1).InnerText != null)
                {
                    txtAmount.Text = periodNodes.Item(1).InnerText;
                    double.TryParse(txtAmount.Text, out dRowAmount);
                    totalAmount += dRowAmount;
                }
                
                Intuit.FenriVex.UI.CustomControls.ComboBox cmbAdjustmentOptions = (Intuit.FenriVex.UI.CustomControls.ComboBox)m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_OPTIONS, row);
                Adjust_DetailOptionsControl cmbAdjustDetails = (Adjust_DetailOptionsControl)m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_DETAILS, row);
                // The option is matched by literal text; any other text, including the empty text
                // GetXml writes for an unselected row, leaves the combo at -1. Assigning
                // SelectedIndex raises the selection handler, so the detail control is switched to
                // the option before SetActiveText receives the saved detail text.
                switch (periodNodes.Item(2).InnerText)
                {
                    case "Amount is not VAT - Move to Income Account":
                        cmbAdjustmentOptions.SelectedIndex = 0;
                        break;
                    case "Amount is not VAT - Move to Expense Account":
                        cmbAdjustmentOptions.SelectedIndex = 1;
                        break;
                    case "Pay or claim now with VAT Form 652":
                        cmbAdjustmentOptions.SelectedIndex = 2;
                        break;
                    case "Adjust VAT due on Sales (Box 1)":
                        cmbAdjustmentOptions.SelectedIndex = 3;
                        break;
                    case "Adjust VAT reclaimed on Purchases (Box 4)":
                        cmbAdjustmentOptions.SelectedIndex = 4;
                        break;
                    case "There are no errors in this period":
                        cmbAdjustmentOptions.SelectedIndex = 5;
                        break;
                    default:
                        cmbAdjustmentOptions.SelectedIndex = -1;
                        break;
                }
                cmbAdjustDetails.SetActiveText(periodNodes.Item(2).InnerText, periodNodes.Item(3).InnerText);
                row++;
            }
            // Formatted with default ToString, so e.g. 1234.5 shows as 1234.5 until the next
            // amount box Leave reformats the total with N2.
            m_PanelAmountValue.Text = totalAmount.ToString();
        }
        /// <summary>
        /// Get the xml used for maintaining the state of this user control.
        /// </summary>
        /// <returns>Xml doc as a string</returns>
        internal string GetXml(int lumpsumControlDisplayed)
        {
            // Produces a ReconcileAdjust root holding one RadioSelected child, then one
            // VATPeriodList per displayed row, each with VATPeriod, Amount, AdjustOptions and
            // AdjustDetails in column order, the order SetState reads by position.
            XmlDocument xmlReconcileAdjustDocument = new XmlDocument();
            XmlNode deleteDecl = xmlReconcileAdjustDocument.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlReconcileAdjustDocument.AppendChild(deleteDecl);

            //This xml node is used to add the xml document
            XmlElement xmlReconcileAdjustElement = xmlReconcileAdjustDocument.CreateElement("", "ReconcileAdjust", "");
            xmlReconcileAdjustDocument.AppendChild(xmlReconcileAdjustElement);

            XmlElement xmlAdjustmentInformationElement = xmlReconcileAdjustDocument.CreateElement("RadioSelected");
            // 1 writes Lumpsum, 2 writes Individual, and any other value leaves RadioSelected
            // empty.
            if (lumpsumControlDisplayed == 1)
            {
                xmlAdjustmentInformationElement.InnerText = "Lumpsum";
            }
            else if (lumpsumControlDisplayed == 2)
            {
                xmlAdjustmentInformationElement.InnerText = "Individual";
            }
            xmlReconcileAdjustElement.AppendChild(xmlAdjustmentInformationElement);
            
            for (int row = 0; row < ReconcileAdjust.s_NumberOfRowsDisplayed; row++)
            {
                XmlElement xmlVATPeriodListElement = xmlReconcileAdjustDocument.CreateElement("", "VATPeriodList", "");
                xmlReconcileAdjustElement.AppendChild(xmlVATPeriodListElement);
                // Carries the option chosen in column 2 over to column 3 of the same row; this
                // works because columns are visited in ascending order and ADJUSTMENT_OPTIONS (2)
                // precedes ADJUSTMENT_DETAILS (3). Reset to -1 for each row.
                int adjustmentOptionIndex = -1;

                for (int col = 0; col < m_PanelDetailsTableLayout.ColumnCount; col++)
                {
                    Control colControl = m_PanelDetailsTableLayout.GetControlFromPosition(col, row);

                    switch (col)
                    {
                        case (int)DetailsTable_Columns.VATPERIOD:
                            XmlElement vatPeriodElement = xmlReconcileAdjustDocument.CreateElement("", "VATPeriod", "");
                            System.Windows.Forms.Label vatPeriodLabel = (System.Windows.Forms.Label)colControl;
                            string periodString = vatPeriodLabel.Text;
                            vatPeriodElement.InnerText = periodString;
                            xmlVATPeriodListElement.AppendChild(vatPeriodElement);
                            break;

                        case (int)DetailsTable_Columns.AMOUNT:
                            XmlElement amountElement = xmlReconcileAdjustDocument.CreateElement("", "Amount", "");
                            System.Windows.Forms.TextBox amount = (System.Windows.Forms.TextBox)colControl;
                            string amountString = amount.Text;
                            amountElement.InnerText = amountString;
                            xmlVATPeriodListElement.AppendChild(amountElement);
                            break;

                        case (int)DetailsTable_Columns.ADJUSTMENT_OPTIONS:
                            XmlElement adjustOptElement = xmlReconcileAdjustDocument.CreateElement("", "AdjustOptions", "");
                            System.Windows.Forms.ComboBox adjustOptCombo = (System.Windows.Forms.ComboBox)colControl;
                            string adjustOptString = "";
                            adjustmentOptionIndex = adjustOptCombo.SelectedIndex;
                            // Maps the index to its resource text; -1 or an unlisted index writes
                            // an empty AdjustOptions element, which SetState reads back as no
                            // selection.
                            switch (adjustmentOptionIndex)
                            {
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.INCOMEACCOUNT: 
                                    adjustOptString = ReconcileAdjustResource.INCOMEACCOUNT;
                                    break;
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.EXPENSEACCOUNT: 
                                    adjustOptString = ReconcileAdjustResource.EXPENSEACCOUNT;
                                    break;
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.PAYNOW: 
                                    adjustOptString = ReconcileAdjustResource.PAYNOW;
                                    break;
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONSALES: 
                                    adjustOptString = ReconcileAdjustResource.VATONSALES;
                                    break;
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONPURCHASES: 
                                    adjustOptString = ReconcileAdjustResource.VATONPURCHASES;
                                    break;
                                case (int)ReconcileAdjust.e_MiscAdjustmentOpt.NOERRORS: 
                                    adjustOptString = ReconcileAdjustResource.NOERRORS;
                                    break;
                            }
                            adjustOptElement.InnerText = adjustOptString;
                            xmlVATPeriodListElement.AppendChild(adjustOptElement);
                            break;

                        case (int)DetailsTable_Columns.ADJUSTMENT_DETAILS:
                            XmlElement adjustDetailsele = xmlReconcileAdjustDocument.CreateElement("", "AdjustDetails", "");
                            Adjust_DetailOptionsControl detailOptsCombo = (Adjust_DetailOptionsControl)colControl;
                            // The detail control gets the row's option index so it can choose
                            // which of its texts to return.
                            string detailOptsString = detailOptsCombo.GetActiveText(adjustmentOptionIndex);
                            adjustDetailsele.InnerText = detailOptsString;
                            xmlVATPeriodListElement.AppendChild(adjustDetailsele);
                            break;
                    }
                }
            }

            // Written without indentation through a StringWriter, so no whitespace nodes sit
            // between the elements that SetState indexes by position.
            StringWriter sw = new StringWriter();
            XmlTextWriter w = new XmlTextWriter(sw);
            xmlReconcileAdjustDocument.WriteTo(w);
            return sw.ToString();
        }

        #endregion State Maintenance Methods

        #region UX Interaction Handlers

        /// <summary>
        /// Sums every displayed row's amount box; positions without a text box are skipped and
        /// unparseable text counts as 0, e.g. "12.50", "abc" and "7" give 19.5.
        /// </summary>
        private double getAmount()
        {
            double d = 0;

            for (int row = 0; row < ReconcileAdjust.s_NumberOfRowsDisplayed; row++)
            {
                System.Windows.Forms.TextBox txtAmount = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, row) as System.Windows.Forms.TextBox;
                Intuit.FenriVex.UI.CustomControls.ComboBox adjustmentOptionsCombo = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_OPTIONS, row) as Intuit.FenriVex.UI.CustomControls.ComboBox;
                Adjust_DetailOptionsControl detailOptionsControl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_DETAILS, row) as Adjust_DetailOptionsControl;

                if (txtAmount != null)
                {
                    double dAmnt = 0;
                    double.TryParse(txtAmount.Text, out dAmnt);
                    d += dAmnt;
                }
            }
            return d;
        }

        internal void ShowWarnings()
        {
            double d = getAmount();
            // Rounding to two places lets float sums such as 0.1 + 0.2 (0.30000000000000004)
            // compare equal to 0.3; the agency amount is parsed as is and becomes 0 if it does not
            // parse.
            d = Math.Round(d, 2);
            double amount = 0;
            double valTemp = 0;
            
            double.TryParse(ReconcileWizard.SelectedTaxAgencyDetails.amount, out amount);
            WarningForm warningForm = new WarningForm();
            // A mismatch shows only the not-matching message; the per-row checks below run only
            // when the totals agree exactly.
            if (amount != d)
            {
                warningForm.Type = (int)WarningForm.WarningType.Other_warning;
                warningForm.ShowMessage(WarningForm.WarningType.VATAmountNotMatching);
            }
            else
            {
                double val = 0;
                string warningMessage = null;
                bool gotWarning = false;
                bool moveToExpenseInd = false;
                bool isVatAmountAbove = false;

                bool boxAmountAndADJOption_EmptyInd = false;
                
                // Rows are checked in order; the first row failing a required-field check shows
                // the all-fields message and ends the loop with gotWarning false, so the combined
                // warning below is not shown even if earlier rows set flags.
                for (int row = 0; row < ReconcileAdjust.s_NumberOfRowsDisplayed; row++)
                {
                    System.Windows.Forms.TextBox txtAmount = (System.Windows.Forms.TextBox)m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, row);
                    Intuit.FenriVex.UI.CustomControls.ComboBox combo = (Intuit.FenriVex.UI.CustomControls.ComboBox)m_PanelDetailsTableLayout.GetControlFromPosition((int) DetailsTable_Columns.ADJUSTMENT_OPTIONS, row);
                    Adjust_DetailOptionsControl accCombo = (Adjust_DetailOptionsControl)m_PanelDetailsTableLayout.GetControlFromPosition((int) DetailsTable_Columns.ADJUSTMENT_DETAILS, row);
                    if (txtAmount != null)
                    {
                        
                        // Rows whose amount text does not parse are skipped entirely, so they
                        // never trigger the missing-field checks.
                        if (!double.TryParse(txtAmount.Text, out val))
                        {
                            val = valTemp;
                            continue;
                        }
                        else
                        {
                            if (combo.SelectedIndex == -1 )
                            {
                                warningForm.Type = (int)WarningForm.WarningType.Other_warning;
                                warningForm.ShowMessage(WarningForm.WarningType.AllFieldsNotFilled);
                                gotWarning = false;
                                break;
                            }
                            else if ((combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.EXPENSEACCOUNT || combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.INCOMEACCOUNT) && accCombo.NoAccountSelected())
                            {
                                warningForm.Type = (int)WarningForm.WarningType.Other_warning;
                                warningForm.ShowMessage(WarningForm.WarningType.AllFieldsNotFilled);
                                gotWarning = false;
                                break;
                            }
                            else if ((ReconcileWizard.CurrentSKU != "PRO*") && (combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.PAYNOW && accCombo.NoAccountSelected()))
                            {
                                warningForm.Type = (int)WarningForm.WarningType.Other_warning;
                                warningForm.ShowMessage(WarningForm.WarningType.AllFieldsNotFilled);
                                gotWarning = false;
                                break;
                            }
                            else if ((combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONSALES || combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONPURCHASES) && IsBoxAmountEmpty(row))
                            {
                                warningForm.Type = (int)WarningForm.WarningType.Other_warning;
                                warningForm.ShowMessage(WarningForm.WarningType.AllFieldsNotFilled);
                                gotWarning = false;
                                break;
                            }
                            else if (((Math.Abs(val) > isAmountGreaterThan10K)) && (combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONSALES || combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONPURCHASES))
                            {
                                warningForm.Type = (int)WarningForm.WarningType.Adjust_Warning;
                                gotWarning = true;
                                isVatAmountAbove = true;
                            }//if
                            //Add to expense
                            if ((combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.EXPENSEACCOUNT) || (combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONPURCHASES))
                            {
                                if (val > 0)
                                {
                                    if (combo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.EXPENSEACCOUNT)
                                    {
                                        warningForm.Type = (int)WarningForm.WarningType.Adjust_Warning_AccText;
                                        warningMessage = accCombo.GetExpenseAccountText();
                                        valTemp = val;
                                        gotWarning = true;
                                        moveToExpenseInd = true;
                                    }
                                    else
                                    {
                                        warningForm.Type = (int)WarningForm.WarningType.Adjust_Warning_FP;
                                        valTemp = val;
                                        gotWarning = true;
                                        boxAmountAndADJOption_EmptyInd = true;
                                    }
                                }
                            }
                        }//else
                    }
                }//for

                // One combined message built from the flags gathered across all rows.
                if (gotWarning == true)
                {
                    warningForm.ShowMessage(isVatAmountAbove, boxAmountAndADJOption_EmptyInd, moveToExpenseInd);

                }
            }//else
        }
        /// <summary>
        /// Determines if we should show the box amount error warning message.
        /// </summary>
        /// <returns>True if we need to show the warning.</returns>
        private bool IsBoxAmountEmpty(int row)
        {
            // Get the appropriate Adjustment Detail Control
            Adjust_DetailOptionsControl adjustDetailsControl = null;
            // The row must hold a detail control at the details column, because the as-cast yields
            // null otherwise and the call below would fail.
            adjustDetailsControl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_DETAILS, row) as Adjust_DetailOptionsControl;

            return adjustDetailsControl.IsBoxAmountEmpty();
        }

        /// <summary>
        /// Recomputes the row's box amount only when its option is VAT on purchases or VAT on
        /// sales; other options leave the detail control unchanged.
        /// </summary>
        internal void SetBoxAmount(int row)
        {
            Control colControl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, row);
            Intuit.FenriVex.UI.CustomControls.AmountTextBox amount = colControl as Intuit.FenriVex.UI.CustomControls.AmountTextBox;

            double amountValue = 0;
            Control col2control = null;
            Intuit.FenriVex.UI.CustomControls.ComboBox adjustOptCombo = null;

            col2control = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_OPTIONS, row);
            adjustOptCombo = col2control as Intuit.FenriVex.UI.CustomControls.ComboBox;
            
            if (adjustOptCombo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONPURCHASES || adjustOptCombo.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.VATONSALES)
            {
                Adjust_DetailOptionsControl detailOptsCombo = null;
                detailOptsCombo = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_DETAILS, row) as Adjust_DetailOptionsControl;
                
                // Blank, unparseable or zero amounts reset the box amount to 0.
                if (!double.TryParse(amount.Text, out amountValue) || amountValue == 0)//when amount is not entered or when amount entered is 0
                {
                    detailOptsCombo.SetBoxAmount(0);
                }
                else
                {
                    // Maps the table row to an index into ReconcileAdjust.PeriodEntries: when
                    // s_PreFourYearsPeriodCount is nonzero rows are offset by that count minus
                    // one, e.g. a count of 3 makes row 2 read entry 4; in lumpsum mode the last
                    // entry is always used.
                    int periodIndexCal = row;                    
                    
                    if (ReconcileAdjust.s_PreFourYearsPeriodCount != 0)
                    {
                        periodIndexCal = row + ReconcileAdjust.s_PreFourYearsPeriodCount - 1;
                    }
                    
                    if (ReconcileAdjust.s_LumpsumControlDisplayed == 1)//lumpsum
                    {
                        periodIndexCal = ReconcileAdjust.PeriodEntries.Count - 1;
                    }
                    
                    // Periods ending between DEC08 and DEC09 inclusive use EXCEPTIONRATE and all
                    // others DEFAULTRATE; dividing by the rate and multiplying by 100 gives the
                    // value on which that percentage rate yields the entered amount.
                    if (ReconcileAdjust.PeriodEntries[periodIndexCal].EndDate >= BoxAmountConstants.DEC08 && ReconcileAdjust.PeriodEntries[periodIndexCal].EndDate <= BoxAmountConstants.DEC09)
                    {
                        detailOptsCombo.SetBoxAmount((amountValue / BoxAmountConstants.EXCEPTIONRATE) * 100);
                    }
                    else
                        detailOptsCombo.SetBoxAmount((amountValue / BoxAmountConstants.DEFAULTRATE) * 100);
                }
            }

        }

        /// <summary>
        /// Keeps a row consistent with its new option: finds the sender's row, switches the detail
        /// control to that option, locks or unlocks the amount box, then recomputes the box amount.
        /// It runs for user picks and for SelectedIndex assignments made in code.
        /// </summary>
        protected void AdjustmentOptionsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Intuit.FenriVex.UI.CustomControls.ComboBox adjustOpts = sender as Intuit.FenriVex.UI.CustomControls.ComboBox;

            // Get the current row ..
            TableLayoutPanelCellPosition pos = m_PanelDetailsTableLayout.GetPositionFromControl(adjustOpts);

            // Get the appropriate Adjustment Detail Control
            Control myCtrl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_DETAILS, pos.Row);
            Adjust_DetailOptionsControl adjustDetailsControl = myCtrl as Adjust_DetailOptionsControl;

            adjustDetailsControl.DisplayAdjustDetailsControl(adjustOpts.SelectedIndex);

            //make amount textbox readonly and set the value to zero
            myCtrl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, pos.Row);
            Intuit.FenriVex.UI.CustomControls.AmountTextBox txtAmount = myCtrl as Intuit.FenriVex.UI.CustomControls.AmountTextBox;

            // No errors forces the zero text and makes the box read-only; any other option
            // re-enables editing, but the zero text stays until the user changes it.
            if (adjustOpts.SelectedIndex == (int)ReconcileAdjust.e_MiscAdjustmentOpt.NOERRORS)
            {
                txtAmount.ReadOnly = true;
                txtAmount.Text = ReconcileAdjustResource.AMOUNT_ZERO;
            }
            else
            {
                if (txtAmount.ReadOnly == true)
                {
                    txtAmount.ReadOnly = false;
                }
            }
            // Runs last so it reads the amount text and option as just set.
            SetBoxAmount(pos.Row);
        }

        /// <summary>
        /// Event handler for the Adjustment Amount Text boxes. This function simply adds all the amounts in the text box
        /// and puts the sum in the text box at the bottom of the Adjustment control.
        /// It also sets the adjustment amount based on the box amount and the adjustment amount
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AmountTextBox_OnLeave(object sender, EventArgs e)
        {
            // Every displayed row is re-read to rebuild the total from scratch, rather than
            // adjusting it by the one box's change.
            double totalAmount = 0;
            Control Amtctrl = null;
            Intuit.FenriVex.UI.CustomControls.AmountTextBox txtAmount = null;
            for (int row = 0; row < ReconcileAdjust.s_NumberOfRowsDisplayed; row++)
            {
                Amtctrl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.AMOUNT, row);
                if (Amtctrl == null)
                    continue;
                txtAmount = Amtctrl as Intuit.FenriVex.UI.CustomControls.AmountTextBox;
                
                if (!String.IsNullOrEmpty(txtAmount.Text))
                {
                    double amntvalue = 0;
                    if(Double.TryParse(txtAmount.Text, out amntvalue))
                           totalAmount += amntvalue;
                           
                    // A non-empty amount that is zero or does not parse is treated as zero: on a
                    // full option list (more than 2 items) index 5, no errors, is selected and its
                    // handler locks the box and writes the zero text; on a restricted two-item
                    // list only the zero text is written. This applies to every row on each Leave,
                    // not only the sender.
                    if (amntvalue == 0)
                    {
                        Control Acctrl = null;
                        Intuit.FenriVex.UI.CustomControls.ComboBox adjustOptCombo = null;
                        Acctrl = m_PanelDetailsTableLayout.GetControlFromPosition((int)DetailsTable_Columns.ADJUSTMENT_OPTIONS, row);
                        adjustOptCombo = Acctrl as Intuit.FenriVex.UI.CustomControls.ComboBox;
                        
                        if(adjustOptCombo.Items.Count > 2)
                            adjustOptCombo.SelectedIndex = 5;
                        else
                            txtAmount.Text = ReconcileAdjustResource.AMOUNT_ZERO;
                    }
                    
                    // Only the box just left updates its box amount, and only when its text
                    // differs from the OldValue recorded on its previous Leave; storing OldValue
                    // afterwards stops an unchanged revisit from recomputing.
                    if (sender == txtAmount)
                    {
                        if (txtAmount.OldValue != txtAmount.Text)
                        {
                            if (!(String.IsNullOrEmpty(txtAmount.Text)))
                                SetBoxAmount(row);
                        }
                        txtAmount.OldValue = txtAmount.Text;
                    }                                     
                }
            }
            // N2 gives two decimals with the current culture's group separators, e.g. 1234.5
            // becomes 1,234.50 under en-US.
            m_PanelAmountValue.Text = totalAmount.ToString("N2");
            txtAmount = sender as Intuit.FenriVex.UI.CustomControls.AmountTextBox;
            // Listeners are notified only when the box just left holds text.
            if (!String.IsNullOrEmpty(txtAmount.Text))
            {
                if (null != WizardPaneStateChanged)
                {
                    WizardPaneStateChanged(this, EventArgs.Empty);
                }
            }
        }
        #endregion UX Interaction Handlers

        #region Nested Classes

        /// <summary>
        /// Column positions in m_PanelDetailsTableLayout; GetXml's in-order column walk depends on
        /// ADJUSTMENT_OPTIONS coming before ADJUSTMENT_DETAILS.
        /// </summary>
        private enum DetailsTable_Columns : int
        {
            VATPERIOD = 0,
            AMOUNT = 1,
            ADJUSTMENT_OPTIONS = 2,
            ADJUSTMENT_DETAILS = 3
        }
        #endregion Nested Classes
    }
}
