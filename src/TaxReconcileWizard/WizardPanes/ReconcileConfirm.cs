/*
 * Runs the tax reconcile wizard's confirmation step for the selected tax agency: it lays out up to
 * three action rows plus a balance row and fills up to three journal-entry records in GJEList.
 * LoadData calls SetLayout, which picks a row count from the static reconcileOptionSelected and
 * hands off to one of three row builders. Each builder reads state saved by earlier steps and
 * writes entries through FillGJEData. Saved combo selections are then restored and Next is enabled
 * or not. HandleNextClick swaps placeholder account names for the user's choices before
 * BuildGJEData stores the entries as XML, and HandlePrintClick writes a printable XML file.
 */
namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    using System;
    using Intuit.FenriVex.UI.CustomControls;
    using System.Drawing;
    using System.Windows.Forms;
    using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
    using Intuit.FenriVex.Features.TaxReconcileWizard.res;
    using System.Xml;
    using System.IO;

    public class ReconcileConfirm : TRWStepPanel
    {
        /// <summary>
        /// Fill for the even-numbered cells in the three inner tables' CellPaint handlers. Its
        /// colour matches the BackColor that InitializeComponent gives the row-1 controls, so row 1
        /// blends with its shaded cell. It is created once per panel and reused for every repaint.
        /// </summary>
        System.Drawing.Brush
            m_qbStdBrush = new SolidBrush(Color.FromArgb(229, 240, 243));

        /// <summary>
        /// Value returned by the PrintButton getter. No shown code assigns it again, because the
        /// PrintButton setter ignores the value it is given.
        /// </summary>
        TaxReconcileWizard.WizardFlows
            m_PrintText = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;

        /// <summary>
        /// Compared against SelectedTaxAgencyDetails.taxAgencyType in the row-label switches. Only
        /// TAX_FORM and TAX_FORM_QC have their own case there. Any other type value, including 0,
        /// takes the default branch and gets the TOTAL_PST_COLLECTABLE text.
        /// </summary>
        private const int TAX_FORM    = 1;
        private const int TAX_FORM_BC = 2;
        private const int TAX_FORM_SK = 3;
        private const int TAX_FORM_MB = 4;
        private const int TAX_FORM_ON = 5;
        private const int TAX_FORM_QC = 6;
        private const int TAX_FORM_PE = 7;

        /*
         * Events
         */

        /// <summary>
        ///  This event is raised when the Print Text in the MMV Control
        ///  Has Changed
        /// </summary>
        public event EventHandler PrintTextChanged;

        /// <summary>
        ///  This event is raised when the wizard State for Next Button has changes
        /// </summary>
        public event EventHandler WizardStateChanged;

        /// <summary>
        /// This event is raised to take user to the previous page when
        ///  Sales and purchase line are null
        /// </summary>
        public event EventHandler TOPTOSErrorGotoPreviousScreen;

        #region Declarations

        /// <summary>
        /// Option chosen on an earlier step, compared with ReconcileOptions values in SetLayout and
        /// SetInitialFlowDisplayLines. It is static, so every instance reads the same value. It has
        /// to hold the intended option before LoadData runs, because SetLayout reads it to decide
        /// how many rows and entries to build.
        /// </summary>
        static public int reconcileOptionSelected;
        private int m_NoOfControls;
        /// <summary>
        /// Flags that BuildTaxAgencyInfoXML writes as "1" or "0". SetLayout resets both to 0 before
        /// any builder runs. m_FileSalesTax is set in the two AdjustOnReturn paths and in case 1 of
        /// SetDisplayRow1 and SetDisplayRow2. m_SendLetter is set in the ApologyLetter path and in
        /// case 0 of both SetDisplayRow methods.
        /// </summary>
        private int m_FileSalesTax;
        private int m_SendLetter;
        /// <summary>
        /// Up to three entries, one per displayed row. FillGJEData fills them at an explicit index,
        /// and BuildGJEData reads indexes 0 to m_NumGJEEntries - 1. The array lives as long as the
        /// panel, so a slot that a later pass does not write keeps the fields an earlier pass
        /// stored.
        /// </summary>
        private GJEEntryData[] GJEList;
        /// <summary>
        /// Number of leading GJEList entries that BuildGJEData serializes. SetLayout sets it to the
        /// row count, and SetDisplayRows lowers it once for each row whose saved selection is
        /// negative. When SetAdditionalBalanceDisplayRow reaches its end, it overwrites the value
        /// with its displayed row count.
        /// </summary>
        private int m_NumGJEEntries;
        /// <summary>
        /// Rows shown above the balance row, as counted by the row builders.
        /// SetAdditionalBalanceDisplayRow uses it to choose which row's controls carry the extra
        /// balance row and which GJEList index that row's entry takes.
        /// </summary>
        private int m_DisplayedRowsCount;
        /// <summary>
        /// Records which account list filled each action combo box. SetDisplayRow1, SetDisplayRow2
        /// and the ApologyLetter path set it when they fill a combo. The SelectedIndexChanged
        /// handlers pass it to AddNewAccountSelected so the add-new handling receives the matching
        /// list. Until a path sets it, the value is 0.
        /// </summary>
        private int m_AccountTypeRow1;
        private int m_AccountTypeRow2;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel OuterPanel;
        private System.Windows.Forms.Label m_ReconcileActionLabel;
        private System.Windows.Forms.Label m_AmountLabel;
        private System.Windows.Forms.Label m_HeaderLabel5;
        private System.Windows.Forms.TableLayoutPanel outerTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel RecocileActionTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel amountTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel adjustmentPeriodTableLayoutPanel;
        private System.Windows.Forms.Panel m_ActionPanelRow3;
        private System.Windows.Forms.Label m_row3Actionlabel1;
        private System.Windows.Forms.Label m_row3Actionlabel2;
        private System.Windows.Forms.Label m_balancelabel;
        private System.Windows.Forms.Label m_balanceAmountlabel;
        private System.Windows.Forms.Label m_AmountlabelRow3;
        private System.Windows.Forms.Label m_AmountlabelRow2;
        private System.Windows.Forms.Label m_AmountlabelRow1;
        private System.Windows.Forms.Label m_tableHeaderLabel3;
        private System.Windows.Forms.Label m_tableHeaderLabel2;
        private System.Windows.Forms.Label m_tableHeaderLabel1;
        /// <summary>
        /// Holds the agency summary set in the constructor. Throughout the class, GetStrings()[2]
        /// is read as the owing amount and GetStrings()[3] as the date text. The timeframe labels,
        /// entry dates and the day-after date are all built from that date text.
        /// </summary>
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl taxOwingDisplayControl;
        private System.Windows.Forms.ComboBox m_row3ActionComboBox1;
        private System.Windows.Forms.ComboBox m_TimeframeComboBoxRow3;
        private Intuit.FenriVex.UI.CustomControls.Label m_TimeframeLabelRow1;
        private Intuit.FenriVex.UI.CustomControls.Label m_TimeframeLabelRow2;
        private System.Windows.Forms.Panel m_ActionPanelRow2;
        private System.Windows.Forms.ComboBox m_ActionComboBoxRow2;
        private System.Windows.Forms.Label m_Actionlabel2Row2;
        private System.Windows.Forms.Label m_Actionlabel1Row2;
        private System.Windows.Forms.Panel m_ActionPanelRow1;
        private System.Windows.Forms.ComboBox m_ActionComboBoxRow1;
        private System.Windows.Forms.Label m_Actionlabel1Row1;
        private System.Windows.Forms.RichTextBox m_ActionTextBox2Row1;
        private Intuit.FenriVex.UI.CustomControls.RoundEdgePanel RoundEdgePanel;
        private System.Windows.Forms.RichTextBox m_HeaderText;
        private System.Windows.Forms.Label m_Actionlabel2Row1;

        #endregion

        /// <summary>
        /// Builds the designer controls first, because SetStrings and
        /// taxOwingDisplayControl.SetStrings write into them. Rows, amounts and journal entries are
        /// not filled here; that is done by LoadData through SetLayout.
        /// </summary>
        public ReconcileConfirm()
        {
            InitializeComponent();
            // Keeps Next disabled until SetNextButton, run from LoadData, decides whether the
            // layout allows it.
            RequiredFieldsSet = false; // Default is false for this to work right.
            StepId = (int)ReconcileWizardStepIds.ReconcileConfirm;

            HelpAccessPointId= "HAP_ST_RECONCILE_WIZ_CONFIRM_INTL";
            StepName = ReconcileConfirmResource.STEPNAME;
            OverrideNextButtonState = true;

            // ChangeWizardState later toggles IsPrintEnabled together with RequiredFieldsSet, so
            // printing follows the same rule as the Next button. HandlePrintClick reads the row
            // texts that LoadData fills.
            IsPrintable = true;
            PropogatePrintClick = true;
            // Copies the selected agency's id, name, amount and last-filed date into the summary
            // control. The static SelectedTaxAgencyDetails is read only here, so a later change of
            // agency is not reflected in the strings that GetStrings returns at indexes 2 and 3.
            taxOwingDisplayControl.SetStrings(
            TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(),
            TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
            TaxReconcileWizard.SelectedTaxAgencyDetails.amount,
            TaxReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);
            // Prepares the province data that every GJEData.GetProvinceData call in the row
            // builders and FillGJEData reads. It runs once per construction, before LoadData can
            // call any builder.
            GJEData.InitProvinceTOSTOP();
            SetStrings();

            // Three slots cover the largest layout. SetLayout builds at most three rows, and the
            // highest index any builder writes is m_DisplayedRowsCount - 1 = 2. That index is
            // reached when SetDisplayRows returns 2 and the balance row adds one more.
            GJEList = new GJEEntryData[3];
            m_NumGJEEntries = 0;
        }

        /// <summary>
        /// Always reports the ReconcileConfirm id, so every GetState and SetState call in this
        /// class that is keyed on StepId uses that id.
        /// </summary>
        public override int StepId
        {
            get
            {
                return (int)ReconcileWizardStepIds.ReconcileConfirm;
            }
        }

        #region Overrides

        /// <summary>
        /// This step will load the combo box with adjustment periods
        /// </summary>
        public override void LoadData()
        {
            // Index 3 of the summary strings is the date text. ParseStringToSystemDateFormat turns
            // it into a short system date, or returns it unchanged if it does not parse.
            string[] statstrs = taxOwingDisplayControl.GetStrings();
            string s = statstrs[3];

            // Cleared first so that a second LoadData call does not append the two options again.
            m_TimeframeComboBoxRow3.Items.Clear();

            // Default timeframe text for rows 1 and 2. The row builders may overwrite it, for
            // example with the day after this date in the AdjustOnReturn paths. ResetToSavedState
            // does not restore these labels, even though BuildStateXML saves them.
            m_TimeframeLabelRow1.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", ParseStringToSystemDateFormat(s));
            m_TimeframeLabelRow2.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", ParseStringToSystemDateFormat(s));
            m_TimeframeComboBoxRow3.Items.Add(ReconcileConfirmResource.COMBO_BOX1);
            m_TimeframeComboBoxRow3.Items.Add(ReconcileConfirmResource.COMBO_BOX2.Replace("%1",ParseStringToSystemDateFormat(s)));

            ReconcileIdentifyControl.LoadSalesTaxPeriods();

            // Order matters. SetLayout decides which combo boxes are visible and fills their
            // items, and ResetToSavedState restores selections only into visible combos with
            // enough items. SetNextButton then judges visibility and selection, so the three calls
            // must stay in this order.
            SetLayout();

            ResetToSavedState();
            SetNextButton();
            // The assigned value is ignored; the assignment only raises PrintTextChanged. The
            // setter invokes that event directly, so a handler must already be subscribed when
            // LoadData runs.
            PrintButton = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;
        }

        /// <summary>
        /// Shows the summary amount text as-is in the balance row, which HandlePrintClick prints as
        /// its fourth row. SetLayout calls this before the row builders, so every layout gets the
        /// balance.
        /// </summary>
        private void SetBalanceAmount()
        {
            string[] statstrs = taxOwingDisplayControl.GetStrings();
            this.m_balanceAmountlabel.Text = statstrs[2];
        }

        /// <summary>
        /// This function loads data from state xml.
        /// </summary>
        private void ResetToSavedState()
        {
            // Reads the XML that BuildStateXML stored for this step and agency. If nothing has
            // been saved yet, the selections made by SetLayout stay in place.
            string sXml = ReconcileWizardController.GetState(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

            if (string.IsNullOrEmpty(sXml))
            {
                return;
            }

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(sXml);
            XmlNodeList nl;
            int nodeValue;

            nl = xDoc.GetElementsByTagName("Combobox1Selection");

            // A saved index is restored only when the combo is visible and the index is below the
            // last item's index. With 5 items, a saved 3 is restored but a saved 4 is not, so the
            // final item is never reselected from state. A saved -1 passes the test and clears the
            // selection. Setting SelectedIndex fires actionComboBoxRow1_SelectedIndexChanged,
            // which reruns SetNextButton.
            if (this.m_ActionComboBoxRow1.Visible == true &&
                nl.Count > 0 &&
                int.TryParse(nl[0].InnerText, out nodeValue) &&
                nodeValue < m_ActionComboBoxRow1.Items.Count - 1)
            {
                m_ActionComboBoxRow1.SelectedIndex = nodeValue;
            }

            // Row 2 uses the same rule, and its SelectedIndexChanged handler reacts to the
            // restored item as well.
            nl = xDoc.GetElementsByTagName("Combobox2Selection");

            if (this.m_ActionComboBoxRow2.Visible == true &&
                nl.Count > 0 &&
                int.TryParse(nl[0].InnerText, out nodeValue) &&
                nodeValue < m_ActionComboBoxRow2.Items.Count - 1)
            {
                m_ActionComboBoxRow2.SelectedIndex = nodeValue;
            }

        }

        /// <summary>
        /// Order matters. Screen state and agency info are saved from the controls before any entry
        /// is patched. The controller is told to back up and close only after BuildGJEData has
        /// stored the entries.
        /// </summary>
        public override void HandleNextClick()
        {
            //Store the last data shown in State.
            SaveState();
            SaveTaxAgencyInfoState();
            //Then build the XML
            if (TaxReconcileWizard.CurrentSKU == "ATOM" )
                {
                    // For the SKU tested above, a payable or receivable placeholder left in entry
                    // 0 is replaced by the bank account chosen in row 1, on whichever side it
                    // ended up. The ApologyLetter path and case 0 of the SetDisplayRow methods
                    // leave such placeholders. Because of the else-if, only the credit side is
                    // replaced when both sides match.
                    if ((GJEList[0].creditAccount == ReconcileConfirmResource.ACCOUNTS_PAYABLE_STRING) ||
                        (GJEList[0].creditAccount == ReconcileConfirmResource.ACCOUNTS_RECEIVABLE_STRING))
                    {
                        GJEList[0].creditAccount = m_ActionComboBoxRow1.SelectedItem.ToString();
                    }
                    else if ((GJEList[0].debitAccount == ReconcileConfirmResource.ACCOUNTS_PAYABLE_STRING) ||
                        (GJEList[0].debitAccount == ReconcileConfirmResource.ACCOUNTS_RECEIVABLE_STRING))
                    {
                        GJEList[0].debitAccount = m_ActionComboBoxRow1.SelectedItem.ToString();
                    }
                }
                //Then build the XML
                if (GJEList[0].creditAccount == "CREDIT_ACCOUNT" || GJEList[0].creditAccount == "DEBIT_ACCOUNT")
                {
                    GJEList[0].creditAccount = m_ActionComboBoxRow1.SelectedItem.ToString();
                }
                if (GJEList[0].debitAccount == "DEBIT_ACCOUNT" || GJEList[0].debitAccount == "CREDIT_ACCOUNT")
                {
                    GJEList[0].debitAccount = m_ActionComboBoxRow1.SelectedItem.ToString();
                }
                // Entry 1 is patched from row 2's combo. When row 1 was hidden, SetDisplayRows
                // wrote row 2's entry at index 0 and copied row 2's items into row 1's combo. That
                // entry is therefore patched by the row-1 checks above instead.
                if (GJEList[1].creditAccount == "CREDIT_ACCOUNT" || GJEList[1].creditAccount == "DEBIT_ACCOUNT")
                {
                    GJEList[1].creditAccount = m_ActionComboBoxRow2.SelectedItem.ToString();
                }
                if (GJEList[1].debitAccount == "DEBIT_ACCOUNT" || GJEList[1].debitAccount == "CREDIT_ACCOUNT")
                {
                    GJEList[1].debitAccount = m_ActionComboBoxRow2.SelectedItem.ToString();
                }
                // BuildGJEData serializes only after every placeholder has been swapped.
                // SetDoBackup(1) and CloseWizardWindow then end the wizard, so this step gets no
                // later chance to change the entries.
                BuildGJEData();
                ReconcileWizardController.SetDoBackup(1);
                ReconcileWizardController.CloseWizardWindow();
        }

        /// <summary>
        /// Saves the current step state.
        /// </summary>
        public override void HandlePrevClick()
        {
            // Only the screen state is saved here. The journal entries and the agency info are
            // written only by HandleNextClick.
            SaveState();
        }

        /// <summary>
        /// Serializes the first m_NumGJEEntries entries into a GJEEntries document and stores it
        /// with the controller under this step's id and key -3. Each GJEEntry holds thirteen child
        /// elements, the last being the current agency id. Entries whose amount formats to
        /// ZERO_AMOUNT_STRING are left out.
        /// </summary>
        private void BuildGJEData()
        {
            //***********Generating XML**************//
            XmlDocument xDoc = new XmlDocument();

            // Create the xml declaration.
            XmlNode xDeclare = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            // The declaration goes first, then the single root element, since XmlDocument accepts
            // only one root.
            xDoc.AppendChild(xDeclare);

            XmlElement GJEEntries = xDoc.CreateElement("", "GJEEntries", "");
            xDoc.AppendChild(GJEEntries);
            XmlText Value;
            XmlElement Elem;
            XmlElement GJEEntry;

            // The loop runs only up to m_NumGJEEntries, so slots beyond that count are not written
            // even if an earlier pass filled them.
            for (int i = 0; i < m_NumGJEEntries; i++)
            {
                double dAmount = 0.0;


                // On a parse failure TryParse leaves 0, so an unparsable amount counts as zero and
                // the entry is skipped below.
                double.TryParse(GJEList[i].reconcileAmount, out dAmount);

                string amt;

               // This reformatting is used only for the zero test; the element text below is the
               // string FillGJEData stored. The comparison is on formatted text, not on the
               // number, so any amount that AMOUNT_FORMAT renders the same way as
               // ZERO_AMOUNT_STRING is dropped.
               amt = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, dAmount);
              

                if (amt == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
                {
                    continue;
                }

                GJEEntry = xDoc.CreateElement("", "GJEEntry", "");

                Elem = xDoc.CreateElement("", "DebitAccount", "");
                Value = xDoc.CreateTextNode(GJEList[i].debitAccount);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "CreditAccount", "");
                Value = xDoc.CreateTextNode(GJEList[i].creditAccount);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "ReconcileAmount", "");
                Value = xDoc.CreateTextNode(GJEList[i].reconcileAmount);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "DebitMemo", "");
                Value = xDoc.CreateTextNode(GJEList[i].debitMemo);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "CreditMemo", "");
                Value = xDoc.CreateTextNode(GJEList[i].creditMemo);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PDebitName", "");
                Value = xDoc.CreateTextNode(GJEList[i].pDebitName);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PCreditName", "");
                Value = xDoc.CreateTextNode(GJEList[i].pCreditName);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PDebitTaxItem", "");
                Value = xDoc.CreateTextNode(GJEList[i].pDebitTaxItem);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PCreditTaxItem", "");
                Value = xDoc.CreateTextNode(GJEList[i].pCreditTaxItem);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PDebitReturnLineId", "");
                Value = xDoc.CreateTextNode(GJEList[i].pDebitReturnLineId);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "PCreditReturnLineId", "");
                Value = xDoc.CreateTextNode(GJEList[i].pCreditReturnLineId);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                Elem = xDoc.CreateElement("", "Date", "");
                Value = xDoc.CreateTextNode(GJEList[i].date);
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);

                // Every entry gets the id of the currently selected agency, not a value stored per
                // entry.
                Elem = xDoc.CreateElement("", "TaxAgencyId", "");
                Value = xDoc.CreateTextNode(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString());
                Elem.AppendChild(Value);
                GJEEntry.AppendChild(Elem);
                GJEEntries.AppendChild(GJEEntry);

            }

            // Written to a string rather than a file, so the whole document text becomes the
            // stored state value.
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xDoc.WriteTo(xw);

            // Stored under key -3 instead of an agency id. This keeps it apart from the per-agency
            // screen state and from the agency info stored under -2.
            ReconcileWizardController.SetState(StepId, -3, sw.ToString());

        }

        /// <summary>
        /// Execute the command to invoke the print dialog box. We will output a custom .xml file,
        /// that will use a stylesheet to color it according to our design.
        ///
        /// The PrintConfirmSummary.xsl is responsible to do all the coloring and formatting.
        /// </summary>
        public override void HandlePrintClick()
        {
            // Builds a ConfirmAction document with a declaration, an xml-stylesheet processing
            // instruction, a Header holding three fixed English column titles, and four Row
            // elements. It then writes the document to ReconcileConfirm.xml in the install folder
            // and asks the controller to print that file.
            XmlDocument xDoc = new XmlDocument();

            // Create the xml declaration.
            XmlNode xDeclare = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xDoc.AppendChild(xDeclare);

            XmlProcessingInstruction xPi;
            // The stylesheet href joins the install folder path directly with the file name.
            // GetDefaultInstallFolder must therefore return a path ending in a separator, and the
            // output file name below relies on the same thing.
            string strXslRef = "type='text/xsl' href='" +
                ReconcileWizardController.GetDefaultInstallFolder() +
                "PrintConfirmSummary.xsl'";
            xPi = xDoc.CreateProcessingInstruction("xml-stylesheet", strXslRef);
            xDoc.AppendChild(xPi);

            XmlElement topNode = xDoc.CreateElement("", "ConfirmAction", "");
            xDoc.AppendChild(topNode);

            XmlElement headrow = xDoc.CreateElement("", "Header", "");
            topNode.AppendChild(headrow);
            XmlElement Col1 = xDoc.CreateElement("", "Col1", "");
            XmlText Value = xDoc.CreateTextNode("Reconcile Action");
            Col1.AppendChild(Value);
            headrow.AppendChild(Col1);

            XmlElement Col2 = xDoc.CreateElement("", "Col2", "");
            XmlText Value1 = xDoc.CreateTextNode("Adjust timeframe...");
            Col2.AppendChild(Value1);
            headrow.AppendChild(Col2);

            XmlElement Col3 = xDoc.CreateElement("", "Col3", "");
            XmlText Value2 = xDoc.CreateTextNode("Amount");
            Col3.AppendChild(Value2);
            headrow.AppendChild(Col3);

            XmlElement row;
            string actionText;
            string timeframeText;
            string amountText;

            // Four fixed rows: rows 1 and 2 come from their action and timeframe controls, row 3
            // has no timeframe, and row 4 is the balance. Visibility is not consulted, so a row's
            // content depends only on its label texts.
            for (int i = 0; i < 4; i++)
            {
                row = xDoc.CreateElement("", "Row", "");
                topNode.AppendChild(row);

                // Rows 3 and 4 keep "." as their timeframe, because their cases below do not set
                // one.
                actionText = ".";
                timeframeText = ".";
                amountText = ".";

                switch (i)
                {
                    case 0:
                        actionText = m_Actionlabel1Row1.Text + " " + m_ActionTextBox2Row1.Text;
                        timeframeText = m_TimeframeLabelRow1.Text;
                        amountText = m_AmountlabelRow1.Text;
                        break;
                    case 1:
                        actionText = m_Actionlabel1Row2.Text + " " + m_Actionlabel2Row2.Text;
                        timeframeText = m_TimeframeLabelRow2.Text;
                        amountText = m_AmountlabelRow2.Text;
                        break;
                    case 2:
                        actionText = m_row3Actionlabel1.Text + " " + m_row3Actionlabel2.Text;
                        amountText = m_AmountlabelRow3.Text;
                        break;
                    case 3:
                        actionText = m_balancelabel.Text;
                        amountText = m_balanceAmountlabel.Text;
                        break;
                }

                // A row whose amount text is empty is still appended, but as an empty Row element
                // with no Action, Timeframe or Amount children.
                if (amountText != string.Empty)
                {
                    XmlElement Action = xDoc.CreateElement("", "Action", "");
                    XmlText Value3 = xDoc.CreateTextNode(actionText);
                    Action.AppendChild(Value3);
                    row.AppendChild(Action);

                    XmlElement Timeframe = xDoc.CreateElement("", "Timeframe", "");
                    XmlText Value4 = xDoc.CreateTextNode(timeframeText);
                    Timeframe.AppendChild(Value4);
                    row.AppendChild(Timeframe);

                    XmlElement Amount = xDoc.CreateElement("", "Amount", "");
                    XmlText Value5 = xDoc.CreateTextNode(amountText);
                    Amount.AppendChild(Value5);
                    row.AppendChild(Amount);
                }

            }

            string filename = ReconcileWizardController.GetDefaultInstallFolder() +
                "ReconcileConfirm.xml";

            // Opens a UTF-8 writer over the file, overwriting a file already at that path. Close
            // flushes and releases the file before the print command opens the same path.
            XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            xDoc.WriteTo(writer);
            writer.Close();

            string strUrlPath = "file:///" + filename;

            ReconcileWizardController.ExecuteCommand(ReconcileWizardDataSourceTypes.ReconcileData,
                ReconcileWizardDataSourceTypes.Print,
                strUrlPath);

        }

        #endregion

        #region Helpers

        /// <summary>
        /// Store the current step state to memory using the shared state. State is key'd
        /// on the step id AND the tax agency id. This is done because each schedule usually
        /// has a unique answer set. There are cases where tax agencies in the same schedule
        /// may have the same answer set. An example of this is WIPET and WIPEQ when configured
        /// to remit ALL provinces. In these cases the same tax agency specific answer set will
        /// be shared. This prevents the user from having to type answers to the same questions
        /// repeatedly.
        /// </summary>
        protected override void SaveState()
        {
            // The XML reflects the controls at the moment of the call, which is why
            // HandleNextClick saves before it patches any entry.
            string strState = BuildStateXML();
            ReconcileWizardController.SetState(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,  strState);
        }

        /// <summary>
        /// Store tax agency info
        /// </summary>
        protected void SaveTaxAgencyInfoState()
        {
            // Stored under key -2 instead of an agency id. If BuildTaxAgencyInfoXML finds no
            // matching agency it returns null, and null is what gets stored.
            string strState = BuildTaxAgencyInfoXML();
            ReconcileWizardController.SetState(StepId, -2, strState);
        }

        /// <summary>
        /// Build the xml snippet.
        /// </summary>
        /// <returns></returns>
        protected string BuildTaxAgencyInfoXML()
        {
            // Fetches the company file's taxable payables XML for the agency and looks for the
            // selected agency's id among its AgencyID elements.
            string RetVal = ReconcileWizardController.GetData(
                 (int)eLocalData.CompanyFile_TaxablePayables,
                 TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                 null);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(RetVal);

            // Identify which set of data we want
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("AgencyID");
            XmlNodeList nodeList1 = xmlDoc.GetElementsByTagName("Agency");
            XmlNodeList nodeList2 = xmlDoc.GetElementsByTagName("Amount");
            XmlNodeList nodeList3 = xmlDoc.GetElementsByTagName("Date");

            int idMatchLocation = -1;

            int id;
            int id2;
            // AgencyID, Agency, Amount and Date are treated as parallel lists, where the same
            // position in each list belongs to one agency. All four lists must be non-empty, and
            // only positions 0 and 1 are searched.
            if (nodeList.Count != 0 && nodeList1.Count != 0 && nodeList2.Count != 0 && nodeList3.Count != 0)
            {
                // Convert.ToInt32 throws a FormatException if the AgencyID text is not an integer.
                if (nodeList[0] != null && idMatchLocation == -1)
                {
                    id = System.Convert.ToInt32(nodeList[0].InnerText);
                    if (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId == id)
                    {
                        if (nodeList1[0] != null && nodeList2[0] != null && nodeList3[0] != null)
                        {
                            idMatchLocation = 0;
                        }
                    }
                }
                // XmlNodeList's indexer returns null for an index past the end, so with only one
                // AgencyID element this test fails instead of throwing. For example, AgencyID
                // texts 7 and 12 with agency 12 selected skip position 0 and set idMatchLocation
                // to 1.
                if (nodeList[1] != null && idMatchLocation == -1)
                {
                    id2 = System.Convert.ToInt32(nodeList[1].InnerText);
                    if (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId == id2)
                    {
                        if (nodeList1[1] != null && nodeList2[1] != null && nodeList3[1] != null)
                        {
                            idMatchLocation = 1;
                        }
                    }
                }
            }

            // If neither of the first two positions matches, the method returns null instead of
            // XML.
            if (idMatchLocation == -1)
            {
                return null;
            }

            // Create the document and store the information for state
            XmlDocument xDoc = new XmlDocument();

            // Create the xml declaration.
            XmlNode xDeclare = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xDoc.AppendChild(xDeclare);

            XmlElement Root = xDoc.CreateElement("", "ReconcileConfirmScreen", "");
            xDoc.AppendChild(Root);

            // Copies the matched agency's four values under a ReconcileConfirmScreen root, the
            // same root name BuildStateXML uses. The two documents differ only in their children
            // and the key they are stored under.
            XmlElement Node = xDoc.CreateElement("", "AgencyID", "");
            XmlText Node1 = xDoc.CreateTextNode(nodeList[idMatchLocation].InnerText);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "Agency", "");
            Node1 = xDoc.CreateTextNode(nodeList1[idMatchLocation].InnerText);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "Amount", "");
            Node1 = xDoc.CreateTextNode(nodeList2[idMatchLocation].InnerText);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "Date", "");
            Node1 = xDoc.CreateTextNode(nodeList3[idMatchLocation].InnerText);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "FileSalesTax", "");
            // Flags are normalised: any nonzero value is written as "1" and zero as "0".
            if (m_FileSalesTax != 0)
            {
                Node1 = xDoc.CreateTextNode("1");
            }
            else
            {
                Node1 = xDoc.CreateTextNode("0");
            }
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "SendLetter", "");
            if (m_SendLetter != 0)
            {
                Node1 = xDoc.CreateTextNode("1");
            }
            else
            {
                Node1 = xDoc.CreateTextNode("0");
            }
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xDoc.WriteTo(xw);

            return sw.ToString();
        }

        /// <summary>
        /// Build the xml snippet.
        /// </summary>
        /// <returns></returns>
        protected string BuildStateXML()
        {

            // Create the document and store the information for state
            XmlDocument xDoc = new XmlDocument();

            // Create the xml declaration.
            XmlNode xDeclare = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            // Captures both timeframe texts and, for each visible action combo, its SelectedIndex.
            // A hidden combo writes no element, and ResetToSavedState treats a missing element as
            // nothing to restore.
            xDoc.AppendChild(xDeclare);

            XmlElement Root = xDoc.CreateElement("", "ReconcileConfirmScreen", "");
            xDoc.AppendChild(Root);

            XmlElement Node = xDoc.CreateElement("", "ExplanationTimeframe", "");
            XmlText Node1 = xDoc.CreateTextNode(m_TimeframeLabelRow1.Text);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            Node = xDoc.CreateElement("", "AddtoReturnTimeframe", "");
            Node1 = xDoc.CreateTextNode(m_TimeframeLabelRow2.Text);
            Node.AppendChild(Node1);
            Root.AppendChild(Node);

            if (m_ActionComboBoxRow1.Visible == true)
            {
                Node = xDoc.CreateElement("", "Combobox1Selection", "");
                // SelectedIndex is -1 when nothing is chosen, so "-1" is stored. ResetToSavedState
                // accepts it and clears the selection on reload.
                Node1 = xDoc.CreateTextNode(m_ActionComboBoxRow1.SelectedIndex.ToString());
                Node.AppendChild(Node1);
                Root.AppendChild(Node);
            }

            if (m_ActionComboBoxRow2.Visible == true)
            {
                Node = xDoc.CreateElement("", "Combobox2Selection", "");
                Node1 = xDoc.CreateTextNode(m_ActionComboBoxRow2.SelectedIndex.ToString());
                Node.AppendChild(Node1);
                Root.AppendChild(Node);
            }

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xDoc.WriteTo(xw);

            return sw.ToString();
        }

        /// <summary>
        /// Fills the fixed texts: the header with its bold spans, the table titles and the default
        /// row texts. The row builders later overwrite the row texts wherever a layout needs
        /// something else.
        /// </summary>
        private void SetStrings()
        {
            // Set Strings
            m_HeaderText.Text = ReconcileConfirmResource.HEADER1 + " " +
                ReconcileConfirmResource.HEADER2 + " " +
                ReconcileConfirmResource.HEADER3 + " " +
                ReconcileConfirmResource.HEADER4 + " " +
                ReconcileConfirmResource.HEADER4_2;

            // Find selects the first occurrence of HEADER1 in the joined text, so SelectionFont
            // bolds just that span. Select(0, 0) then collapses the selection before the next
            // search.
            m_HeaderText.Find(ReconcileConfirmResource.HEADER1);
            m_HeaderText.SelectionFont = new Font(m_HeaderText.Font, FontStyle.Bold);
            m_HeaderText.Select(0, 0);

            // HEADER3 is bolded the same way. If its text also occurs earlier, for instance inside
            // HEADER2, the earlier occurrence is the one that gets bolded.
            m_HeaderText.Find(ReconcileConfirmResource.HEADER3);
            m_HeaderText.SelectionFont = new Font(m_HeaderText.Font, FontStyle.Bold);
            m_HeaderText.Select(0, 0);

            //Set the Confirmation page text here
            this.m_HeaderLabel5.Text = ReconcileConfirmResource.HEADER5;
            this.m_tableHeaderLabel1.Text = ReconcileConfirmResource.RECONCILE_ACTION;
            this.m_tableHeaderLabel2.Text = ReconcileConfirmResource.ADJUSTMENT_TIMEFRAME;
            this.m_tableHeaderLabel3.Text = ReconcileConfirmResource.AMOUNT;

            //set the table texts here.
            this.m_Actionlabel1Row1.Text = ReconcileConfirmResource.GSTonSalesDisplaytaxlabel;
            // GSTonSalesDisplayaction is a template containing %1 and is set raw here.
            // SetDisplayRow1, SetDisplayRow2 and the ApologyLetter path replace %1 when they use
            // it.
            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.GSTonSalesDisplayaction;

            this.m_Actionlabel1Row2.Text = ReconcileConfirmResource.GSTonPurchaseDisplaytaxlabel;
            this.m_Actionlabel2Row2.Text = ReconcileConfirmResource.GST_ON_PURCHASE_ACTION;

            this.m_row3Actionlabel1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
            this.m_row3Actionlabel2.Text = ReconcileConfirmResource.NOT_A_SALESTAX;

            this.m_balancelabel.Text = ReconcileConfirmResource.BALANCE;

            // Label beside the row-1 combo. The ApologyLetter path shows or hides it together with
            // the combo.
            this.m_Actionlabel2Row1.Text = ReconcileConfirmResource.SELECT_ACCOUNT;
        }

        /// <summary>
        /// Get the Due Date from the Date Control on the screen
        /// </summary>
        /// <returns>Returns the date shown in the date control</returns>
        private string GetDateFromControl()
        {
            // Returns index 3 of the summary strings unchanged. Callers use it either directly as
            // an entry date or as input to DateTime.Parse.
            string[] statstrs = taxOwingDisplayControl.GetStrings();
            return statstrs[3];
        }


        /// <summary>
        /// Get the First Date of the Unfiled Period as a string of format DATEFORMAT
        /// </summary>
        /// <returns>Returns the First Date of the Unfiled Period as a string of format DATEFORMAT</returns>
        private string GetFirstdateOfUnfiledPeriod()
        {
            // DateTime.Parse uses the current culture and throws on text it cannot read, unlike
            // ParseStringToSystemDateFormat, which falls back to the input. One day is added, so
            // the last day of a month becomes the first day of the next, and the result is
            // formatted with DATEFORMAT.
            DateTime dt = System.DateTime.Parse(GetDateFromControl());
            dt = dt.AddDays(1);
            return dt.ToString(ReconcileConfirmResource.DATEFORMAT);
        }

        /// <summary>
        /// SetLayout define number of rows according to reconcileOptionSelected.
        /// </summary>
        private void SetLayout()
        {
            // Counters and flags are reset first, because the builders below only ever raise them.
            // Without the reset, a second LoadData call would keep values from the previous pass.
            m_NumGJEEntries = 0;
            m_FileSalesTax = 0;
            m_SendLetter = 0;
            // Starts at the raw option value. An option not listed below keeps that number, and
            // the second switch acts only on 1, 2 or 3.
            int iNumOfRows = reconcileOptionSelected;

            switch (reconcileOptionSelected)
            {
                case (int)ReconcileOptions.AdjustIncome:
                case (int)ReconcileOptions.AdjustExpense:
                case (int)ReconcileOptions.AdjustOnReturnAmount:
                case (int)ReconcileOptions.AdjustOnReturnFull:
                case (int)ReconcileOptions.ApologyLetter:
                    iNumOfRows = 1;
                    break;

                // EnterPreviousReturns compares the summary amount with s_DifferencesBalance:
                // equal within 0.005 gives 2 rows, otherwise 3. For example, 125.00 against
                // 124.996 differs by 0.004, so 2 rows. Against 120.00 it gives 3 rows, and the
                // third row shows 5.00.
                case (int)ReconcileOptions.EnterPreviousReturns:
                    string[] statstrs = taxOwingDisplayControl.GetStrings();
                    System.Double amt = 0.0;
                    System.Double.TryParse(statstrs[2], out amt);
                    if (ReconcileAdjust.s_DifferencesBalance == amt ||
                        System.Math.Abs(ReconcileAdjust.s_DifferencesBalance - amt) < 0.005)

                    {
                        iNumOfRows = 2;
                    }
                    else
                    {
                        iNumOfRows = 3;
                    }
                    break;
            }

            // Set before the builders run, because SetDisplayRows decrements it for rows whose
            // saved selection is negative.
            m_NumGJEEntries = iNumOfRows;
            SetBalanceAmount();
            // Case 2 stores the displayed count directly. Case 3's builder sets
            // m_DisplayedRowsCount itself, and at its end it also sets m_NumGJEEntries.
            switch (iNumOfRows)
            {
                case 1:
                    SetInitialFlowDisplayLines();
                    break;

                case 2:
                    m_DisplayedRowsCount = SetDisplayRows();
                    break;

                case 3:
                    SetAdditionalBalanceDisplayRow();
                    break;
            }
        }

        /// <summary>
        /// show balance row.
        /// </summary>
        private void SetInitialFlowDisplayLines()
        {
            // Single-row layout: only row 1's panel, timeframe and amount are shown, and the
            // amount is the raw summary text. Each option below then fills row 1's texts and
            // GJEList[0].
            m_DisplayedRowsCount = 1;
            m_ActionPanelRow1.Visible = true;
            m_ActionPanelRow2.Visible = false;
            m_ActionPanelRow3.Visible = false;
            m_TimeframeLabelRow1.Visible = true;
            m_TimeframeLabelRow2.Visible = false;
            m_TimeframeComboBoxRow3.Visible = false;
            m_AmountlabelRow1.Visible = true;
            m_AmountlabelRow2.Visible = false;
            m_AmountlabelRow3.Visible = false;
			m_ActionComboBoxRow1.Visible = false;
            m_AmountlabelRow1.Text = taxOwingDisplayControl.GetStrings()[2];

            switch (reconcileOptionSelected)
            {

                // Reads the account index saved by the agency-selection step. With no saved state,
                // row 1 keeps its default texts and no entry is written. A saved document without
                // ReconcileAccountSelected returns from the method entirely.
                case (int)ReconcileOptions.AdjustIncome:
                    int iSelectedIndex = 0;
                    string sXml = ReconcileWizardController.GetState(
                        (int)ReconcileWizardStepIds.ReconcileTaxAgencySelection,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

                    if (string.IsNullOrEmpty(sXml))
                    {
                        break;
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sXml);
                    XmlNodeList nodeList;

                    nodeList = xmlDoc.GetElementsByTagName("ReconcileAccountSelected");

                    if (nodeList.Count == 0)
                    {
                        return;
                    }

                    iSelectedIndex = System.Convert.ToInt32(nodeList[0].InnerText);

                    // The label and action text change only when the index passes this range
                    // check. FillGJEData below runs either way, using the same index.
                    if (iSelectedIndex <= ReconcileTaxAgencySelection.IncomeAccountsList.Count &&
                        iSelectedIndex >= 0)
                    {
                        m_Actionlabel1Row1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                        string[] statstrs = taxOwingDisplayControl.GetStrings();
                        double amount = 0.0;
                        double.TryParse(statstrs[2], out amount);
                        // Zero counts as an increase: an amount of 0 or more picks
                        // INCREASE_ACCOUNT, and a negative amount picks DECREASE_ACCOUNT. In both
                        // cases the income account name replaces %1.
                        if (amount >= 0.0)
                        {
                            m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACCOUNT.Replace("%1", ReconcileTaxAgencySelection.IncomeAccountsList[iSelectedIndex]);
                        }
                        else
                        {
                            m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACCOUNT.Replace("%1", ReconcileTaxAgencySelection.IncomeAccountsList[iSelectedIndex]);
                        }
                    }

                    // The debit side is the agency's TOS account and the credit side is the chosen
                    // income account, and FillGJEData swaps them when the row amount is negative.
                    // For example, -40.00 stores the income account as debit and the TOS account
                    // as credit, with the amount formatted as 40.
                    FillGJEData(
                        0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileTaxAgencySelection.IncomeAccountsList[iSelectedIndex],
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                    break;

                case (int)ReconcileOptions.AdjustExpense:
                    // Follows the same flow as AdjustIncome, using the expense list and the same
                    // state lookup and early exits.
                    int iSelectedIndex1 = 0;
                    string sXml1 = ReconcileWizardController.GetState((int)ReconcileWizardStepIds.ReconcileTaxAgencySelection,
                                                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

                    if (string.IsNullOrEmpty(sXml1))
                    {
                        break;
                    }

                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.LoadXml(sXml1);
                    XmlNodeList nodeList1;

                    nodeList1 = xmlDoc1.GetElementsByTagName("ReconcileAccountSelected");
                    if (nodeList1.Count == 0)
                    {
                        return;
                    }

                    iSelectedIndex1 = System.Convert.ToInt32(nodeList1[0].InnerText);

                    if (iSelectedIndex1 <= ReconcileTaxAgencySelection.ExpenseAccountsList.Count &&
                        iSelectedIndex1 >= 0)
                    {
                        m_Actionlabel1Row1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                        string[] statstrs = taxOwingDisplayControl.GetStrings();

                        // The sign rule is the reverse of AdjustIncome: a positive amount picks
                        // DECREASE_ACCOUNT and a negative one picks INCREASE_ACCOUNT. An amount of
                        // exactly 0 leaves the action text unchanged.
                        if (System.Convert.ToDouble(statstrs[2]) > 0.0)
                        {
                            m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACCOUNT.Replace("%1", ReconcileTaxAgencySelection.ExpenseAccountsList[iSelectedIndex1]);
                        }
                        if (System.Convert.ToDouble(statstrs[2]) < 0.0)
                        {
                            m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACCOUNT.Replace("%1", ReconcileTaxAgencySelection.ExpenseAccountsList[iSelectedIndex1]);
                        }
                    }

                    FillGJEData(
                        0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileTaxAgencySelection.ExpenseAccountsList[iSelectedIndex1],
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                    break;

                // Adjusts the TOP return line. With no TOP account name for the agency,
                // TOPTOSErrorGotoPreviousScreen is raised and nothing else on the row or in
                // GJEList[0] is set. The event is invoked directly, so it needs a subscriber.
                case (int)ReconcileOptions.AdjustOnReturnAmount:
                    string pTOPDisplayReturnLine = ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);
                    if (String.IsNullOrEmpty(pTOPDisplayReturnLine))
                    {
                        this.TOPTOSErrorGotoPreviousScreen(this, EventArgs.Empty);
                    }
                    else
                    {
                        m_FileSalesTax = 1;

                        switch (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType)
                        {
                            case TAX_FORM:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_GST_HST_COLLECTABLE_1.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                                break;
                            case TAX_FORM_QC:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_QST_COLLECTABLE_1.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);;
                                break;
                            default:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_PST_COLLECTABLE_1.Replace("%1",TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                                break;
                        }
                        
                       // Type 0 takes the _NO_LINE texts. Here an amount of 0 or more picks the
                       // DECREASE text and a negative one the INCREASE text; the
                       // AdjustOnReturnFull case below uses the opposite pairing.
                       if (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType == 0)
                       {
                        if (isAmountPositive(m_AmountlabelRow1.Text))
                        {
                            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACTION_NO_LINE.Replace(
                                "%1",GJEData.GetProvinceData(true).TOPDisplayReturnLine);
                        }
                        else
                        {
                            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACTION_NO_LINE.Replace(
                                "%1", GJEData.GetProvinceData(true).TOPDisplayReturnLine);
                        }
                       }
                       else
                       {
                         if (isAmountPositive(m_AmountlabelRow1.Text))
                           {
                            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACTION.Replace("%1",
                                GJEData.GetProvinceData(true).TOPDisplayReturnLine);
                           }
                           else
                           {
                                this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACTION.Replace("%1",
                                GJEData.GetProvinceData(true).TOPDisplayReturnLine);
                           }

                       }

                        // The timeframe moves to the day after the summary date. Both account
                        // sides are the TOP account, the credit tax item is the TOP item, and the
                        // entry date is that next day as well.
                        this.m_TimeframeLabelRow1.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", this.ParseStringToSystemDateFormat(GetFirstdateOfUnfiledPeriod()));
                        FillGJEData(0,
                        pTOPDisplayReturnLine,
                        pTOPDisplayReturnLine,
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        GJEData.GetProvinceData(true).TOPItemName,
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(true).TOPReturnLine,
                        GetFirstdateOfUnfiledPeriod(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                   }
                    break;

                // Mirrors AdjustOnReturnAmount for the TOS line with the same label switch, but an
                // amount of 0 or more picks the INCREASE text. The entry uses the TOS account on
                // both sides, the TOS item, and the TOS return line on the credit side.
                case (int)ReconcileOptions.AdjustOnReturnFull:
                    string pTOSDisplayReturnLine = ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);
                    if (String.IsNullOrEmpty(pTOSDisplayReturnLine))
                    {
                        this.TOPTOSErrorGotoPreviousScreen(this, EventArgs.Empty);
                    }
                    else
                    {

                        m_FileSalesTax = 1;
                        switch (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType)
                        {
                            case TAX_FORM:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_GST_HST_COLLECTABLE_1.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                                break;
                            case TAX_FORM_QC:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_QST_COLLECTABLE_1.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName); ;
                                break;
                            default:
                                m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_PST_COLLECTABLE_1.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                                break;
                        }

                      if (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType == 0)
                        {
                        if (isAmountPositive(m_AmountlabelRow1.Text))
                        {
                            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACTION_NO_LINE.Replace(
                                "%1", GJEData.GetProvinceData(true).TOSDisplayReturnLine);
                        }
                        else
                        {
                            this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACTION_NO_LINE.Replace(
                                "%1",GJEData.GetProvinceData(true).TOSDisplayReturnLine);
                        }

                        }
                      else
                      {
                            if (isAmountPositive(m_AmountlabelRow1.Text))
                            {
                                this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.INCREASE_ACTION.Replace("%1",
                                    GJEData.GetProvinceData(true).TOSDisplayReturnLine);
                            }
                            else
                            {
                                this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.DECREASE_ACTION.Replace("%1",
                                    GJEData.GetProvinceData(true).TOSDisplayReturnLine);
                            }

                      }

                        this.m_TimeframeLabelRow1.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", this.ParseStringToSystemDateFormat(GetFirstdateOfUnfiledPeriod()));
                        FillGJEData(0,
                        pTOSDisplayReturnLine,
                        pTOSDisplayReturnLine,
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        GJEData.GetProvinceData(true).TOSItemName,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GJEData.GetProvinceData(true).TOSReturnLine,
                        GetFirstdateOfUnfiledPeriod(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                    }
                    break;
                // ApologyLetter uses the label texts that have no %1 to replace, chosen by agency
                // type with the same fallback as the other switches.
                case (int)ReconcileOptions.ApologyLetter:
                    switch (TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType)
                    {
                        case TAX_FORM:
                            m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_GST_HST_COLLECTABLE;
                            break;
                        case TAX_FORM_QC:
                            m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_QST_COLLECTABLE;
                             break;
                        default:
                            m_Actionlabel1Row1.Text = ReconcileConfirmResource.TOTAL_PST_COLLECTABLE;
                            break;
                    }

                   // For the SKU tested here, row 1 also offers the bank accounts, and
                   // HandleNextClick later puts the chosen one in place of the payable or
                   // receivable placeholder. For any other SKU the combo and its label stay
                   // hidden.
                   if (TaxReconcileWizard.CurrentSKU == "ATOM") 
                   {
                       this.m_AccountTypeRow1 = BANK_ACCOUNT;
                       m_ActionComboBoxRow1.Visible = true;
                       m_Actionlabel2Row1.Visible = true;
                       m_ActionComboBoxRow1.Items.Clear();
                    foreach (string account in ReconcileTaxAgencySelection.BankAccountsList)
                    {
                        m_ActionComboBoxRow1.Items.Add(account);
                    }
                }
                else
                {
                    m_ActionComboBoxRow1.Visible = false;
                    m_Actionlabel2Row1.Visible = false;
                }
                // Both branches set m_SendLetter and pass true to FillGJEData, so the sides are
                // never swapped. A non-negative amount debits the TOS account and credits the
                // payable placeholder. A negative amount shows the negated value in the text and
                // uses the TOP account and the receivable placeholder, keeping the sign. For
                // example, -30.00 shows 30 and stores -30 formatted.
                if (isAmountPositive(m_AmountlabelRow1.Text))
                {
                    this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.GSTonSalesDisplayaction.Replace(
                        "%1",
                        m_AmountlabelRow1.Text);
                    m_TimeframeLabelRow1.Visible = true;
                    m_SendLetter = 1;

                    FillGJEData(0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileConfirmResource.ACCOUNTS_PAYABLE_STRING,
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        true);
                }
                else
                {
                    double dAmount = 0.0;
                    double.TryParse(m_AmountlabelRow1.Text, out dAmount);
                    String displayAmount;

                    displayAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -dAmount);
                    
                    this.m_ActionTextBox2Row1.Text = ReconcileConfirmResource.GSTonSalesDisplayactionNegative.Replace(
                        "%1", displayAmount);
                    m_TimeframeLabelRow1.Visible = true;
                    m_SendLetter = 1;

                    FillGJEData(0,
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileConfirmResource.ACCOUNTS_RECEIVABLE_STRING,
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName +
                        ReconcileConfirmResource.SPACE_HYPEN_SPACE +
                        ReconcileConfirmResource.RECEIVABLE,
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        true);
                }
                    break;
            }
        }

        /// <summary>
        /// To display the review rows.
        /// </summary>
        /// <returns>
        /// The number of rows displayed</returns>
        private int SetDisplayRows()
        {
            // Starts from a layout where only row 1's panel and amount are visible, then reads the
            // selections saved by the adjust step. Without that state it returns 0 and leaves this
            // layout as it is.
            m_AmountlabelRow1.Visible = true;
            m_ActionPanelRow1.Visible = true;
            m_TimeframeLabelRow1.Visible = false;
            m_ActionComboBoxRow1.Visible = false;
            m_AmountlabelRow2.Visible = false;
            m_ActionPanelRow2.Visible = false;
            m_TimeframeLabelRow2.Visible = false;
            m_ActionComboBoxRow2.Visible = false;
            m_AmountlabelRow3.Visible = false;
            m_ActionPanelRow3.Visible = false;
            m_TimeframeComboBoxRow3.Visible = false;
            
            string sXml = ReconcileWizardController.GetState(
                (int)ReconcileWizardStepIds.ReconcileAdjust,
                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

            if (!string.IsNullOrEmpty(sXml))
            {
                    int row = 0;   
                    // Row 1's description comes from the review lines: an even count uses entry 1
                    // and an odd count uses entry 0. For example, 4 lines give entry 1 and 3 lines
                    // give entry 0.
                    int totalNumberOfRows = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries.Count;
                    if (totalNumberOfRows % 2 == 0)
                    {
                        m_Actionlabel1Row1.Text = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries[1].LineDescription;
                    }
                    else
                    {
                       m_Actionlabel1Row1.Text = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries[0].LineDescription;
                    }
                // For single row, the difference is the total being computed.
                // For 2 rows, the difference is the adjustment amount for GST
                // and adjustment amount for ITC adjusted to CPP's signage policy
                    if (totalNumberOfRows < 3)
                    {
                        // With fewer than 3 review lines, row 1 shows s_DifferencesBalance. With 3
                        // or more, rows 1 and 2 show the collected and purchase differences
                        // separately.
                        m_AmountlabelRow1.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, ReconcileAdjust.s_DifferencesBalance);
                    }
                    else
                    {
                        m_AmountlabelRow1.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, ReconcileAdjust.s_DifferencesTaxCollected);
                        m_AmountlabelRow2.Text = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, ReconcileAdjust.s_DifferencesTaxOnPurchases);
                    }


                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sXml);
                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Combobox1Selection");

                    // If no row-1 selection was saved, the method returns 0 before row 2 is looked
                    // at, even though row 1's panel is shown.
                    if (nodeList.Count == 0)
                    {
                        return 0;
                    }

                    int iSelectedIndex = 0;

                    // Text that fails to parse becomes 0 and is treated as the first action.
                    int.TryParse(nodeList[0].InnerText, out iSelectedIndex);

                    // A non-negative selection builds row 1 and entry 0. A negative one hides row
                    // 1 and lowers m_NumGJEEntries by one, and row then stays 0 so that row 2's
                    // entry goes to index 0.
                    if (iSelectedIndex >= 0)
                    {
                        SetDisplayRow1(iSelectedIndex);
                        row = 1;
                    }
                    else
                    {
                        m_NumGJEEntries--;
                        row = 0;
                        SetRow1FieldsVisible(false);
                    }
                    nodeList = xmlDoc.GetElementsByTagName("Combobox2Selection");

                    if (nodeList.Count == 0)     
                    {
                        return row;
                    }

                    int iSelectedIndex2 = 0;

                    int.TryParse(nodeList[0].InnerText, out iSelectedIndex2);

                    // With fewer than 2 review lines, row 2 is not shown even when a selection
                    // exists. Otherwise its description is the second-to-last review line, and
                    // SetDisplayRow2 writes its entry at index row: 1 after a shown row 1, 0 after
                    // a hidden one.
                    if (iSelectedIndex2 >= 0)
                    {
                        if (totalNumberOfRows < 2)
                        {
                            return row;
                        }

                            m_AmountlabelRow2.Visible = true;
                            m_ActionPanelRow2.Visible = true;
                            m_Actionlabel1Row2.Text = ReconcileReviewControl.SalesTaxLines.ReviewDisplayLinesEntries[totalNumberOfRows - 2].LineDescription;
                            SetDisplayRow2(row, iSelectedIndex2);
                            row += 1;
                    }
                    else
                    {
                        m_NumGJEEntries--;
                        SetRow2FieldsVisible(false);
                    }

                    // Reached only when row 1 was hidden and row 2 shown, since row is then 1. Row
                    // 2's texts, visibility, items and selection are copied into row 1 and row 2
                    // is hidden, so the single row sits at the top. For example, saved selections
                    // -1 and 2 lower m_NumGJEEntries from 2 to 1, fill entry 0 through
                    // SetDisplayRow2(0, 2), and return 1.
                    if (row == 1 && iSelectedIndex2 >= 0)
                    {
                        m_ActionPanelRow1.Visible = m_ActionPanelRow2.Visible;
                        m_ActionComboBoxRow1.Visible = m_ActionComboBoxRow2.Visible;
                        m_TimeframeLabelRow1.Visible = m_TimeframeLabelRow2.Visible;
                        m_AmountlabelRow1.Visible = m_AmountlabelRow2.Visible;
                        m_Actionlabel1Row1.Text = m_Actionlabel1Row2.Text;
                        m_ActionTextBox2Row1.Text = m_Actionlabel2Row2.Text;
                        m_TimeframeLabelRow1.Text = m_TimeframeLabelRow2.Text;
                        m_ActionComboBoxRow1.Items.Clear();
                        foreach (object item in m_ActionComboBoxRow2.Items)
                        {
                            m_ActionComboBoxRow1.Items.Add(item);
                        }

                        // Copying SelectedIndex fires row 1's SelectedIndexChanged handler, which
                        // reruns SetNextButton.
                        m_ActionComboBoxRow1.SelectedIndex = m_ActionComboBoxRow2.SelectedIndex;
                        m_AmountlabelRow1.Text = m_AmountlabelRow2.Text;
                        SetRow2FieldsVisible(false);
                    }
                return row;
            }


            return 0;

        }

        /// <summary>
        /// Add row for balance row.
        /// </summary>
        private void SetAdditionalBalanceDisplayRow()
        {
            // Builds the rows from the adjust step first, then adds one more row for the remaining
            // balance. The count SetDisplayRows returns decides which row's controls take it: 2
            // rows shown means row 3, 1 means row 2, and 0 means row 1.
            m_DisplayedRowsCount = SetDisplayRows() + 1;

            System.Windows.Forms.Label lblActionLabel1 = null, lblAmountLabel = null;
            // Typed as Control because row 1's second action field is a RichTextBox while rows 2
            // and 3 use Labels; only Text is set through this variable.
            Control lblTextBoxActionBox2 = null;

            if (m_DisplayedRowsCount > 2)
            {
                m_ActionPanelRow3.Visible = true;
                m_AmountlabelRow3.Visible = true;
                m_row3ActionComboBox1.Visible = false;
                m_TimeframeComboBoxRow3.Visible = false;
                lblActionLabel1 = m_row3Actionlabel1;
                lblTextBoxActionBox2 = m_row3Actionlabel2;
                lblAmountLabel = m_AmountlabelRow3;
            }
            else if (m_DisplayedRowsCount == 2)
            {
                m_AmountlabelRow2.Visible = true;
                m_ActionPanelRow2.Visible = true;
                m_ActionComboBoxRow2.Visible = false;
                lblActionLabel1 = m_Actionlabel1Row2;
                lblTextBoxActionBox2 = m_Actionlabel2Row2;
                lblAmountLabel = m_AmountlabelRow2;
            }
            else if (m_DisplayedRowsCount == 1)
            {
                m_AmountlabelRow1.Visible = true;
                m_ActionPanelRow1.Visible = true;
                m_ActionComboBoxRow1.Visible = false;
                lblActionLabel1 = m_Actionlabel1Row1;
                lblTextBoxActionBox2 = m_ActionTextBox2Row1;
                lblAmountLabel = m_AmountlabelRow1;
            }

            double amount;
            string[] statstrs = taxOwingDisplayControl.GetStrings();

            if (!double.TryParse(statstrs[2], out amount))
            {
                amount = 0.0;
            }

            // The extra row shows what the differences leave of the summary amount. For example, a
            // summary of 125.00 and an s_DifferencesBalance of 120.00 give 5.00. An unparsable
            // summary counts as 0, which gives -120.00.
            lblAmountLabel.Text = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, amount - ReconcileAdjust.s_DifferencesBalance);
            
            

            // Reads the option and account saved by the additional-balance step. Without that
            // state the row keeps its amount but gets no new texts and no entry.
            string sXml = ReconcileWizardController.GetState(
                (int)ReconcileWizardStepIds.ReconcileAdjustAdditionalBalance,
                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);

            if (!string.IsNullOrEmpty(sXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sXml);
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName("OptionSelected");

                if (nodeList.Count == 0)
                {
                    // Returning here, or at the early returns below, skips the assignment at the
                    // end of the method. m_NumGJEEntries then keeps the value left by SetLayout
                    // and SetDisplayRows.
                    return;
                }

                int iSelectedIndex = 0;
                int.TryParse(nodeList[0].InnerText, out iSelectedIndex);

                // OptionSelected 1 and 2 move the balance to the saved income or expense account,
                // 3 adjusts the TOS line, and 4 adjusts the TOP line. Any other value leaves the
                // texts and the entry untouched. Each case writes at index m_DisplayedRowsCount -
                // 1, which is 2 when two rows came before.
                switch (iSelectedIndex)
                {
                    case 1:
                        nodeList = xmlDoc.GetElementsByTagName("AccountSelected");

                        if (nodeList.Count > 0)
                        {
                            // iSelectedIndex is reused here as the account index. A parse failure
                            // makes it 0, which selects the first account.
                            int.TryParse(nodeList[0].InnerText, out iSelectedIndex);
                            lblActionLabel1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                            lblTextBoxActionBox2.Text = ReconcileConfirmResource.MOVE_TO.Replace(
                                "%1",ReconcileTaxAgencySelection.IncomeAccountsList[iSelectedIndex]);

                            FillGJEData(
                                m_DisplayedRowsCount - 1,
                                ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                                ReconcileTaxAgencySelection.IncomeAccountsList[iSelectedIndex],
                                lblAmountLabel.Text,
                                "",
                                "",
                                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                                "",
                                "",
                                "",
                                GJEData.GetProvinceData(false).TOSReturnLine,
                                GJEData.GetProvinceData(false).TOPReturnLine,
                                GetDateFromControl(),
                                isAmountPositive(lblAmountLabel.Text));
                        }
                        else
                        {
                            return;
                        }
                        break;

                    case 2:
                        nodeList = xmlDoc.GetElementsByTagName("AccountSelected");

                        if (nodeList.Count > 0)
                        {
                            int.TryParse(nodeList[0].InnerText, out iSelectedIndex);
                            lblActionLabel1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                            lblTextBoxActionBox2.Text = ReconcileConfirmResource.MOVE_TO.Replace(
                                "%1", ReconcileTaxAgencySelection.ExpenseAccountsList[iSelectedIndex]);

                            FillGJEData(
                                m_DisplayedRowsCount - 1,
                                ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                                ReconcileTaxAgencySelection.ExpenseAccountsList[iSelectedIndex],
                                lblAmountLabel.Text,
                                "",
                                "",
                                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                                "",
                                "",
                                "",
                                GJEData.GetProvinceData(false).TOSReturnLine,
                                GJEData.GetProvinceData(false).TOPReturnLine,
                                GetDateFromControl(),
                                isAmountPositive(lblAmountLabel.Text));
                        }
                        else
                        {
                            return;
                        }
                        break;

                    // Both sides use the TOS account, the credit tax item is the TOS item, and the
                    // date is the day after the summary date, the same shape as the
                    // AdjustOnReturnFull path.
                    case 3:
                           lblActionLabel1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                            lblTextBoxActionBox2.Text = ReconcileConfirmResource.ADJUST_TOS;

                            FillGJEData(
                               m_DisplayedRowsCount - 1,
                               ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                               ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                               lblAmountLabel.Text,
                               "",
                               "",
                               TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                               TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                               "",
                               GJEData.GetProvinceData(true).TOSItemName,
                               GJEData.GetProvinceData(false).TOPReturnLine,
                               GJEData.GetProvinceData(true).TOSReturnLine,
                               GetFirstdateOfUnfiledPeriod(),
                               isAmountPositive(lblAmountLabel.Text));
                        break;

                    // Same shape for the TOP line, matching the AdjustOnReturnAmount path: TOP
                    // account on both sides, TOP item on the credit side, and the day-after date.
                    case 4:
                            lblActionLabel1.Text = ReconcileConfirmResource.NOT_A_SALESTAX_LABEL;
                            lblTextBoxActionBox2.Text = ReconcileConfirmResource.ADJUST_TOP;
                            FillGJEData(
                               m_DisplayedRowsCount - 1,
                               ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                               ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                               lblAmountLabel.Text,
                               "",
                               "",
                               TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                               TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                               "",
                               GJEData.GetProvinceData(true).TOPItemName,
                               GJEData.GetProvinceData(false).TOSReturnLine,
                               GJEData.GetProvinceData(true).TOPReturnLine,
                               GetFirstdateOfUnfiledPeriod(),
                               isAmountPositive(lblAmountLabel.Text));
                       
                        break;
                }
            }
            // The final count equals the displayed rows including the balance row, overriding any
            // decrement made in SetDisplayRows. For example, selections -1 and 2 give 1 displayed
            // row, so the balance goes in row 2 and m_NumGJEEntries becomes 2. Entry 0 then holds
            // row 2's data and entry 1 the balance.
            m_NumGJEEntries = m_DisplayedRowsCount;
        }

        

        /// <summary>
        /// Added GJE entries and save in the global list
        /// </summary>
        /// <param name="index"></param>
        /// <param name="debitaccount"></param>
        /// <param name="creditaccount"></param>
        /// <param name="ReconcileAmount"></param>
        /// <param name="debitmemo"></param>
        /// <param name="creditmemo"></param>
        /// <param name="pdebitname"></param>
        /// <param name="pcreditname"></param>
        /// <param name="pdebittaxitem"></param>
        /// <param name="pcredittaxitem"></param>
        /// <param name="pdebitreturnlineid"></param>
        /// <param name="pcreditreturnlineid"></param>
        /// <param name="date"></param>
        /// <param name="positiveAmount"></param>
        public void FillGJEData(int index, String debitAccount,
                    String creditAccount, String reconcileAmount,
                    String debitMemo, String creditMemo, String pDebitName,
                    String pCreditName, String pDebitTaxItem,
                    String pCreditTaxItem, String pDebitReturnLineId,
                    String pCreditReturnLineId, String date, bool isPositiveAmount)
        {
            // An empty or null account name falls back to the province's TaxLiabilityAccnt, so
            // every entry has both sides named. The fallback is applied before any swap, on the
            // side the caller left empty.
            if ((debitAccount == null) || (debitAccount == string.Empty))
            {
                debitAccount = GJEData.GetProvinceData(true).TaxLiabilityAccnt;
            }

            if ((creditAccount == null) || (creditAccount == string.Empty))
            {
                creditAccount = GJEData.GetProvinceData(true).TaxLiabilityAccnt;
            }

            double amount = 0.0;
            // The text is parsed again here. Unparsable text becomes 0 and is stored as a zero
            // amount, which BuildGJEData then skips.
            double.TryParse(reconcileAmount, out amount);

            // isPositiveAmount comes from the caller and is not checked against the parsed amount.
            // True copies the fields as given and keeps the sign; false swaps every debit/credit
            // pair and stores the negated amount. For example, "-12.50" with false puts the credit
            // arguments on the debit side and stores 12.50 formatted.
            if (isPositiveAmount)
            {
                GJEList[index].debitAccount = debitAccount;
                GJEList[index].creditAccount = creditAccount;
                GJEList[index].debitMemo = debitMemo;
                GJEList[index].creditMemo = creditMemo;
                GJEList[index].pDebitName = pDebitName;
                GJEList[index].pCreditName = pCreditName;
                GJEList[index].pDebitTaxItem = pDebitTaxItem;
                GJEList[index].pCreditTaxItem = pCreditTaxItem;
                GJEList[index].pCreditReturnLineId = pCreditReturnLineId;
                GJEList[index].pDebitReturnLineId = pDebitReturnLineId;
                GJEList[index].reconcileAmount =
                    string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, amount);
            }
            else
            {
                GJEList[index].debitAccount = creditAccount;
                GJEList[index].creditAccount = debitAccount;
                GJEList[index].debitMemo = creditMemo;
                GJEList[index].creditMemo = debitMemo;
                GJEList[index].pDebitName = pCreditName;
                GJEList[index].pCreditName = pDebitName;
                GJEList[index].pDebitTaxItem = pCreditTaxItem;
                GJEList[index].pCreditTaxItem = pDebitTaxItem;
                GJEList[index].pCreditReturnLineId = pDebitReturnLineId;
                GJEList[index].pDebitReturnLineId = pCreditReturnLineId;
                GJEList[index].reconcileAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -amount);
            }
            // The date is stored the same way on both paths.
            GJEList[index].date = date;
        }

        /// <summary>
        /// Check if amount is positive.
        /// </summary>
        /// <param name="pszAmount">amount.</param>
        /// <returns>true if psziAmount is greater than or equal to 0, else false</returns>
        private bool isAmountPositive(String pszAmount)
        {
            // Zero and unparsable text both count as positive, because TryParse leaves 0 on
            // failure. So "" returns true and "-0.01" returns false.
            double pAmount = 0.0;
            double.TryParse(pszAmount, out pAmount);
            if (pAmount >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set layout visibility of first row.
        /// </summary>
        /// <param name="flag">set visible to this value.</param>
        private void SetRow1FieldsVisible(bool flag)
        {
            // Shows or hides the row's panel, combo, timeframe and amount together. Row 1's other
            // action controls sit inside the panel and follow its visibility.
            m_ActionPanelRow1.Visible = flag;
            m_ActionComboBoxRow1.Visible = flag;
            m_TimeframeLabelRow1.Visible = flag;
            m_AmountlabelRow1.Visible = flag;
        }

        /// <summary>
        /// Set layout visibility of second row.
        /// </summary>
        /// <param name="flag">set visible to this value.</param>
        private void SetRow2FieldsVisible(bool flag)
        {
            m_ActionPanelRow2.Visible = flag;
            m_ActionComboBoxRow2.Visible = flag;
            m_TimeframeLabelRow2.Visible = flag;
            m_AmountlabelRow2.Visible = flag;
        }

        /// <summary>
        /// Set Layout for display row 1.
        /// </summary>
        /// <param name="comboBoxIndex">row 1's index.</param>
        private void SetDisplayRow1(int comboBoxIndex)
        {
            // comboBoxIndex is the row-1 selection saved by the adjust step. Cases 0 and 1 write a
            // fixed entry, while cases 2 and 3 fill the row-1 combo and leave the "CREDIT_ACCOUNT"
            // placeholder for HandleNextClick. Any other value changes nothing, though
            // SetDisplayRows still counts the row.
            switch (comboBoxIndex)
            {
                case 0:
                     m_ActionTextBox2Row1.Text = ReconcileConfirmResource.GSTonSalesDisplayaction.Replace(
                        "%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                    m_TimeframeLabelRow1.Visible = true;
                    m_SendLetter = 1;

                    // Passes true, so no swap happens: the TOS account is debited and the payable
                    // placeholder credited, whatever the amount's sign.
                    FillGJEData(0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileConfirmResource.ACCOUNTS_PAYABLE_STRING,
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        true);
                    break;

                case 1:
                     m_ActionTextBox2Row1.Text = ReconcileConfirmResource.GST_ON_PURCHASE_ACTION.Replace(
                      "%1", GJEData.GetProvinceData(true).TOSDisplayReturnLine);
                    m_TimeframeLabelRow1.Visible = true;
                    // The timeframe is the day after the summary date, converted to the system
                    // short date. The entry uses the TOS account on both sides and carries that
                    // same date.
                    this.m_TimeframeLabelRow1.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", ParseStringToSystemDateFormat(GetFirstdateOfUnfiledPeriod()));
                    m_FileSalesTax = 1;
                    FillGJEData(
                        0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,                        
                        "",
                        GJEData.GetProvinceData(true).TOSItemName,
                        "",
                        GJEData.GetProvinceData(true).TOSReturnLine, 
                        GetFirstdateOfUnfiledPeriod(),
                        isAmountPositive(m_AmountlabelRow1.Text));                    
                    break;

                case 2:
                    m_ActionTextBox2Row1.Text = ReconcileConfirmResource.MOVE_TO_INCOME_ACCOUNT;
                    m_ActionComboBoxRow1.Visible = true;
                    m_TimeframeLabelRow1.Visible = true;
                    m_ActionComboBoxRow1.Items.Clear();

                    // Remembered so that an add-new selection in this combo is handled with the
                    // income list.
                    m_AccountTypeRow1 = INCOME_ACCOUNT;

                    foreach (string account in ReconcileTaxAgencySelection.IncomeAccountsList)
                    {
                        this.m_ActionComboBoxRow1.Items.Add(account);
                    }

                    FillGJEData(
                        0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        "CREDIT_ACCOUNT",
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                    break;

                case 3:
                    m_ActionTextBox2Row1.Text = ReconcileConfirmResource.MOVE_TO_EXPENSE_ACCOUNT;
                    m_ActionComboBoxRow1.Visible = true;
                    m_TimeframeLabelRow1.Visible = true;
                    m_ActionComboBoxRow1.Items.Clear();

                    m_AccountTypeRow1 = EXPENSE_ACCOUNT;

                    foreach (string account in ReconcileTaxAgencySelection.ExpenseAccountsList)
                    {
                        this.m_ActionComboBoxRow1.Items.Add(account);
                    }

                    FillGJEData(
                        0,
                        ReconcileWizardController.GetTOSAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        "CREDIT_ACCOUNT",
                        m_AmountlabelRow1.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow1.Text));
                    break;
            }
        }

        /// <summary>
        /// Display Second Row.
        /// </summary>
        /// <param name="nextGJEIndex">next GJE index.</param>
        /// <param name="comboBox2Index">row 2's index.</param>
        private void SetDisplayRow2(int nextGjeIndex, int comboBox2Index)
        {
            // nextGjeIndex is 1 after a shown row 1 and 0 after a hidden one. The cases follow
            // SetDisplayRow1 but use the TOP account, and cases 2 and 3 leave a "CREDIT_ACCOUNT"
            // or "DEBIT_ACCOUNT" placeholder.
            switch (comboBox2Index)
            {
                case 0:
                    m_Actionlabel2Row2.Text = ReconcileConfirmResource.GSTonSalesDisplayaction.Replace(
                        "%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
                    m_TimeframeLabelRow2.Visible = true;
                    m_SendLetter = 1;

                    // Puts the receivable placeholder on the debit side and the TOP account on the
                    // credit side, with no swap because true is passed. The debit name is the
                    // agency name followed by SPACE_HYPEN_SPACE and RECEIVABLE.
                    FillGJEData(nextGjeIndex,
                        ReconcileConfirmResource.ACCOUNTS_RECEIVABLE_STRING,
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        m_AmountlabelRow2.Text,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName +
                        ReconcileConfirmResource.SPACE_HYPEN_SPACE +
                        ReconcileConfirmResource.RECEIVABLE,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        true);
                    break;

                case 1:
                    m_Actionlabel2Row2.Text = ReconcileConfirmResource.GST_ON_PURCHASE_ACTION.Replace(
                      "%1",GJEData.GetProvinceData(true).TOPDisplayReturnLine);
                    m_TimeframeLabelRow2.Visible = true;
                    m_FileSalesTax = 1;

                    // Unlike SetDisplayRow1 case 1, the DATEFORMAT text is used here without
                    // conversion to the system short date.
                    this.m_TimeframeLabelRow2.Text = ReconcileConfirmResource.COMBO_BOX2.Replace("%1", GetFirstdateOfUnfiledPeriod());

                    // The amount passed is the negated row-2 amount, while the sign flag comes
                    // from the original text. The stored amount is therefore the negation of the
                    // row in both cases: 8.00 passes -8 unswapped, and -8.00 passes 8, which is
                    // swapped and stored as -8.
                    double ap;
                    double.TryParse(m_AmountlabelRow2.Text, out ap);
                    ap = -ap;
                    string ap_string = ap.ToString();
                    FillGJEData(
                        nextGjeIndex, 
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),  
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        ap_string,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,                        
                        "",
                        GJEData.GetProvinceData(true).TOPItemName,
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(true).TOPReturnLine,
                        GetFirstdateOfUnfiledPeriod(),
                        isAmountPositive(m_AmountlabelRow2.Text));
                    break;

                case 2:
                    m_Actionlabel2Row2.Text = ReconcileConfirmResource.MOVE_TO_INCOME_ACCOUNT;
                    m_ActionComboBoxRow2.Visible = true;
                    m_TimeframeLabelRow2.Visible = true;
                    m_ActionComboBoxRow2.Items.Clear();

                    m_AccountTypeRow2 = INCOME_ACCOUNT;

                    foreach (string account in ReconcileTaxAgencySelection.IncomeAccountsList)
                    {
                        this.m_ActionComboBoxRow2.Items.Add(account);
                    }
                    // Uses the same negation as case 1. For example, a row amount of -6.00 passes
                    // "6" with false, so the placeholder moves to the debit side and -6 is stored
                    // formatted.
                    double ic_incomeamount;
                    double.TryParse(m_AmountlabelRow2.Text, out ic_incomeamount);
                    ic_incomeamount = -ic_incomeamount;
                    string ic_incomeamount_string = ic_incomeamount.ToString();
                    FillGJEData(
                        nextGjeIndex,
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        "CREDIT_ACCOUNT",
                        ic_incomeamount_string,
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow2.Text));
                    break;

                case 3:
                    m_Actionlabel2Row2.Text = ReconcileConfirmResource.MOVE_TO_EXPENSE_ACCOUNT;
                    m_ActionComboBoxRow2.Visible = true;
                    m_TimeframeLabelRow2.Visible = true;
                    m_ActionComboBoxRow2.Items.Clear();

                    m_AccountTypeRow2 = EXPENSE_ACCOUNT;

                    foreach (string account in ReconcileTaxAgencySelection.ExpenseAccountsList)
                    {
                        this.m_ActionComboBoxRow2.Items.Add(account);
                    }

                    // Here the placeholder starts on the debit side with the TOP account as
                    // credit, and the row amount is passed unchanged.
                    FillGJEData(
                        nextGjeIndex,
                        "DEBIT_ACCOUNT",
                        ReconcileWizardController.GetTOPAccountName(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId),
                        m_AmountlabelRow2.Text,
                        "",
                        "",
                        "",
                        TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                        "",
                        "",
                        GJEData.GetProvinceData(false).TOSReturnLine,
                        GJEData.GetProvinceData(false).TOPReturnLine,
                        GetDateFromControl(),
                        isAmountPositive(m_AmountlabelRow2.Text));
                    break;
            }
        }

        /// <summary>
        /// Change state of wizard to reflect whether to enable next and print button.
        /// </summary>
        /// <param name="flag">true if needs to be changed to enable.</param>
        public void ChangeWizardState(bool flag)
        {
            // Next and Print share one flag. WizardStateChanged is raised on every call, so
            // SetNextButton's disable-then-enable sequence raises it twice when it ends enabled.
            RequiredFieldsSet = flag;
            IsPrintEnabled = flag;

            if (this.WizardStateChanged != null)
            {
                this.WizardStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts years string to the local system date format in a
        /// safe way
        /// </summary>
        /// <param name="date">The date to convert - should be in format yyyy-MM-dd. If this is not the
        /// case then we set as the original date.</param>
        /// <returns>Local date format string (e.g. "MM/dd/yyyy")</returns>
        private string ParseStringToSystemDateFormat(string date)
        {
            string convertedDate;
            try
            {
                // DateTime.Parse reads the text in the current culture. Any exception, including
                // the one thrown for null, returns the input unchanged.
                convertedDate = DateTime.Parse(date).ToShortDateString();
            }
            catch (Exception)
            {
                convertedDate = date;
            }
            return convertedDate;
        }

        /// <summary>
        /// Decide whether to enable Next button or not.
        /// </summary>
        public void SetNextButton()
        {
            // Starts disabled and enables only in the cases below. With no action combo visible
            // there is nothing to choose, so Next is enabled at once.
            ChangeWizardState(false);
            if (!this.m_ActionComboBoxRow1.Visible && !this.m_ActionComboBoxRow2.Visible)
            {
                ChangeWizardState(true);
                return;
            }

            // Row 1 counts as chosen only if its index is neither -1 nor the last item. For the
            // SKU tested here that is enough; otherwise row 2 must be hidden or have any
            // selection. For example, 4 items with index 3 are not accepted in this branch.
            if (this.m_ActionComboBoxRow1.Visible == true &&
                this.m_ActionComboBoxRow1.SelectedIndex != -1 &&
                this.m_ActionComboBoxRow1.SelectedIndex != m_ActionComboBoxRow1.Items.Count - 1)
            {
                if (TaxReconcileWizard.CurrentSKU == "ATOM")
                {
                    ChangeWizardState(true);
                    return;
                }
                if (!this.m_ActionComboBoxRow2.Visible)
                {
                    ChangeWizardState(true);
                    return;
                }
                else if (this.m_ActionComboBoxRow2.SelectedIndex != -1)
                {
                    ChangeWizardState(true);
                    return;
                }
            }
            else if (
                this.m_ActionComboBoxRow2.Visible == true &&
                this.m_ActionComboBoxRow2.SelectedIndex != -1)
            {
                // Reached when row 1 is hidden, or its selection is -1 or the last item. Row 2
                // needs some selection, and a visible row 1 then needs any selection, the last
                // item included.
                if (!this.m_ActionComboBoxRow1.Visible)
                {
                    ChangeWizardState(true);
                    return;
                }
                else if (this.m_ActionComboBoxRow1.SelectedIndex != -1)
                {
                    ChangeWizardState(true);
                    return;
                }
            }
        }

        #endregion

        #region Events and Properties

        /// <summary>
        ///  Add background shading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanel2_CellPaint(
            object sender,
            TableLayoutCellPaintEventArgs e)
        {
            // Even rows (0, 2) get the shaded brush and odd rows white, so the action table
            // alternates starting shaded. Row 1's controls use the same shaded colour, so they
            // match their cell.
            if (e.Row % 2 == 0)
            {
                e.Graphics.FillRectangle(m_qbStdBrush, e.CellBounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
            }
        }

        /// <summary>
        ///  Add background shading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanel3_CellPaint(
            object sender,
            TableLayoutCellPaintEventArgs e)
        {
            // Same alternation for the timeframe table, keeping its rows in step with the action
            // table.
            if (e.Row % 2 == 0)
            {
                e.Graphics.FillRectangle(m_qbStdBrush, e.CellBounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
            }
        }

        /// <summary>
        /// Same alternation for the amount table, wired in InitializeComponent to
        /// amountTableLayoutPanel.
        /// </summary>
        private void tableLayoutPanel4_CellPaint(
            object sender,
            TableLayoutCellPaintEventArgs e)
        {
            if (e.Row % 2 == 0)
            {
                e.Graphics.FillRectangle(m_qbStdBrush, e.CellBounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
            }
        }

        /// <summary>
        /// Only the header row is filled, with WhiteSmoke. The other cells are left unpainted here,
        /// so the inner tables paint their own rows.
        /// </summary>
        private void outerTableLayoutPanel_CellPaint(
            object sender,
            TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, e.CellBounds);
            }
        }

        /// <summary>
        /// Returns the Print Button for the Step
        /// </summary>
        public TaxReconcileWizard.WizardFlows PrintButton
        {
            get
            {
                return m_PrintText;
            }
            private set
            {
                // The assigned value is discarded, and assigning only raises PrintTextChanged.
                // LoadData relies on this assignment to signal a change.
                this.PrintTextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// function to get account from user
        /// </summary>
        /// <param name="accountComboBox">combo box that should get the new value</param>
        /// <param name="accountType">account type. 1 for income , 2 for expense, 3 for bank</param>
        private void AddNewAccountSelected(System.Windows.Forms.ComboBox accountComboBox, int accountType)
        {
            // Picks the list for the account type remembered for the row and hands off to the
            // three-argument overload. A type that matches none of them, such as 0 before any list
            // was loaded, does nothing.
            if (accountType == INCOME_ACCOUNT)
            {
                AddNewAccountSelected(accountType, ReconcileTaxAgencySelection.IncomeAccountsList, accountComboBox);
            }
            else if (accountType == EXPENSE_ACCOUNT)
            {
                AddNewAccountSelected(accountType, ReconcileTaxAgencySelection.ExpenseAccountsList, accountComboBox);
            }
            else if (accountType == BANK_ACCOUNT)
            {
                AddNewAccountSelected(accountType, ReconcileTaxAgencySelection.BankAccountsList, accountComboBox);
            }
        }

        /// <summary>
        /// Row one selection changed.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event args.</param>
        private void actionComboBoxRow1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change counts as add-new only when the text matches ADD_NEW_ACCOUNT and the item
            // is the last one. Next is re-evaluated after every change, including one made by
            // AddNewAccountSelected.
            if (m_ActionComboBoxRow1.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT &&
                m_ActionComboBoxRow1.Items.Count == m_ActionComboBoxRow1.SelectedIndex + 1)
            {
                AddNewAccountSelected(m_ActionComboBoxRow1, m_AccountTypeRow1);
            }

            SetNextButton();
        }

        /// <summary>
        /// Row two box selection changed.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event args.</param>
        private void actionComboBoxRow2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row 2 checks only the text, not the item's position.
            if (m_ActionComboBoxRow2.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT)
            {
                AddNewAccountSelected(m_ActionComboBoxRow2, m_AccountTypeRow2);
            }

            SetNextButton();
        }

        #endregion

        #region Mandatory Dispose/Initialize Pattern

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and may be null when none were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and initializes the controls
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileConfirm));
            this.taxOwingDisplayControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
            this.m_HeaderLabel5 = new System.Windows.Forms.Label();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.outerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_tableHeaderLabel1 = new System.Windows.Forms.Label();
            this.m_tableHeaderLabel3 = new System.Windows.Forms.Label();
            this.m_tableHeaderLabel2 = new System.Windows.Forms.Label();
            this.amountTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_AmountlabelRow3 = new System.Windows.Forms.Label();
            this.m_AmountlabelRow2 = new System.Windows.Forms.Label();
            this.m_balanceAmountlabel = new System.Windows.Forms.Label();
            this.m_AmountlabelRow1 = new System.Windows.Forms.Label();
            this.adjustmentPeriodTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_TimeframeComboBoxRow3 = new System.Windows.Forms.ComboBox();
            this.m_TimeframeLabelRow2 = new Intuit.FenriVex.UI.CustomControls.Label();
            this.m_TimeframeLabelRow1 = new Intuit.FenriVex.UI.CustomControls.Label();
            this.RecocileActionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_ActionPanelRow3 = new System.Windows.Forms.Panel();
            this.m_row3ActionComboBox1 = new System.Windows.Forms.ComboBox();
            this.m_row3Actionlabel2 = new System.Windows.Forms.Label();
            this.m_row3Actionlabel1 = new System.Windows.Forms.Label();
            this.m_ActionPanelRow2 = new System.Windows.Forms.Panel();
            this.m_ActionComboBoxRow2 = new System.Windows.Forms.ComboBox();
            this.m_Actionlabel2Row2 = new System.Windows.Forms.Label();
            this.m_Actionlabel1Row2 = new System.Windows.Forms.Label();
            this.m_ActionPanelRow1 = new System.Windows.Forms.Panel();
            this.m_Actionlabel2Row1 = new System.Windows.Forms.Label();
            this.m_ActionTextBox2Row1 = new System.Windows.Forms.RichTextBox();
            this.m_ActionComboBoxRow1 = new System.Windows.Forms.ComboBox();
            this.m_Actionlabel1Row1 = new System.Windows.Forms.Label();
            this.m_balancelabel = new System.Windows.Forms.Label();
            this.m_AmountLabel = new System.Windows.Forms.Label();
            this.m_ReconcileActionLabel = new System.Windows.Forms.Label();
            this.RoundEdgePanel = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            this.m_HeaderText = new System.Windows.Forms.RichTextBox();
            this.OuterPanel.SuspendLayout();
            this.outerTableLayoutPanel.SuspendLayout();
            this.amountTableLayoutPanel.SuspendLayout();
            this.adjustmentPeriodTableLayoutPanel.SuspendLayout();
            this.RecocileActionTableLayoutPanel.SuspendLayout();
            this.m_ActionPanelRow3.SuspendLayout();
            this.m_ActionPanelRow2.SuspendLayout();
            this.m_ActionPanelRow1.SuspendLayout();
            this.RoundEdgePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // taxOwingDisplayControl
            // 
            this.taxOwingDisplayControl.AgencyType = 0;
            this.taxOwingDisplayControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.taxOwingDisplayControl, "taxOwingDisplayControl");
            this.taxOwingDisplayControl.Name = "taxOwingDisplayControl";
            // 
            // m_HeaderLabel5
            // 
            resources.ApplyResources(this.m_HeaderLabel5, "m_HeaderLabel5");
            this.m_HeaderLabel5.BackColor = System.Drawing.Color.White;
            this.m_HeaderLabel5.Name = "m_HeaderLabel5";
            // 
            // OuterPanel
            // 
            this.OuterPanel.BackColor = System.Drawing.Color.White;
            this.OuterPanel.Controls.Add(this.outerTableLayoutPanel);
            this.OuterPanel.Controls.Add(this.m_AmountLabel);
            this.OuterPanel.Controls.Add(this.m_ReconcileActionLabel);
            resources.ApplyResources(this.OuterPanel, "OuterPanel");
            this.OuterPanel.Name = "OuterPanel";
            // 
            // outerTableLayoutPanel
            // 
            resources.ApplyResources(this.outerTableLayoutPanel, "outerTableLayoutPanel");
            this.outerTableLayoutPanel.Controls.Add(this.m_tableHeaderLabel1, 0, 0);
            this.outerTableLayoutPanel.Controls.Add(this.m_tableHeaderLabel3, 2, 0);
            this.outerTableLayoutPanel.Controls.Add(this.m_tableHeaderLabel2, 1, 0);
            this.outerTableLayoutPanel.Controls.Add(this.amountTableLayoutPanel, 2, 1);
            this.outerTableLayoutPanel.Controls.Add(this.adjustmentPeriodTableLayoutPanel, 1, 1);
            this.outerTableLayoutPanel.Controls.Add(this.RecocileActionTableLayoutPanel, 0, 1);
            this.outerTableLayoutPanel.Name = "outerTableLayoutPanel";
            this.outerTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.outerTableLayoutPanel_CellPaint);
            // 
            // m_tableHeaderLabel1
            // 
            resources.ApplyResources(this.m_tableHeaderLabel1, "m_tableHeaderLabel1");
            this.m_tableHeaderLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.m_tableHeaderLabel1.Name = "m_tableHeaderLabel1";
            // 
            // m_tableHeaderLabel3
            // 
            resources.ApplyResources(this.m_tableHeaderLabel3, "m_tableHeaderLabel3");
            this.m_tableHeaderLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.m_tableHeaderLabel3.Name = "m_tableHeaderLabel3";
            // 
            // m_tableHeaderLabel2
            // 
            resources.ApplyResources(this.m_tableHeaderLabel2, "m_tableHeaderLabel2");
            this.m_tableHeaderLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.m_tableHeaderLabel2.Name = "m_tableHeaderLabel2";
            // 
            // amountTableLayoutPanel
            // 
            resources.ApplyResources(this.amountTableLayoutPanel, "amountTableLayoutPanel");
            this.amountTableLayoutPanel.Controls.Add(this.m_AmountlabelRow3, 0, 2);
            this.amountTableLayoutPanel.Controls.Add(this.m_AmountlabelRow2, 0, 1);
            this.amountTableLayoutPanel.Controls.Add(this.m_balanceAmountlabel, 0, 3);
            this.amountTableLayoutPanel.Controls.Add(this.m_AmountlabelRow1, 0, 0);
            this.amountTableLayoutPanel.Name = "amountTableLayoutPanel";
            this.amountTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel4_CellPaint);
            // 
            // m_AmountlabelRow3
            // 
            this.m_AmountlabelRow3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_AmountlabelRow3, "m_AmountlabelRow3");
            this.m_AmountlabelRow3.Name = "m_AmountlabelRow3";
            // 
            // m_AmountlabelRow2
            // 
            this.m_AmountlabelRow2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_AmountlabelRow2, "m_AmountlabelRow2");
            this.m_AmountlabelRow2.Name = "m_AmountlabelRow2";
            // 
            // m_balanceAmountlabel
            // 
            this.m_balanceAmountlabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_balanceAmountlabel, "m_balanceAmountlabel");
            this.m_balanceAmountlabel.Name = "m_balanceAmountlabel";
            // 
            // m_AmountlabelRow1
            // 
            this.m_AmountlabelRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.m_AmountlabelRow1, "m_AmountlabelRow1");
            this.m_AmountlabelRow1.Name = "m_AmountlabelRow1";
            // 
            // adjustmentPeriodTableLayoutPanel
            // 
            resources.ApplyResources(this.adjustmentPeriodTableLayoutPanel, "adjustmentPeriodTableLayoutPanel");
            this.adjustmentPeriodTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.adjustmentPeriodTableLayoutPanel.Controls.Add(this.m_TimeframeComboBoxRow3, 0, 2);
            this.adjustmentPeriodTableLayoutPanel.Controls.Add(this.m_TimeframeLabelRow2, 0, 1);
            this.adjustmentPeriodTableLayoutPanel.Controls.Add(this.m_TimeframeLabelRow1, 0, 0);
            this.adjustmentPeriodTableLayoutPanel.Name = "adjustmentPeriodTableLayoutPanel";
            this.adjustmentPeriodTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel3_CellPaint);
            // 
            // m_TimeframeComboBoxRow3
            // 
            this.m_TimeframeComboBoxRow3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TimeframeComboBoxRow3.FormattingEnabled = true;
            resources.ApplyResources(this.m_TimeframeComboBoxRow3, "m_TimeframeComboBoxRow3");
            this.m_TimeframeComboBoxRow3.Name = "m_TimeframeComboBoxRow3";
            // 
            // m_TimeframeLabelRow2
            // 
            resources.ApplyResources(this.m_TimeframeLabelRow2, "m_TimeframeLabelRow2");
            this.m_TimeframeLabelRow2.BackColor = System.Drawing.Color.White;
            this.m_TimeframeLabelRow2.Name = "m_TimeframeLabelRow2";
            // 
            // m_TimeframeLabelRow1
            // 
            resources.ApplyResources(this.m_TimeframeLabelRow1, "m_TimeframeLabelRow1");
            this.m_TimeframeLabelRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_TimeframeLabelRow1.Name = "m_TimeframeLabelRow1";
            // 
            // RecocileActionTableLayoutPanel
            // 
            resources.ApplyResources(this.RecocileActionTableLayoutPanel, "RecocileActionTableLayoutPanel");
            this.RecocileActionTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.RecocileActionTableLayoutPanel.Controls.Add(this.m_ActionPanelRow3, 0, 2);
            this.RecocileActionTableLayoutPanel.Controls.Add(this.m_ActionPanelRow2, 0, 1);
            this.RecocileActionTableLayoutPanel.Controls.Add(this.m_ActionPanelRow1, 0, 0);
            this.RecocileActionTableLayoutPanel.Controls.Add(this.m_balancelabel, 0, 3);
            this.RecocileActionTableLayoutPanel.Name = "RecocileActionTableLayoutPanel";
            this.RecocileActionTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel2_CellPaint);
            // 
            // m_ActionPanelRow3
            // 
            this.m_ActionPanelRow3.BackColor = System.Drawing.Color.White;
            this.m_ActionPanelRow3.Controls.Add(this.m_row3ActionComboBox1);
            this.m_ActionPanelRow3.Controls.Add(this.m_row3Actionlabel2);
            this.m_ActionPanelRow3.Controls.Add(this.m_row3Actionlabel1);
            resources.ApplyResources(this.m_ActionPanelRow3, "m_ActionPanelRow3");
            this.m_ActionPanelRow3.Name = "m_ActionPanelRow3";
            // 
            // m_row3ActionComboBox1
            // 
            this.m_row3ActionComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_row3ActionComboBox1.DropDownWidth = 180;
            this.m_row3ActionComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.m_row3ActionComboBox1, "m_row3ActionComboBox1");
            this.m_row3ActionComboBox1.Name = "m_row3ActionComboBox1";
            // 
            // m_row3Actionlabel2
            // 
            resources.ApplyResources(this.m_row3Actionlabel2, "m_row3Actionlabel2");
            this.m_row3Actionlabel2.Name = "m_row3Actionlabel2";
            // 
            // m_row3Actionlabel1
            // 
            resources.ApplyResources(this.m_row3Actionlabel1, "m_row3Actionlabel1");
            this.m_row3Actionlabel1.Name = "m_row3Actionlabel1";
            // 
            // m_ActionPanelRow2
            // 
            this.m_ActionPanelRow2.BackColor = System.Drawing.Color.Transparent;
            this.m_ActionPanelRow2.Controls.Add(this.m_ActionComboBoxRow2);
            this.m_ActionPanelRow2.Controls.Add(this.m_Actionlabel2Row2);
            this.m_ActionPanelRow2.Controls.Add(this.m_Actionlabel1Row2);
            resources.ApplyResources(this.m_ActionPanelRow2, "m_ActionPanelRow2");
            this.m_ActionPanelRow2.Name = "m_ActionPanelRow2";
            // 
            // m_ActionComboBoxRow2
            // 
            this.m_ActionComboBoxRow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ActionComboBoxRow2.DropDownWidth = 180;
            this.m_ActionComboBoxRow2.FormattingEnabled = true;
            resources.ApplyResources(this.m_ActionComboBoxRow2, "m_ActionComboBoxRow2");
            this.m_ActionComboBoxRow2.Name = "m_ActionComboBoxRow2";
            this.m_ActionComboBoxRow2.SelectedIndexChanged += new System.EventHandler(this.actionComboBoxRow2_SelectedIndexChanged);
            // 
            // m_Actionlabel2Row2
            // 
            resources.ApplyResources(this.m_Actionlabel2Row2, "m_Actionlabel2Row2");
            this.m_Actionlabel2Row2.Name = "m_Actionlabel2Row2";
            // 
            // m_Actionlabel1Row2
            // 
            this.m_Actionlabel1Row2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_Actionlabel1Row2, "m_Actionlabel1Row2");
            this.m_Actionlabel1Row2.Name = "m_Actionlabel1Row2";
            // 
            // m_ActionPanelRow1
            // 
            this.m_ActionPanelRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_ActionPanelRow1.Controls.Add(this.m_Actionlabel2Row1);
            this.m_ActionPanelRow1.Controls.Add(this.m_ActionTextBox2Row1);
            this.m_ActionPanelRow1.Controls.Add(this.m_ActionComboBoxRow1);
            this.m_ActionPanelRow1.Controls.Add(this.m_Actionlabel1Row1);
            resources.ApplyResources(this.m_ActionPanelRow1, "m_ActionPanelRow1");
            this.m_ActionPanelRow1.Name = "m_ActionPanelRow1";
            // 
            // m_Actionlabel2Row1
            // 
            this.m_Actionlabel2Row1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.m_Actionlabel2Row1, "m_Actionlabel2Row1");
            this.m_Actionlabel2Row1.Name = "m_Actionlabel2Row1";
            // 
            // m_ActionTextBox2Row1
            // 
            this.m_ActionTextBox2Row1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_ActionTextBox2Row1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_ActionTextBox2Row1, "m_ActionTextBox2Row1");
            this.m_ActionTextBox2Row1.Name = "m_ActionTextBox2Row1";
            this.m_ActionTextBox2Row1.ReadOnly = true;
            this.m_ActionTextBox2Row1.Text = global::Intuit.FenriVex.Features.TaxReconcileWizard.res.ReconcileIdentifyResource.String1;
            // 
            // m_ActionComboBoxRow1
            // 
            this.m_ActionComboBoxRow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ActionComboBoxRow1.DropDownWidth = 180;
            this.m_ActionComboBoxRow1.FormattingEnabled = true;
            resources.ApplyResources(this.m_ActionComboBoxRow1, "m_ActionComboBoxRow1");
            this.m_ActionComboBoxRow1.Name = "m_ActionComboBoxRow1";
            this.m_ActionComboBoxRow1.SelectedIndexChanged += new System.EventHandler(this.actionComboBoxRow1_SelectedIndexChanged);
            // 
            // m_Actionlabel1Row1
            // 
            this.m_Actionlabel1Row1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.m_Actionlabel1Row1, "m_Actionlabel1Row1");
            this.m_Actionlabel1Row1.Name = "m_Actionlabel1Row1";
            // 
            // m_balancelabel
            // 
            this.m_balancelabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_balancelabel, "m_balancelabel");
            this.m_balancelabel.Name = "m_balancelabel";
            // 
            // m_AmountLabel
            // 
            resources.ApplyResources(this.m_AmountLabel, "m_AmountLabel");
            this.m_AmountLabel.Name = "m_AmountLabel";
            // 
            // m_ReconcileActionLabel
            // 
            resources.ApplyResources(this.m_ReconcileActionLabel, "m_ReconcileActionLabel");
            this.m_ReconcileActionLabel.Name = "m_ReconcileActionLabel";
            // 
            // RoundEdgePanel
            // 
            this.RoundEdgePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.RoundEdgePanel.Controls.Add(this.m_HeaderText);
            resources.ApplyResources(this.RoundEdgePanel, "RoundEdgePanel");
            this.RoundEdgePanel.Name = "RoundEdgePanel";
            // 
            // m_HeaderText
            // 
            this.m_HeaderText.BackColor = System.Drawing.Color.White;
            this.m_HeaderText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_HeaderText, "m_HeaderText");
            this.m_HeaderText.Name = "m_HeaderText";
            this.m_HeaderText.ReadOnly = true;
            this.m_HeaderText.Text = global::Intuit.FenriVex.Features.TaxReconcileWizard.res.ReconcileIdentifyResource.String1;
            // 
            // ReconcileConfirm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.taxOwingDisplayControl);
            this.Controls.Add(this.m_HeaderLabel5);
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.RoundEdgePanel);
            this.Name = "ReconcileConfirm";
            this.OuterPanel.ResumeLayout(false);
            this.OuterPanel.PerformLayout();
            this.outerTableLayoutPanel.ResumeLayout(false);
            this.outerTableLayoutPanel.PerformLayout();
            this.amountTableLayoutPanel.ResumeLayout(false);
            this.amountTableLayoutPanel.PerformLayout();
            this.adjustmentPeriodTableLayoutPanel.ResumeLayout(false);
            this.RecocileActionTableLayoutPanel.ResumeLayout(false);
            this.RecocileActionTableLayoutPanel.PerformLayout();
            this.m_ActionPanelRow3.ResumeLayout(false);
            this.m_ActionPanelRow3.PerformLayout();
            this.m_ActionPanelRow2.ResumeLayout(false);
            this.m_ActionPanelRow1.ResumeLayout(false);
            this.RoundEdgePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
