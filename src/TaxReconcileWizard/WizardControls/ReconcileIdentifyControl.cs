/*
 * Shows an editable grid of sales tax amounts, with one row per tax line and four period columns
 * at a time, and stores the amounts through ReconcileWizardController. The constructor reads line
 * descriptions into TaxLinesInfo and the period list into the static PeriodEntries. LoadData must
 * run next: it builds description labels, input cells and period headers in
 * enterNumbersTableLayoutPanel, then fills the stored amounts. In that grid, column 0 holds the
 * description, column 1 the line id and columns 2–5 the periods; row 0 is the header and row j+1
 * is tax line index j. The Next and Prev buttons save the visible page, move
 * CurrentPeriodStartingRange by four, relabel, clear and reload. The key handlers share
 * m_bFormatCurrentText with the text-change handler, and every edit recomputes the calculated
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Intuit.FenriVex.UI.CustomControls;
using Label = System.Windows.Forms.Label;

using Intuit.FenriVex.Features.TaxReconcileWizard.res;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public partial class ReconcileIdentifyControl : UserControl
    {
        /// <summary>
        /// Number of period columns shown at once, and the step by which the Next and Prev buttons
        /// move CurrentPeriodStartingRange.
        /// </summary>
        private const int numPeriodsToDisplay = 4;
        /// <summary>
        /// Fixed row count for m_ValueEnteredPreviously and for the save and clear loops; rows past
        /// the real tax lines have no control, so GetControlFromPosition returns null and those
        /// rows are skipped.
        /// </summary>
        private const int m_NumLinesToEnter = 16;

        /// <summary>
        /// Null until LoadData assigns it; it supplies the line ids (TaxLines) and the
        /// calculated-line rules that decide between a TextBox and a Label for each cell.
        /// </summary>
        private SalesTaxLinesInfo m_SalesTaxLinesInfo;
        /// <summary>
        /// Maps a line number string to its description; keys are compared with the entries of
        /// SalesTaxLines.TaxLines when labels are built.
        /// </summary>
        private Hashtable m_TaxLinesInfo = new Hashtable();
        /// <summary>
        /// Static, so every instance of this control shares one period list, and each constructor
        /// call refills it through LoadSalesTaxPeriods.
        /// </summary>
        private static List < PeriodEntry > s_PeriodEntries = new List<PeriodEntry>();
        /// <summary>
        /// Cleared by the KeyPress handler so that the TextChanged raised by a keystroke leaves
        /// partial input such as a lone negative sign untouched; set again before code writes
        /// values into the cells.
        /// </summary>
        private bool m_bFormatCurrentText = true;
        /// <summary>
        /// Every label gets this tab index, so the text boxes, numbered from 0, come first in tab
        /// order and GetNextControl reaches a label only after the last text box.
        /// </summary>
        const int m_LabelTabIndex = 10001;

        /// <summary>
        /// Index into PeriodEntries of the period shown in grid column 2; columns 3–5 show the next
        /// three periods.
        /// </summary>
        private int m_CurrentPeriodStartingRange;

        /// <summary>
        /// Colors are read from hex strings in the resources. The first brush paints the
        /// alternating rows, the second paints the period headers.
        /// </summary>
        private SolidBrush m_ColorDifferenceRowBrush = new SolidBrush( DrawingUtil.GetColorFromHex( ReconcileIdentifyResource.COLOR_DIFFERENCE_ROW));
        private SolidBrush m_headlineBrush = new SolidBrush(DrawingUtil.GetColorFromHex( ReconcileIdentifyResource.COLOR_HEADLINE));

        private bool allowNegativeNumber;

        // If 'true' at position 'n' then the number has been entered during wizard-session
        // for the 'n-th' tax line. Having this array helps avoid db-call for checking if
        // percentage has been modified.
        private bool[,] m_ValueEnteredPreviously;

        Pen m_LinePen = new Pen(new SolidBrush(Color.Gray), 1);
        /// <summary>
        /// Used by enterNumbersTableLayoutPanel_Paint to draw its two vertical lines.
        /// </summary>
        Pen m_DisplayPen = new Pen(new SolidBrush(Color.Gray), 1);

        /// <summary>
        /// The two loads run before LoadData and read the agency id from
        /// TaxReconcileWizard.SelectedTaxAgencyDetails, so that selection must already be set when
        /// the control is constructed.
        /// </summary>
        public ReconcileIdentifyControl()
        {
            InitializeComponent();

            LoadSalesTaxLineDescriptions();
            LoadSalesTaxPeriods();

            this.enterNumbersTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);

            m_TaxDescriptionLabel.Text = ReconcileIdentifyResource.TAX_DESCRIPTION;
            m_BoxLabel.Text = ReconcileIdentifyResource.LINE;
            m_DateRangeLabel.Text = ReconcileIdentifyResource.DATERANGE;
            
            m_NextButton.Image = ReconcileIdentifyResource.FF_button_16X16_copy;
            m_PrevButton.Image = ReconcileIdentifyResource.RW_button_16X16_copy;
            
            // Sized 16 by 4 to match m_NumLinesToEnter and the visible columns; the loop sets the
            // same false values that a new bool array already holds.
            m_ValueEnteredPreviously = new bool[m_NumLinesToEnter,NumPeriodsToDisplay];
            for (int iRow=0; iRow < m_NumLinesToEnter; ++iRow)
            {
                for (int iColumn=0; iColumn < NumPeriodsToDisplay; ++iColumn)
                {
                    m_ValueEnteredPreviously[iRow,iColumn] = false;
                }
            }
        }

        /// <summary>
        /// The order of these steps matters: the description step clears the grid and adds the
        /// labels, the next step adds the input cells, SetSalesTaxPeriods enables each cell from
        /// its header text, and only then are the stored amounts written.
        /// </summary>
        public void LoadData()
        {
            SalesTaxLines = SalesTaxLinesInfo.GetCurrentSalesTaxLinesInfo();

            this.AllowNegativeNumber = true;
            // Layout is suspended while dozens of controls are added and is resumed once at the
            // end.
            enterNumbersTableLayoutPanel.SuspendLayout();
            SetSalesTaxLineDescriptions();
            CreateControlsForDataEntry();
            SetSalesTaxPeriods(CurrentPeriodStartingRange);
            GetUserEnteredData();

            // Cell (2,1) is the first period of the first tax line. It can be a Label if that line
            // is calculated, or null if there are no lines.
            this.ActiveControl = enterNumbersTableLayoutPanel.GetControlFromPosition(2, 1); // Set focus to the first TextBox
            enterNumbersTableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Builds TaxLinesInfo from the agency's return list. Null or empty XML leaves the existing
        /// table as it is. A LineNo that appears twice makes Hashtable.Add throw an
        /// ArgumentException.
        /// </summary>
        private void LoadSalesTaxLineDescriptions()
        {
            System.String TaxLinesAsXml = ReconcileWizardController.GetData(ReconcileWizardController.DataType.e_SalesTaxReturnList, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);
            if ( !string.IsNullOrEmpty( TaxLinesAsXml ) )
            {
                TaxLinesInfo.Clear();

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the returned XML are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(TaxLinesAsXml);
                XPathNavigator xpathNav = xmlDoc.CreateNavigator();
                XPathNodeIterator nodeItr = xpathNav.Select("/SalesTaxReturnList/TaxLine");
                while (nodeItr.MoveNext())
                {
                    String description = GetNodeValue(nodeItr.Current.SelectSingleNode("Description"));
                    String lineNo = GetNodeValue(nodeItr.Current.SelectSingleNode("LineNo"));
                    // TaxLine nodes without a LineNo are skipped. A missing Description is stored
                    // as an empty string, because GetNodeValue returns empty for a null node.
                    if (!string.IsNullOrEmpty(lineNo))
                    {
                        TaxLinesInfo.Add(lineNo, description);
                    }
                }
            }
        }

        /// <summary>
        /// Clears every control in the grid, including the header labels placed by
        /// InitializeComponent, so SetSalesTaxPeriods later creates new headers. Then for each tax
        /// line index i it fills row i+1: column 1 always gets the line id, and column 0 gets a
        /// description only when one is found.
        /// </summary>
        private void SetSalesTaxLineDescriptions()
        {
            enterNumbersTableLayoutPanel.Controls.Clear();

            // Without a line set the grid is left empty, and the later steps also find nothing to
            // build.
            if ( (SalesTaxLines == null) || (SalesTaxLines.TaxLines == null) )
            {
                FenriVex.UI.InterOpUtils.Operations.Manager.SEVERE_ERROR_MSG("Unable to fetch tax lines");
                return;
            }

            for (int i = 0; i < SalesTaxLines.TaxLines.Length; i++)
            {
                // Line box
                Label lineLabel = new Label();
                lineLabel.Font = new Font("Tahoma", 8f, FontStyle.Regular);

                lineLabel.Text = SalesTaxLines.TaxLines[i];
                lineLabel.Location = new Point(0, 0);
                lineLabel.BackColor = System.Drawing.Color.Transparent;
                lineLabel.TextAlign = ContentAlignment.TopCenter;
                lineLabel.TabIndex = m_LabelTabIndex;
                lineLabel.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                enterNumbersTableLayoutPanel.Controls.Add(lineLabel, 1, i + 1);
                
                lineLabel = new Label();
                lineLabel.Font = new Font("Tahoma", 8f, FontStyle.Regular);

                lineLabel.BackColor = System.Drawing.Color.Transparent;
                lineLabel.TextAlign = ContentAlignment.TopRight;
                // The Hashtable indexer returns null for a missing key, which sends a line that is
                // not in the table to the special-line branch below.
                object desc = TaxLinesInfo[SalesTaxLines.TaxLines[i]];
                if (desc != null)
                {
                    string description = (string)desc;
                    if (!string.IsNullOrEmpty(description))
                    {
                        // Create new label control for display
                        lineLabel.Text = description;
                        lineLabel.TabIndex = m_LabelTabIndex;
                        lineLabel.Location = new Point(0, 0);
                        lineLabel.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                        enterNumbersTableLayoutPanel.Controls.Add(lineLabel, 0, i + 1);
                    }
                }
                else if (SalesTaxLines.TaxLines[i] == MBSalesTaxLinesInfo.MB_SPECIAL_TAXLINE)
                {
                    lineLabel.Text = ReconcileIdentifyResource.MB_OUTSTANDING_BALANCE;
                    lineLabel.Location = new Point(0, 0);
                    lineLabel.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                    enterNumbersTableLayoutPanel.Controls.Add(lineLabel, 0, i + 1);
                }
            }
        }

        /// <summary>
        /// Static, and it rewrites the shared list. StartDate and EndDate elements are read from
        /// anywhere in the document and paired by position. Each date must be in the exact
        /// invariant form four-digit year, dash, two-digit month, dash, two-digit day. A period
        /// whose start or end is blank or fails to parse is left out. Empty XML leaves the previous
        /// list in place.
        /// </summary>
        internal static void LoadSalesTaxPeriods()
        {
            System.String PeriodsAsXml = ReconcileWizardController.GetData(ReconcileWizardController.DataType.e_GetSalesTaxReturnsListReturn, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);

            FenriVex.UI.InterOpUtils.Operations.Manager.CHECKPOINT_MSG("Periods Date details: {0}", PeriodsAsXml);

            if (!string.IsNullOrEmpty(PeriodsAsXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(PeriodsAsXml);

                XmlNodeList startDates = xmlDoc.GetElementsByTagName("StartDate");
                XmlNodeList endDates = xmlDoc.GetElementsByTagName("EndDate");

                PeriodEntries.Clear();
                for (int ndx = 0; ndx < startDates.Count; ndx++)
                {
                    if (!string.IsNullOrEmpty(startDates[ndx].InnerText) && !string.IsNullOrEmpty(endDates[ndx].InnerText))
                    {
                        // bDate starts as true so the start date is always parsed; the end date is
                        // parsed only if the start date succeeded.
                        bool bDate = true;
                        DateTime fromDate = DateTime.Today;
                        if (bDate == true)
                        {
                            bDate = DateTime.TryParseExact(startDates[ndx].InnerText, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fromDate);
                        }

                        DateTime toDate = DateTime.Today;
                        if (bDate == true)
                        {
                            bDate = DateTime.TryParseExact(endDates[ndx].InnerText, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out toDate);
                        }

                        if (bDate == true)
                        {
                            PeriodEntries.Add(new PeriodEntry(fromDate, toDate));
                        }
                        else
                        {
                            // The logged values are what the parse attempts left in the variables,
                            // not the raw element text.
                            FenriVex.UI.InterOpUtils.Operations.Manager.SEVERE_ERROR_MSG("Invalid dates : start date: {0}, end date: {1}", fromDate, toDate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes period headers into row 0, columns 2–5, starting at
        /// PeriodEntries[dateRangeStart], and creates a header label wherever a cell is empty.
        /// Columns past the end of the list get empty text. For example, with 6 periods and a start
        /// of 4, columns 2 and 3 show periods 4 and 5, columns 4 and 5 stay blank, and
        /// EnableControlsForDataEntry then disables their cells.
        /// </summary>
        private void SetSalesTaxPeriods(int dateRangeStart)
        {
            // Check that periods are available
            if ((PeriodEntries == null) || (PeriodEntries.Count == 0))
            {
                // Returning here also skips EnableControlsForDataEntry, so every cell keeps its
                // current Enabled state.
                return;
            }

            Label periodLabel = null;

            for (int i = 0; i < numPeriodsToDisplay; i++)
            {
                Control headerControl = enterNumbersTableLayoutPanel.GetControlFromPosition(i + 2, 0);
                // Enter Date box
                if (headerControl == null)
                {
                    periodLabel = new Label();
                    periodLabel.Font = new Font("Tahoma", 8f, FontStyle.Bold);
                    periodLabel.BackColor = System.Drawing.Color.Transparent;
                    periodLabel.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                    periodLabel.TextAlign = ContentAlignment.TopCenter;
                    enterNumbersTableLayoutPanel.Controls.Add(periodLabel, i + 2, 0);
                }
                else if (headerControl is Label)
                {
                    periodLabel = (Label)headerControl;
                }

                // If the start of the range is a valid date and the current range element is valid, get the new date
                if (dateRangeStart < PeriodEntries.Count && PeriodEntries[dateRangeStart] != null)
                {
                    String newDate = String.Empty;
                    // The header shows the start month abbreviation and the end month with a
                    // two-digit year, both formatted in the current culture.
                    newDate += PeriodEntries[dateRangeStart].StartDate.ToString("MMM");
                    newDate += " - ";
                    newDate += PeriodEntries[dateRangeStart].EndDate.ToString("MMM yy");
                    periodLabel.Text = newDate;

                    dateRangeStart++;
                }
                else
                {
                    periodLabel.Text = String.Empty;
                }
            }

            // The overall range label spans the first to the last period of the whole list, not
            // only the visible page.
            String newRangeText = (PeriodEntries[0].StartDate.ToString("MMM yy") + " - " +
                                   PeriodEntries[PeriodEntries.Count - 1].EndDate.ToString("MMM yy"));


            m_DateRangeLabel.Text = ReconcileIdentifyResource.DATERANGE + newRangeText;
            EnableControlsForDataEntry();
        }

        /// <summary>
        /// For each period column i and tax line index j, it adds a TextBox, or a read-only Label
        /// when j equals the CalculatedLine of some entry. Because i is the outer loop, tab order
        /// runs down a column before moving to the next period. For example, with 3 uncalculated
        /// lines, column 2 gets tab indexes 0–2 and column 3 gets 3–5.
        /// </summary>
        private void CreateControlsForDataEntry()
        {
            if ((SalesTaxLines == null) || (SalesTaxLines.TaxLines == null)) // no tax lines to enter
            {
                return;
            }

            TextBox numberTextControl = null;
            Label numberLabel = null;
            int tabIndex = 0;
            for (int i = 0; i < NumPeriodsToDisplay; i++)
            {
                for (int j = 0; j < SalesTaxLines.TaxLines.Length; j++)
                {
                    bool isCalculated = false;
                    // CalculatedLine is compared with the zero-based index j, which matches
                    // UpdateCalculatedTaxLines writing to grid row CalculatedLine+1.
                    for (int k = 0; k < SalesTaxLines.CalculatedLineEntries.Count; k++)
                    {
                        if (SalesTaxLines.CalculatedLineEntries[k].CalculatedLine == j)
                        {
                            isCalculated = true;
                            break;
                        }
                    }

                    if (!isCalculated)
                    {
                        numberTextControl = new TextBox();
                        // The name encodes the zero-based line index and the period column, for
                        // example Line2Period0Text.
                        numberTextControl.Name = "Line" + j + "Period" + i + "Text";
                        numberTextControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        numberTextControl.Location = new System.Drawing.Point(0, 0);
                        numberTextControl.Size = new System.Drawing.Size(120, 16);
                        numberTextControl.TabIndex = tabIndex++;
                        numberTextControl.TextAlign = HorizontalAlignment.Right;
                        numberTextControl.Margin = new System.Windows.Forms.Padding(1, 0, 5, 1);
                        // The handlers run in this order: KeyDown, then KeyPress filtering, then
                        // TextChanged reformatting, and final formatting when focus leaves the
                        // box.
                        numberTextControl.KeyDown += new KeyEventHandler(linePeriodText_KeyDown);
                        numberTextControl.KeyPress += new KeyPressEventHandler(linePeriodText_KeyPressed);
                        numberTextControl.TextChanged += new EventHandler(linePeriodText_TextChanged);
                        numberTextControl.Leave += new EventHandler(linePeriodText_Format);
                        enterNumbersTableLayoutPanel.Controls.Add(numberTextControl, i + 2, j + 1);
                    }
                    else
                    {
                        numberLabel = new Label();
                        numberLabel.TabIndex = m_LabelTabIndex;
                        numberLabel.Font = new Font("Tahoma", 8f, FontStyle.Regular);
                        numberLabel.Location = new Point(0, 0);
                        numberLabel.BackColor = System.Drawing.Color.Transparent;
                        numberLabel.TextAlign = ContentAlignment.TopRight;
                        numberLabel.Margin = new System.Windows.Forms.Padding(1,0,5,1);
                        numberLabel.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                        enterNumbersTableLayoutPanel.Controls.Add(numberLabel, i + 2, j + 1);
                    }
                }
            }
        }

        /// <summary>
        /// A cell is enabled only while the header in its column has text, so columns with no
        /// period cannot be edited. Every header exists at this point because SetSalesTaxPeriods
        /// created them just before calling this method.
        /// </summary>
        private void EnableControlsForDataEntry()
        {
            if ((SalesTaxLines == null) || (SalesTaxLines.TaxLines == null)) // no tax lines to enter
            {
                return;
            }

            Control numberControl = null;
            Control periodLabelControl = null;
            for (int i = 0; i < NumPeriodsToDisplay; i++)
            {
                for (int j = 0; j < SalesTaxLines.TaxLines.Length; j++)
                {
                    numberControl = enterNumbersTableLayoutPanel.GetControlFromPosition(i + 2, j + 1);
                    if (numberControl != null)
                    {
                        periodLabelControl = enterNumbersTableLayoutPanel.GetControlFromPosition(i + 2, 0);
                        numberControl.Enabled = (String.Empty != periodLabelControl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// For each visible column it asks the controller for the stored lines of that period. It
        /// stops at the first column that has no period. TaxLineId is a 1-based row number: in
        /// column 1, the id "3" sets m_ValueEnteredPreviously[2,1] and writes into cell (3,3).
        /// </summary>
        public void GetUserEnteredData()
        {
            for (int dateCntr = 0; dateCntr < NumPeriodsToDisplay; dateCntr++)
            {
                if (PeriodEntries.Count < (CurrentPeriodStartingRange + dateCntr + 1))
                {
                    return;
                }

                DateTime fromDate = PeriodEntries[CurrentPeriodStartingRange + dateCntr].StartDate;
                DateTime toDate = PeriodEntries[CurrentPeriodStartingRange + dateCntr].EndDate;

                string data = ReconcileWizardController.ReadTaxAgencyData(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                                                                          fromDate.Month,
                                                                          fromDate.Day,
                                                                          fromDate.Year,
                                                                          toDate.Month,
                                                                          toDate.Day,
                                                                          toDate.Year
                                                                          );

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(data);
                XPathNavigator xpathNav = xmlDoc.CreateNavigator();

                XPathNodeIterator nodeItr = xpathNav.Select("/TaxAgencyRecordSet/TaxReturnLine");
                // Writing Text into a TextBox raises linePeriodText_TextChanged; with the flag
                // set, that handler treats the value as complete and also recomputes the
                // calculated lines.
                m_bFormatCurrentText = true; // Don't format text if set to false.
                while (nodeItr.MoveNext())
                {
                    String taxLineId = GetNodeValue(nodeItr.Current.SelectSingleNode("TaxLineId"));
                    String amountValue = GetNodeValue(nodeItr.Current.SelectSingleNode("Amount"));
                    double amount = 0.0;
                    if (!string.IsNullOrEmpty(amountValue))
                    {
                        // The amount is parsed in the current culture; an amount that is missing
                        // or does not parse is shown as zero.
                        double.TryParse(amountValue, out amount);
                    }

                    // Retrieve saved data and convert it to currency
                    if (!string.IsNullOrEmpty(taxLineId))
                    {
                        int iRowNdx = int.Parse(taxLineId);
                        m_ValueEnteredPreviously[iRowNdx - 1, dateCntr] = true;
                        Control ctrl = enterNumbersTableLayoutPanel.GetControlFromPosition(dateCntr + 2, Int32.Parse(taxLineId));
                        if (ctrl is TextBox || ctrl is Label)
                        {
                            ctrl.Text = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, amount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends each non-empty cell of the visible page to UpsertTaxLine with row+1 as the line
        /// id. It also sends cells whose stored value was loaded, so a cleared cell is saved as 0.
        /// Calculated label cells are saved too. The period dates come from
        /// CurrentPeriodStartingRange, so this must run before that value changes.
        /// </summary>
        public void SaveUserEnteredData()
        {
            for (int row = 0; row < m_NumLinesToEnter; row++)
            {
                enterNumbersTableLayoutPanel.GetControlFromPosition(1, row + 1);
                for (int col = 0; col < NumPeriodsToDisplay; col++)
                {
                    Control ctrl = enterNumbersTableLayoutPanel.GetControlFromPosition(col + 2, row + 1);
                    if ((ctrl is TextBox) || (ctrl is Label))
                    {
                        if (!String.IsNullOrEmpty(ctrl.Text) || m_ValueEnteredPreviously[row, col])
                        {
                            // Read the text box.
                            double amount = 0.0;
                            // Text that does not parse is saved as 0.
                            double.TryParse(ctrl.Text, out amount);

                            // make sure that date is valid.
                            if (PeriodEntries.Count < (CurrentPeriodStartingRange + col + 1)) // No range
                            {
                                // This leaves only the column loop; the next row starts again at
                                // column 0 and hits the same break at the same column.
                                break;
                            }

                            // Convert the date to DateTime so it can be used in the insert function
                            DateTime fromDate = PeriodEntries[CurrentPeriodStartingRange + col].StartDate;
                            DateTime toDate = PeriodEntries[CurrentPeriodStartingRange + col].EndDate;

                            // Add the information to the resultset
                            ReconcileWizardController.UpsertTaxLine(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                                                                    fromDate.Month,
                                                                    fromDate.Day,
                                                                    fromDate.Year,
                                                                    toDate.Month,
                                                                    toDate.Day,
                                                                    toDate.Year,
                                                                    row + 1,
                                                                    amount
                                                                    );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each calculated entry and visible column, the result starts at the first source
        /// line. Each later source line is added when its OperationLines flag (offset by one) is
        /// true and subtracted otherwise. For example, SourceLines [0,2,3] with flags [true,false]
        /// gives row1 + row3 − row4. Text that is blank or does not parse counts as 0. Entries are
        /// processed in list order, so a calculated line used by another entry must come before it.
        /// </summary>
        private void UpdateCalculatedTaxLines()
        {
            for (int i = 0; i < SalesTaxLines.CalculatedLineEntries.Count; i++)
            {
                for (int j = 0; j < NumPeriodsToDisplay; j++)
                {
                    int calculatedLine = SalesTaxLines.CalculatedLineEntries[i].CalculatedLine;
                    List<int> sourceLines = SalesTaxLines.CalculatedLineEntries[i].SourceLines;
                    Control sourceControl = enterNumbersTableLayoutPanel.GetControlFromPosition(j + 2, sourceLines[0] + 1);
                    double sourceAmount = 0.0;
                    if (!string.IsNullOrEmpty(sourceControl.Text))
                    {
                        double.TryParse(sourceControl.Text, out sourceAmount);
                    }
                    for (int k = 1; k < sourceLines.Count; k++)
                    {
                        Control opControl = enterNumbersTableLayoutPanel.GetControlFromPosition(j + 2, sourceLines[k] + 1);
                        bool bOp = SalesTaxLines.CalculatedLineEntries[i].OperationLines[k - 1];
                        double opAmount = 0;
                        if (!string.IsNullOrEmpty(opControl.Text))
                        {
                            double.TryParse(opControl.Text, out opAmount);
                        }
                        if (bOp)
                        {
                            sourceAmount += opAmount; // Add this OP line
                        }
                        else
                        {
                            sourceAmount -= opAmount; // Subtract this OP line
                        }
                    }
                    Control destControl = enterNumbersTableLayoutPanel.GetControlFromPosition(j + 2, calculatedLine + 1);
                    // The destination is a Label, which has no TextChanged handler attached, so
                    // this write does not trigger another recalculation.
                    destControl.Text = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, sourceAmount);
                }
            }
        }

        /// <summary>
        /// Empties every value cell and every loaded-value flag. Page changes call this after the
        /// headers are set and before GetUserEnteredData sets the flags again for the new periods.
        /// </summary>
        public void ClearSalesTaxPeriods()
        {
            for (int row = 0; row < m_NumLinesToEnter; row++)
            {
                enterNumbersTableLayoutPanel.GetControlFromPosition(1, row + 1);
                for (int col = 0; col < NumPeriodsToDisplay; col++)
                {
                    Control ctrl = enterNumbersTableLayoutPanel.GetControlFromPosition(col + 2, row + 1);
                    if (ctrl is TextBox || ctrl is Label)
                    {
                        ctrl.Text = String.Empty;
                    }
                    m_ValueEnteredPreviously[row, col] = false; // the next periods' values set it again
                }
            }
        }

        /// <summary>
        /// Returns an empty string for a null node, and also when reading the value throws; the
        /// exception is logged.
        /// </summary>
        private String GetNodeValue(XPathNavigator xpath)
        {
            String sValue = String.Empty;
            try
            {
                if (xpath != null)
                {
                    sValue = xpath.Value;
                }
            }
            catch (System.Exception ex)
            {
                FenriVex.UI.InterOpUtils.Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", ex.ToString());
            }

            return sValue;
        }

        // Used for constructing number format string
        // based on the characters used for decimal and 
        // negative numbers. 
        private String GetDecimalSeparator()
        {
            // Read from the current culture on each call, so KeyPress accepts whichever character
            // that culture uses.
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        // Same as its decimal equivalent.
        private String GetNegativeSign()
        {
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
        }    

        /// <summary>
        /// Paints the alternate rows and the header cells of the periods.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateRangeTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Odd rows, which hold tax line indexes 0, 2, 4 and so on, get the alternating color;
            // header row 0 is even and is painted only in the period columns (column > 1).
            if (e.Row % 2 != 0)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }

            if (e.Row == 0 && e.Column > 1)
            {
                e.Graphics.FillRectangle(m_headlineBrush, e.CellBounds);
            }
        }

        private void nextPrecBtnTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Only the first row of the button panel is filled with the row color.
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
        }

        private void mainTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Fills the title row of the outer layout, where the three heading labels sit.
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
        }

        private void nextPrevBtnTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Used for only allowing number entry. Did not want masked text
        /// box control in this case.
        /// </summary>
        private void linePeriodText_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // Raises this user control's own KeyPress event with the text box's arguments before
            // filtering.
            base.OnKeyPress(e);
            // Cleared on every key so the TextChanged raised by this keystroke skips reformatting,
            // unless the negative-sign branch sets it again.
            m_bFormatCurrentText = false;

            TextBox textControl = (TextBox)sender;
            // The text that will remain around the new character, since typing replaces the
            // selection; for example, with "1.5" and ".5" selected, the kept text is "1", so a
            // decimal separator is allowed again.
            String textKept = textControl.Text.Remove(textControl.SelectionStart, textControl.SelectionLength); // the key replaces the selection
            String keyChar = e.KeyChar.ToString();
            // Digits are always accepted.
            if (Char.IsDigit(e.KeyChar)) // Digit
            {
                return;
            }
            else if (keyChar.Equals(GetDecimalSeparator()))
            {
                if (textKept.IndexOf(GetDecimalSeparator()) >= 0) // Don't allow more than one period
                {
                    e.Handled = true;                    
                }
            }
            else if (e.KeyChar != (char)Keys.Back &&
                     e.KeyChar != (char)Keys.Tab &&
                     !keyChar.Equals(Keys.Delete.ToString()) &&
                     !keyChar.Equals(Keys.Home.ToString()) &&
                     !keyChar.Equals(Keys.End.ToString()) &&
                     e.KeyChar != 26 &&
                     e.KeyChar != 24 &&
                     e.KeyChar != 3)
            {
                if (e.KeyChar == 22)//ctrl+v
                {
                    return;
                }

                // A negative sign is accepted only at caret position 0 and only when the kept text
                // has none yet. On a box that is still empty, the flag stays false, so a lone
                // negative sign is not cleared as unparsable.
                if (AllowNegativeNumber == true && keyChar.Equals(GetNegativeSign()))
                {
                    if (textKept.IndexOf(GetNegativeSign()) >= 0) // Don't allow more than one dash
                    {
                        e.Handled = true;
                    }
                    if (textKept.Trim().Length >= 1) // negative sign only valid at beginning
                    {
                        m_bFormatCurrentText = true;
                    }
                    if (textControl.SelectionStart > 0) // not at the beginning
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Any character not covered above, including letters and a negative sign when
                    // AllowNegativeNumber is false, is rejected.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles enter,back, tab,delete etc.
        /// </summary>
        private void linePeriodText_KeyDown(object sender, KeyEventArgs e)
        {
            // Raises this control's KeyDown event first. Of the listed keys, only Tab has an
            // effect: it moves to the next control in the panel, or the previous one with Shift,
            // and wraps to cell (2,1) when the next control is not a TextBox.
            base.OnKeyDown(e);
            // Back key does not generate keypress event.
            if (e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Tab ||
                e.KeyCode == Keys.Delete ||
                e.KeyCode == Keys.Home ||
                e.KeyCode == Keys.End ||
                (e.Control &&
                 (e.KeyData == Keys.Z ||
                  e.KeyData == Keys.X ||
                  e.KeyData == Keys.C ||
                  e.KeyData == Keys.V)))
            {
                // If it's a tab, transfer focus to the next line in the table
                if (e.KeyCode == Keys.Tab)
                {
                    e.Handled = false;
                    TextBox sourceTextBox = (TextBox)sender;
                    Control nextControl = enterNumbersTableLayoutPanel.GetNextControl(sourceTextBox, !e.Shift);
                    if (nextControl != null)
                    {
                        if (!(nextControl is TextBox))
                        {
                            nextControl = enterNumbersTableLayoutPanel.GetControlFromPosition(2, 1);
                        }
                        nextControl.Focus();    // Send the focus to the next text box
                    }
                }
            }
        }

        /// <summary>
        /// Used for formatting the number.
        /// </summary>
        private void linePeriodText_TextChanged(object sender, EventArgs e)
        {
            // Normally we want leading and traling spaces removed so the 
            // conversion parser doesn't blow up on 0.00. But we don't do it
            // when user is intermediate entry (e.g text =  = "-" )
            // or when we we don't wanna format the text.
            if (!m_bFormatCurrentText)
            {
                return;
            }

            // The text is trimmed and a trailing period is dropped before parsing. Text that
            // parses and does not look half-typed is rewritten with ENTERAMOUNT_FORMAT; text that
            // does not parse is cleared. For example, "12." parses as 12, but because it ends with
            // the separator in period-decimal cultures, the method returns early and leaves it
            // alone.
            TextBox textControl = sender as TextBox;
            String convertText = textControl.Text.Trim();
            if (textControl.Text.EndsWith("."))
            {
                convertText = convertText.Remove(convertText.Length - 1);
            }
            double sourceValue;
            if (double.TryParse(convertText, out sourceValue)) // Successful parsing
            {
                if (textControl.Text.StartsWith(GetNegativeSign()) ||
                   textControl.Text.EndsWith(GetDecimalSeparator()) ||
                   textControl.Text.EndsWith(".0") ||
                   textControl.Text.EndsWith(".00")) return; // Don't want to format inermittent formatting.

                // Setting Text raises this handler again with the formatted text, which then
                // parses and is formatted the same way.
                textControl.Text = string.Format(ReconcileWizardUIResource.ENTERAMOUNT_FORMAT, sourceValue);
            }
            else
            {
                textControl.Text = String.Empty;
            }

            UpdateCalculatedTaxLines();
        }

        /// <summary>
        /// Final formatting for the amount.
        /// </summary>
        private void linePeriodText_Format(object sender, EventArgs e)
        {
            // On leaving a box, a value that parses is rewritten with AMOUNT_FORMAT and text that
            // does not parse is left as typed; the calculated lines are refreshed either way.
            TextBox textBox = sender as TextBox;
            double result;
            if (double.TryParse(textBox.Text, out result))
            {
                textBox.Text = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, result);
            }

            UpdateCalculatedTaxLines();
        }

        /// <summary>
        /// Dispaly next 4 columns of date.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // Don't allow the start of the range to excede the maximum
            if (CurrentPeriodStartingRange < (s_PeriodEntries.Count - numPeriodsToDisplay))
            {
                SaveUserEnteredData();
                CurrentPeriodStartingRange = CurrentPeriodStartingRange + numPeriodsToDisplay;
                SetSalesTaxPeriods(CurrentPeriodStartingRange);
                // Clearing must come before loading, because loading sets the
                // m_ValueEnteredPreviously flags that the next save relies on.
                ClearSalesTaxPeriods();
                GetUserEnteredData();
            }
        }

        /// <summary>
        /// Dispaly previous 4 columns of date.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            // Don't allow the start of the range to go below zero
            if (CurrentPeriodStartingRange >= numPeriodsToDisplay)
            {
                SaveUserEnteredData();
                CurrentPeriodStartingRange = CurrentPeriodStartingRange - numPeriodsToDisplay;
                SetSalesTaxPeriods(CurrentPeriodStartingRange);
                ClearSalesTaxPeriods();
                GetUserEnteredData();
            }
        }

        private void enterNumbersTableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws two gray vertical lines from y 0 to 400 in panel coordinates, at x positions
            // of the panel's Top value plus 331 and plus 280.
            e.Graphics.DrawLine(m_DisplayPen, new Point(enterNumbersTableLayoutPanel.Top + 331, 0), new Point(enterNumbersTableLayoutPanel.Top + 331, 400));
            e.Graphics.DrawLine(m_DisplayPen, new Point(enterNumbersTableLayoutPanel.Top + 280, 0), new Point(enterNumbersTableLayoutPanel.Top + 280, 400));
        }

        #region PUBLIC_PROPERTIES

        /// <summary>
        /// Assigned by LoadData; the grid builders and EnableControlsForDataEntry return early
        /// while it or its TaxLines is null.
        /// </summary>
        internal SalesTaxLinesInfo SalesTaxLines
        {
            get
            {
                return m_SalesTaxLinesInfo;
            }
            set
            {
                m_SalesTaxLinesInfo = value;
            }
        }

        /// <summary>
        /// Replacing the table affects only the next SetSalesTaxLineDescriptions; its keys must be
        /// line id strings as found in SalesTaxLines.TaxLines.
        /// </summary>
        public Hashtable TaxLinesInfo
        {
            get
            {
                return m_TaxLinesInfo;
            }
            set
            {
                m_TaxLinesInfo = value;
            }
        }

        /// <summary>
        /// Not bounds-checked; a value past the period list gives blank, disabled columns, and
        /// GetUserEnteredData returns without reading anything.
        /// </summary>
        public int CurrentPeriodStartingRange
        {
            get
            {
                return m_CurrentPeriodStartingRange;
            }
            set
            {
                m_CurrentPeriodStartingRange = value;
            }
        }

        public int NumPeriodsToDisplay
        {
            get
            {
                return numPeriodsToDisplay;
            }
        }

        /// <summary>
        /// Static, so a change through this property is seen by every instance.
        /// </summary>
        internal static List<PeriodEntry> PeriodEntries
        {
            get
            {
                return s_PeriodEntries;
            }
            set
            {
                s_PeriodEntries = value;
            }
        }

        /// <summary>
        /// LoadData sets this to true; when it is false, KeyPress rejects the negative sign.
        /// </summary>
        public bool AllowNegativeNumber
        {
            get
            {
                return allowNegativeNumber;
            }
            set
            {
                allowNegativeNumber = value;
            }
        }

        #endregion //PUBLIC_PROPERTIES


    }
}
