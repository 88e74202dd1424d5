/*
 * Fills a three-pane grid that compares, for each reporting period and each review tax line, the
 * amounts the user entered (column 0), the amounts from the FenriVex data source (column 1) and
 * their difference (column 2). LoadData runs the steps in order: write the pane headers from
 * ReconcileIdentifyControl.PeriodEntries, fetch the tax line layout, load the entered amounts into
 * m_YourNumbers and the source amounts into m_FenriVexNumbers, then write each pane's cells and
 * compute the differences and a balance row. Loaded records are matched to panes by a period label
 * string, and the display steps read back the header and cell texts, so the headers must be set
 * before any display step runs. The Next and Prev buttons page through the periods three at a time
 * and redisplay from the lists already loaded. HandlePrintClick writes the visible grid to XML for
 * printing, and the paint handlers draw the row bands, headline bars and separator lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;
using Intuit.FenriVex.UI.CustomControls;
using Label = System.Windows.Forms.Label;
using Intuit.FenriVex.UI.InterOpUtils;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public partial class ReconcileReviewControl : UserControl
    {
        /// <summary>
        /// Only the two left headers and the column-title labels in row 1 of each pane get fixed
        /// resource text here. The numeric cells, descriptions and period headers are filled later
        /// by LoadData and the paging handlers.
        /// </summary>
        public ReconcileReviewControl()
        {
            // Must run first, because the label fields used below are created inside
            // InitializeComponent.
            InitializeComponent();

            m_TaxDescriptionLabel.Text = ReconcileReviewResource.TAX_DESCRIPTION;
            m_LineLabel.Text = ReconcileReviewResource.LINE;

            // Each pane's row 1 titles its three columns: column 0 for the paper return, column 1
            // for the QB figure and column 2 for the difference or adjustment.
            m_PaperReturn1Label.Text = ReconcileReviewResource.PAPER_RETURN;
            m_PaperReturn2Label.Text = ReconcileReviewResource.PAPER_RETURN;
            m_PaperReturn3Label.Text = ReconcileReviewResource.PAPER_RETURN;

            m_FenriVex1Label.Text = ReconcileReviewResource.QB;
            m_FenriVex2Label.Text = ReconcileReviewResource.QB;
            m_FenriVex3Label.Text = ReconcileReviewResource.QB;

            m_DiffAdj1Label.Text = ReconcileReviewResource.DIFFERENCE_ADJUSTMENTS;
            m_DiffAdj2Label.Text = ReconcileReviewResource.DIFFERENCE_ADJUSTMENTS;
            m_DiffAdj3Label.Text = ReconcileReviewResource.DIFFERENCE_ADJUSTMENTS;
        }

        /// <summary>
        /// Loads everything and fills all three visible panes. If the tax line layout can't be
        /// fetched, an error is logged and nothing else runs, so the cells keep whatever text they
        /// held before.
        /// </summary>
        public void LoadData()
        {
            // The headers are written first because DisplayFenriVexNumbers and
            // DisplayBalanceAndDifferences find each pane's period by reading its header label.
            // Any clearing of unused panes inside SetPeriodLabels uses SalesTaxLines as it was
            // stored before this call, since the property is static, and skips clearing while it
            // is still null.
            SetPeriodLabels(CurrentPeriodStartingRange);
            // The result goes into the static SalesTaxLines, so every instance of this control,
            // along with the paging and print handlers, sees the same layout.
            SalesTaxLines = SalesTaxLinesInfo.GetCurrentSalesTaxLinesInfo();
            if (SalesTaxLines == null)
            {
                Operations.Manager.SEVERE_ERROR_MSG("Unable to fetch tax lines");
                return;
            }
            // Each load step fills a static list that the matching display step reads. The display
            // steps are rerun later on paging without loading again.
            LoadUserEnteredData();
            DisplayUserEnteredData();
            LoadFenriVexNumbers();
            DisplayFenriVexNumbers();
            DisplayBalanceAndDifferences();
        }


        /// <summary>
        /// Fills up the collection with data already entered by user.
        /// </summary>
        private void LoadUserEnteredData()
        {
            // The list is static, so clearing it here also drops the entered numbers that any
            // other instance had loaded.
            m_YourNumbers.Clear();

            // Reads one record set for every period entry, not only the three on screen, so paging
            // later needs no further reads.
            for (int i = 0; i < ReconcileIdentifyControl.PeriodEntries.Count; i++)
            {
                DateTime startDate = ReconcileIdentifyControl.PeriodEntries[i].StartDate;
                DateTime endDate = ReconcileIdentifyControl.PeriodEntries[i].EndDate;
                // The returned text must be well-formed XML whose TaxAgencyRecordSet/TaxReturnLine
                // elements each carry a TaxLineId and an Amount. It goes straight to LoadXml,
                // which throws on malformed text, and an empty string is malformed.
                string data = ReconcileWizardController.ReadTaxAgencyData(
                    TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                    startDate.Month, startDate.Day, startDate.Year,
                    endDate.Month, endDate.Day, endDate.Year);

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the parser doesn't fetch external DTDs or entities that the
                // returned text may reference.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(data);
                System.Xml.XPath.XPathNavigator nav = xmlDoc.CreateNavigator();
                System.Xml.XPath.XPathNodeIterator it = nav.Select("/TaxAgencyRecordSet/TaxReturnLine");

                while (it.MoveNext())
                {
                    string taxLineId = TRWStepPanel.GetNodeValue(it.Current.SelectSingleNode("TaxLineId"));
                    string amt = TRWStepPanel.GetNodeValue(it.Current.SelectSingleNode("Amount"));

                    // Lines without a TaxLineId are skipped. The amount is kept as raw text and
                    // parsed only when it is displayed.
                    if (!string.IsNullOrEmpty(taxLineId))
                    {
                        // Only tax lines listed in ReviewTaxLines are kept, matched by comparing
                        // each entry's ToString form with the id text. An id listed twice in
                        // ReviewTaxLines adds the record twice.
                        for (int j = 0; j < SalesTaxLines.ReviewTaxLines.Length; j++)
                        {
                            if (taxLineId == SalesTaxLines.ReviewTaxLines[j].ToString())
                            {
                                // The label is the start month abbreviation, " - ", then the end
                                // month abbreviation and a two-digit year, all in the current
                                // culture. It must be built exactly like the pane headers in
                                // SetPeriodLabels and the keys in LoadFenriVexNumbers, because
                                // records are matched to panes by this string. Two periods with
                                // the same start month, end month and end year would share one
                                // key.
                                string periodDateRange = string.Empty;
                                periodDateRange += startDate.ToString("MMM");
                                periodDateRange += " - ";
                                periodDateRange += endDate.ToString("MMM yy");
                                m_YourNumbers.Add(new YourNumbers(periodDateRange, taxLineId, amt));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each visible pane, gathers the entered amounts for that pane's period into an array
        /// indexed like ReviewTaxLines, then writes one value per display line into column 0. A
        /// calculated entry shows the sum of two source lines. The shared description and
        /// line-number columns are rewritten on each pane pass with the same text.
        /// </summary>
        private void DisplayUserEnteredData()
        {
            for (int pane = 0; pane < NumPeriodsToDisplay; pane++)
            {
                // Panes are filled in order, so once the period index runs past the last entry,
                // this pane and the later ones are left alone; SetPeriodLabels has already blanked
                // them. Example: with 4 periods and a start of 3, pane 0 shows index 3, then pane
                // 1 finds 4 <= 4 and returns.
                if (ReconcileIdentifyControl.PeriodEntries.Count <= CurrentPeriodStartingRange + pane)
                {
                    return;
                }

                DateTime startDate = ReconcileIdentifyControl.PeriodEntries[CurrentPeriodStartingRange + pane].StartDate;
                DateTime endDate = ReconcileIdentifyControl.PeriodEntries[CurrentPeriodStartingRange + pane].EndDate;
                string selectedPeriodDateRange = string.Empty;
                selectedPeriodDateRange += startDate.ToString("MMM");
                selectedPeriodDateRange += " - ";
                selectedPeriodDateRange += endDate.ToString("MMM yy");

                // The array is indexed like ReviewTaxLines, not like the display lines. A tax line
                // with no entered record stays at 0.
                int reviewTaxLinesCount = SalesTaxLines.ReviewTaxLines.Length;
                double[] yourNumbersData = new double[reviewTaxLinesCount];
                for (int i = 0; i < reviewTaxLinesCount; i++)
                {
                    yourNumbersData[i] = 0.0;
                }

                // If more than one record has the same period and tax line, the later one
                // overwrites the earlier in the array.
                for (int j = 0; j < m_YourNumbers.Count; j++)
                {
                    if (m_YourNumbers[j].Period == selectedPeriodDateRange)
                    {
                        for (int k = 0; k < reviewTaxLinesCount; k++)
                        {
                            if (m_YourNumbers[j].TaxItemLine == SalesTaxLines.ReviewTaxLines[k].ToString())
                            {
                                double temp = 0.0;
                                // Parses in the current culture. On failure TryParse leaves temp
                                // at 0, so a bad amount is logged and shown as zero without
                                // stopping the display.
                                bool valid = double.TryParse(m_YourNumbers[j].Amount, out temp);
                                if (!valid)
                                {
                                    Operations.Manager.SEVERE_ERROR_MSG("Error converting amounts : {0}", m_YourNumbers[j].Amount);
                                }
                                yourNumbersData[k] = temp;
                            }
                        }
                    }
                }

                TableLayoutPanel currentTableLayout = GetCurrentTableLayout(pane);
                for (int i = 0; i < SalesTaxLines.ReviewDisplayLinesEntries.Count; i++)
                {
                    // FirstSourceLine and SecondSourceLine are positions in ReviewTaxLines, and so
                    // in yourNumbersData. For example, 1200.50 at position 0 plus 300 at position
                    // 1 gives a calculated line of 1500.50.
                    int firstSourceLine = SalesTaxLines.ReviewDisplayLinesEntries[i].FirstSourceLine;
                    double value = yourNumbersData[firstSourceLine];

                    if (SalesTaxLines.ReviewDisplayLinesEntries[i].IsCalculated)
                    {
                        int secondSouceLine = SalesTaxLines.ReviewDisplayLinesEntries[i].SecondSourceLine;
                        value += yourNumbersData[secondSouceLine];
                    }

                    // Data rows start at row 2, because row 0 holds the period header and row 1
                    // the column titles. Display line i always sits in row 2 + i.
                    Control control = currentTableLayout.GetControlFromPosition(0, 2 + i);
                    control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, value);

                    control = taxDescriptionTableLayoutPanel.GetControlFromPosition(0, 2 + i);
                    control.Text = SalesTaxLines.ReviewDisplayLinesEntries[i].LineDescription;

                    control = lineTableLayoutPanel3.GetControlFromPosition(0, 2 + i);
                    control.Text = SalesTaxLines.ReviewDisplayLinesEntries[i].LineStr;
                }
                // Rows from 2 + Count up to the last row of the pane are blanked in column 0 and
                // in the two shared left columns, so a shorter layout leaves no stale text. In a
                // six-row pane with 3 display lines, only row 5 is blanked.
                for (int i = SalesTaxLines.ReviewDisplayLinesEntries.Count; i < currentTableLayout.RowCount - 2; i++)
                {
                    Control control = currentTableLayout.GetControlFromPosition(0, 2 + i);
                    control.Text = string.Empty;
                    control = taxDescriptionTableLayoutPanel.GetControlFromPosition(0, 2 + i);
                    control.Text = string.Empty;
                    control = lineTableLayoutPanel3.GetControlFromPosition(0, 2 + i);
                    control.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Maps pane index 0, 1 or 2 to its panel and returns null for any other index. Callers
        /// that loop up to NumPeriodsToDisplay rely on that value staying 3.
        /// </summary>
        private TableLayoutPanel GetCurrentTableLayout(int periodCount)
        {
            TableLayoutPanel currentPaneTableLayout = null;

            switch (periodCount)
            {
                case 0:
                    currentPaneTableLayout = dateRange1_TableLayoutPanel;
                    break;
                case 1:
                    currentPaneTableLayout = dateRange2_TableLayoutPanel;
                    break;
                case 2:
                    currentPaneTableLayout = dateRange3_TableLayoutPanel;
                    break;
            }

            return currentPaneTableLayout;
        }

        /// <summary>
        /// Reads the per-period source amounts for the selected tax agency and keeps each complete,
        /// parseable record in m_FenriVexNumbers. Records are keyed by the same period label format
        /// as the pane headers. When GetData returns null or empty text, nothing is parsed or
        /// cleared.
        /// </summary>
        private void LoadFenriVexNumbers()
        {
            // Get QB data from db
            string qbData = ReconcileWizardController.GetData(ReconcileWizardDataSourceTypes.ReconcileReview, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);
            if (!string.IsNullOrEmpty(qbData))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, the parser doesn't fetch external DTDs or entities referenced
                // in the data.
                doc.XmlResolver = null;
                doc.LoadXml(qbData);

                // The five lists are read side by side by position, so the n-th StartDate is
                // paired with the n-th EndDate, TaxItemLine, Amount and NetAmount anywhere in the
                // document. The pairing holds only if every record carries all five elements.
                System.Xml.XmlNodeList startDate = doc.GetElementsByTagName("StartDate");
                System.Xml.XmlNodeList endDate = doc.GetElementsByTagName("EndDate");
                System.Xml.XmlNodeList taxItemLine = doc.GetElementsByTagName("TaxItemLine");
                System.Xml.XmlNodeList amount = doc.GetElementsByTagName("Amount");
                System.Xml.XmlNodeList imputedAmount = doc.GetElementsByTagName("NetAmount");

                m_FenriVexNumbers.Clear();
                // Keep data in the collection
                for (int count = 0; count < startDate.Count; count++)
                {
                    // A record with any of its five values empty is skipped entirely.
                    if (    !string.IsNullOrEmpty(startDate[count].InnerText) 
                        &&  !string.IsNullOrEmpty(endDate[count].InnerText)
                        &&  !string.IsNullOrEmpty(taxItemLine[count].InnerText)
                        &&  !string.IsNullOrEmpty(amount[count].InnerText)
                        &&  !string.IsNullOrEmpty(imputedAmount[count].InnerText))
                    {
                        // valid chains the parses: each later parse runs only while the earlier
                        // ones have succeeded, and the record is added only if valid is still true
                        // at the end.
                        bool valid = true;

                        DateTime startDt = DateTime.Today;
                        if (valid)
                        {
                            // Start dates must be exactly yyyy-MM-dd and are read with the
                            // invariant culture, unlike the amounts below.
                            valid = DateTime.TryParseExact(startDate[count].InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDt);
                        }

                        DateTime endDt = DateTime.Today;
                        if (valid)
                        {
                            DateTime.TryParseExact(endDate[count].InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out endDt);
                        }
                        string periodLabel = string.Empty;
                        periodLabel += startDt.ToString("MMM");
                        periodLabel += " - ";
                        periodLabel += endDt.ToString("MMM yy");

                        double lineAmount = 0.0;
                        if (valid)
                        {
                            // Amount and NetAmount are parsed in the current culture. For example,
                            // "150.00" and "1500.00" become 150 and 1500.
                            valid = double.TryParse(amount[count].InnerText, out lineAmount);
                        }

                        double lineImputedAmount = 0.0;
                        if (valid)
                        {
                            valid = double.TryParse(imputedAmount[count].InnerText, out lineImputedAmount);
                        }

                        if (valid)
                        {
                            // Both values are kept. DisplayFenriVexNumbers shows NetAmount in the
                            // total sales row and Amount in the tax rows.
                            FenriVexNumbers qb = new FenriVexNumbers(periodLabel, taxItemLine[count].InnerText, lineAmount, lineImputedAmount);
                            m_FenriVexNumbers.Add(qb);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes column 1 of each pane from m_FenriVexNumbers. Which row a record lands in depends
        /// on how many display lines the layout has (rowCount) and on whether its TaxItemLine is
        /// one of the two tax-on-sales items.
        /// </summary>
        private void DisplayFenriVexNumbers()
        {
            for (int pane = 0; pane < NumPeriodsToDisplay; pane++)
            {
                TableLayoutPanel currentPaneTableLayout = GetCurrentTableLayout(pane);
                Control control1 = currentPaneTableLayout.GetControlFromPosition(0, 0);
                int rowCount = SalesTaxLines.ReviewDisplayLinesEntries.Count;
                
                //clear qb column
                for (int i = 0; i < 4; i++)
                {
                    // Rows 2–5 of column 1 are reset first. A row the layout uses on a pane that
                    // has a period gets "0.00", and every other row gets empty text, so a period
                    // with no source record shows zeros. The bound 4 matches the pane's data rows
                    // 2–5.
                    string line = control1.Text != string.Empty && i < rowCount ? "0.00" : string.Empty;
                    Control control = currentPaneTableLayout.GetControlFromPosition(1, 2 + i);
                    control.Text = line;
                }
                
                double balance = 0.0;
                double totalSales = 0.0;
                // Display QB numbers
                for (int count = 0; count < m_FenriVexNumbers.Count; count++)
                {
                    FenriVexNumbers data = m_FenriVexNumbers[count];
                    // A record belongs to this pane when its period label equals the header text
                    // that SetPeriodLabels wrote.
                    if (control1.Text == data.Period)
                    {
                        Control control = null;
                        // With 2 or 4 display lines, row 2 shows total sales: the NetAmount of
                        // every tax-on-sales record for the period, summed, so 1000 and 500 give
                        // 1500. A 3-line layout doesn't fill row 2 from this branch.
                        if ((rowCount == 2 || rowCount == 4) && (data.TaxItemLine == MigrationConstants.TAX_TARGETS_TAX_ITEM_ON_SALES || data.TaxItemLine == MigrationConstants.TAX_TARGETS_TAX2_ITEM_ON_SALES))
                        {
                            // The first line is the total sales: the net amount of the sales
                            totalSales += data.NetAmount;
                            currentPaneTableLayout.GetControlFromPosition(1, 2).Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, totalSales);
                        }
                        // With more than 2 lines, each record's Amount goes to a fixed row:
                        // tax-on-sales items to row rowCount − 1 and all other items to row
                        // rowCount. For 4 lines that means row 3 for sales tax and row 4 for
                        // purchase tax, leaving row 5 for the balance computed later. Each
                        // matching record replaces the cell text rather than adding to it.
                        if (rowCount > 2)
                        {                            
                            // We need to put the QB value in the exact amount/imputed amount line
                            if (data.TaxItemLine == MigrationConstants.TAX_TARGETS_TAX_ITEM_ON_SALES || data.TaxItemLine == MigrationConstants.TAX_TARGETS_TAX2_ITEM_ON_SALES)
                            {
                                control = currentPaneTableLayout.GetControlFromPosition(1, rowCount - 1);
                            }
                            else
                            {
                                control = currentPaneTableLayout.GetControlFromPosition(1, rowCount);
                            }
                            control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, data.Amount);
                        }
                        else
                        {
                            // With 2 or fewer lines there are no separate tax rows, so the balance
                            // is summed here: tax-on-sales amounts add and all others subtract.
                            // For example, 150 − 40 gives 110.
                            if (data.TaxItemLine  == MigrationConstants.TAX_TARGETS_TAX_ITEM_ON_SALES || data.TaxItemLine  == MigrationConstants.TAX_TARGETS_TAX2_ITEM_ON_SALES)
                            {
                                balance += data.Amount;
                            }
                            else
                            {
                                balance -= data.Amount;
                            }

                            // The running balance goes into the last display row, which is row 3
                            // when there are 2 lines.
                            control = currentPaneTableLayout.GetControlFromPosition(1, 2 + rowCount - 1);
                            control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, balance);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills column 2 of each display row with column 1 minus column 0, reading both values
        /// back from the cell text, then recomputes the balance row when the layout has more than 2
        /// lines.
        /// </summary>
        private void DisplayBalanceAndDifferences()
        {
            for (int pane = 0; pane < NumPeriodsToDisplay; pane++)
            {
                TableLayoutPanel currentPaneTableLayout = GetCurrentTableLayout(pane);
                Control control1 = currentPaneTableLayout.GetControlFromPosition(0, 0);
                // SetPeriodLabels blanks the headers from the first missing period onward, so the
                // first empty header ends the work for this pane and every later one.
                if (control1.Text == string.Empty)
                {
                    return;
                }
                
                double paperReturnVal, qbVal;
                int rowCount = SalesTaxLines.ReviewDisplayLinesEntries.Count;
                
                for (int count = 0; count < rowCount; count++)
                {
                    Control control = currentPaneTableLayout.GetControlFromPosition(0, 2 + count);
                    // Formatted cell text is parsed back. Text that doesn't parse, including an
                    // empty cell, counts as 0.
                    double.TryParse(control.Text, out paperReturnVal);
                    
                    control = currentPaneTableLayout.GetControlFromPosition(1, 2 + count);
                    double.TryParse(control.Text, out qbVal);
                    
                    control = currentPaneTableLayout.GetControlFromPosition(2, 2 + count);
                    // The difference is the QB column minus the paper column. For example, 1025
                    // and 1000 give 25.
                    control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, qbVal - paperReturnVal);
                }

                // Display last 2 lines- difference and then balances for all 3 columns.
                if (rowCount > 2)
                {
                    // The balance line is rowCount + 1, the last display row. DisplayBalances
                    // overwrites it in all three columns with the row two above minus the row one
                    // above, so with 4 lines row 5 = row 3 − row 4. Because column 2 is recomputed
                    // the same way, its balance equals the column 1 balance minus the column 0
                    // balance.
                    DisplayBalances(currentPaneTableLayout, rowCount + 1);
                }
            }
        }

        /// <summary>
        /// For each of the three columns, sets row balanceLine to row balanceLine − 2 minus row
        /// balanceLine − 1, reading both from the cell text. The variable names don't describe the
        /// rows read here; they are simply the upper and lower rows. Example: column 0 with 150 in
        /// row 3 and 40 in row 4 gives 110 in row 5.
        /// </summary>
        private void DisplayBalances(TableLayoutPanel tableLayoutPanel, int balanceLine)
        {
            double paperReturnVal, qbVal;

            Control control = tableLayoutPanel.GetControlFromPosition(0, balanceLine - 2);
            double.TryParse(control.Text, out paperReturnVal);
            control = tableLayoutPanel.GetControlFromPosition(0, balanceLine - 1);
            double.TryParse(control.Text, out qbVal);
            control = tableLayoutPanel.GetControlFromPosition(0, balanceLine);
            control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, paperReturnVal - qbVal);

            control = tableLayoutPanel.GetControlFromPosition(1, balanceLine - 2);
            double.TryParse(control.Text, out paperReturnVal);
            control = tableLayoutPanel.GetControlFromPosition(1, balanceLine - 1);
            double.TryParse(control.Text, out qbVal);
            control = tableLayoutPanel.GetControlFromPosition(1, balanceLine);
            control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, paperReturnVal - qbVal);

            control = tableLayoutPanel.GetControlFromPosition(2, balanceLine - 2);
            double.TryParse(control.Text, out paperReturnVal);
            control = tableLayoutPanel.GetControlFromPosition(2, balanceLine - 1);
            double.TryParse(control.Text, out qbVal);
            control = tableLayoutPanel.GetControlFromPosition(2, balanceLine);
            control.Text = string.Format(CultureInfo.CurrentCulture, ReconcileWizardUIResource.AMOUNT_FORMAT, paperReturnVal - qbVal);
        }

        /// <summary>
        /// Builds an XML snapshot of the grid as currently shown, reading only the three visible
        /// panes from their labels rather than from the loaded lists. It writes the snapshot to
        /// ReconcileReview.xml in the install folder and passes its file URL to the print command.
        /// The stylesheet instruction points the document at PrintAllReviewPeriods.xsl in the same
        /// folder.
        /// </summary>
        public void HandlePrintClick()
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // The declaration is appended first so that it comes before the stylesheet instruction
            // and the root element.
            System.Xml.XmlNode docNode = xmlDoc.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
            xmlDoc.AppendChild(docNode);
            string hrefText = "type='text/xsl' href='" + ReconcileWizardController.GetDefaultInstallFolder() + "PrintAllReviewPeriods.xsl'";
            System.Xml.XmlProcessingInstruction xslt = xmlDoc.CreateProcessingInstruction("xml-stylesheet", hrefText);
            xmlDoc.AppendChild(xslt);
            System.Xml.XmlElement elemReconcileData = xmlDoc.CreateElement(string.Empty, "ReconcileData", string.Empty);
            xmlDoc.AppendChild(elemReconcileData);
            // Two TBL elements with two Period slots each give four slots for the three panes. The
            // first TBL holds panes 0 and 1; the second holds pane 2 and one empty Period element.
            for (int panel = 0; panel < 2; panel++)
            {
                System.Xml.XmlElement elemTbl = xmlDoc.CreateElement(string.Empty, "TBL", string.Empty);
                elemReconcileData.AppendChild(elemTbl);

                System.Xml.XmlElement elemDateRange = xmlDoc.CreateElement(string.Empty, "Range", string.Empty);
                // Each TBL repeats the overall date range header.
                System.Xml.XmlText elemDateRangeText = xmlDoc.CreateTextNode(m_DateRangeLabel.Text);
                elemDateRange.AppendChild(elemDateRangeText);
                elemTbl.AppendChild(elemDateRange);
                // When SalesTaxLines is null, each TBL gets only its Range, with no rows.
                for (int labelCount = 0; SalesTaxLines != null && labelCount < SalesTaxLines.ReviewDisplayLinesEntries.Count; labelCount++)
                {
                    System.Xml.XmlElement elemRow = xmlDoc.CreateElement(string.Empty, "Row", string.Empty);
                    elemTbl.AppendChild(elemRow);

                    System.Xml.XmlElement elemTaxDescription = xmlDoc.CreateElement(string.Empty, "TaxDescription", string.Empty);
                    Control control = taxDescriptionTableLayoutPanel.GetControlFromPosition(0, 2 + labelCount);
                    System.Xml.XmlText elemTaxDescriptionText = xmlDoc.CreateTextNode(control.Text);
                    elemTaxDescription.AppendChild(elemTaxDescriptionText);
                    elemRow.AppendChild(elemTaxDescription);

                    System.Xml.XmlElement elemLine = xmlDoc.CreateElement(string.Empty, "Line", string.Empty);
                    control = lineTableLayoutPanel3.GetControlFromPosition(0, 2 + labelCount);
                    System.Xml.XmlText elemLineText = xmlDoc.CreateTextNode(control.Text);
                    elemLine.AppendChild(elemLineText);
                    elemRow.AppendChild(elemLine);
                    
                    // i runs 0–1 for the first TBL and 2–3 for the second, one pane index per
                    // slot.
                    for (int i = ((panel * 2)); i < (2 * (1 + panel)); i++)
                    {
                        System.Xml.XmlElement elemPeriod = xmlDoc.CreateElement(string.Empty, "Period", string.Empty);
                        elemRow.AppendChild(elemPeriod);

                        Control control1 = null;
                        Control control2 = null;
                        Control control3 = null;
                        Control control4 = null;
                        // Index 3 has no pane, so its Period element is appended but left empty.
                        if (i > 2)
                        {
                            continue;
                        }
                        else
                        {
                            switch (i)
                            {
                                case 0:
                                    {
                                        control1 = m_Daterange1Label;
                                        control2 = dateRange1_TableLayoutPanel.GetControlFromPosition(0, 2 + labelCount);
                                        control3 = dateRange1_TableLayoutPanel.GetControlFromPosition(1, 2 + labelCount);
                                        control4 = dateRange1_TableLayoutPanel.GetControlFromPosition(2, 2 + labelCount);
                                        break;
                                    }
                                case 1:
                                    {
                                        control1 = m_Daterange2Label;
                                        control2 = dateRange2_TableLayoutPanel.GetControlFromPosition(0, 2 + labelCount);
                                        control3 = dateRange2_TableLayoutPanel.GetControlFromPosition(1, 2 + labelCount);
                                        control4 = dateRange2_TableLayoutPanel.GetControlFromPosition(2, 2 + labelCount);
                                        break;
                                    }
                                case 2:
                                    {
                                        control1 = m_DateRange3Label;
                                        control2 = dateRange3_TableLayoutPanel.GetControlFromPosition(0, 2 + labelCount);
                                        control3 = dateRange3_TableLayoutPanel.GetControlFromPosition(1, 2 + labelCount);
                                        control4 = dateRange3_TableLayoutPanel.GetControlFromPosition(2, 2 + labelCount);
                                        break;
                                    }
                            }
                        }
                        if (i < 3)
                        {
                            System.Xml.XmlElement elemDuration = xmlDoc.CreateElement(string.Empty, "Duration", string.Empty);
                            // Duration is the pane's header text, and the three values that follow
                            // are the row's column texts as displayed, so a blank pane prints
                            // blank values.
                            System.Xml.XmlText elemDurationText = xmlDoc.CreateTextNode(control1.Text);
                            elemDuration.AppendChild(elemDurationText);
                            elemPeriod.AppendChild(elemDuration);


                            System.Xml.XmlElement elemYourNumber = xmlDoc.CreateElement(string.Empty, "YourNumber", string.Empty);
                            System.Xml.XmlText elemYourNumberText = xmlDoc.CreateTextNode(control2.Text);
                            elemYourNumber.AppendChild(elemYourNumberText);
                            elemPeriod.AppendChild(elemYourNumber);

                            System.Xml.XmlElement elemQBNumber = xmlDoc.CreateElement(string.Empty, "QBNumber", string.Empty);
                            System.Xml.XmlText elemQBNumberText = xmlDoc.CreateTextNode(control3.Text);
                            elemQBNumber.AppendChild(elemQBNumberText);
                            elemPeriod.AppendChild(elemQBNumber);

                            System.Xml.XmlElement elemDifference = xmlDoc.CreateElement(string.Empty, "Difference", string.Empty);
                            System.Xml.XmlText elemDifferenceText = xmlDoc.CreateTextNode(control4.Text);
                            elemDifference.AppendChild(elemDifferenceText);
                            elemPeriod.AppendChild(elemDifference);
                        }
                    }
                }
            }

            string fileName = ReconcileWizardController.GetDefaultInstallFolder() + "ReconcileReview.xml";
            // A fixed file name is used, so each print replaces the file written by the previous
            // one.
            System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter(fileName, Encoding.UTF8);
            xmlDoc.WriteTo(textWriter);
            textWriter.Close();

            // The path is prefixed to form the file URL that the print command receives.
            string fileFullPath = "file:///" + fileName;
            QBDataRetrieverProxy.ExecuteCommand(ReconcileWizardDataSourceTypes.ReconcileData, ReconcileWizardDataSourceTypes.Print, fileFullPath);
        }



        /// <summary>
        /// Writes the overall range header and the three pane headers for consecutive periods
        /// starting at dateRangeStart. Panes with no period get a blank header and blank data
        /// cells. With no period entries, it returns without changing any label.
        /// </summary>
        private void SetPeriodLabels(int dateRangeStart)
        {
            if (ReconcileIdentifyControl.PeriodEntries == null || ReconcileIdentifyControl.PeriodEntries.Count == 0)
            {
                return;
            }

            // Setup overall date range
            int lastDateRangeIndex = ReconcileIdentifyControl.PeriodEntries.Count - 1;
            DateTime overallStartDate = ReconcileIdentifyControl.PeriodEntries[0].StartDate;
            // The overall range runs from the first period's start to the last period's end, each
            // shown as a month and a two-digit year.
            string overallDateRange = overallStartDate.ToString("MMM yy") + " - " + ReconcileIdentifyControl.PeriodEntries[lastDateRangeIndex].EndDate.ToString("MMM yy");
            m_DateRangeLabel.Text = ReconcileIdentifyResource.DATERANGE + overallDateRange;

            // Setup 3 panel tables' date-range
            for (int i = 0; i < NumPeriodsToDisplay; i++)
            {
                TableLayoutPanel currentTableLayoutPanel = null;
                switch (i)
                {
                    case 0:
                        currentTableLayoutPanel = dateRange1_TableLayoutPanel;
                        break;
                    case 1:
                        currentTableLayoutPanel = dateRange2_TableLayoutPanel;
                        break;
                    case 2:
                        currentTableLayoutPanel = dateRange3_TableLayoutPanel;
                        break;
                }

                // Cell (0,0) of each pane holds its header label, which spans all three columns in
                // the designer.
                Control control = currentTableLayoutPanel.GetControlFromPosition(0, 0);
                if (control is Label)
                {
                    Label dateRangeLabel = control as Label;
                    // dateRangeStart is a local copy that advances only when a pane gets a period,
                    // so panes take consecutive periods, and once it passes the end every later
                    // pane is blanked. Example: with 7 periods and a start of 6, pane 0 shows the
                    // seventh period and panes 1 and 2 are cleared.
                    if (dateRangeStart < ReconcileIdentifyControl.PeriodEntries.Count && ReconcileIdentifyControl.PeriodEntries[dateRangeStart] != null)
                    {
                        string dateRange = string.Empty;
                        // The format must match the labels built in LoadUserEnteredData and
                        // LoadFenriVexNumbers; changing one without the others stops records from
                        // matching panes.
                        dateRange += ReconcileIdentifyControl.PeriodEntries[dateRangeStart].StartDate.ToString("MMM");
                        dateRange += " - ";
                        dateRange += ReconcileIdentifyControl.PeriodEntries[dateRangeStart].EndDate.ToString("MMM yy");
                        dateRangeLabel.Text = dateRange;
                        dateRangeStart++;
                    }
                    else
                    {
                        dateRangeLabel.Text = string.Empty;
                        ClearInvalidPeriodEntries(currentTableLayoutPanel);
                    }
                }
            }
        }

        /// <summary>
        /// Blanks every column of the pane in the rows the current layout uses, rows 2 through 1 +
        /// Count, and keeps the header and column-title rows. It does nothing while SalesTaxLines
        /// or its entries are null.
        /// </summary>
        private void ClearInvalidPeriodEntries(TableLayoutPanel currentDateRangePanel)
        {
            if (SalesTaxLines != null && SalesTaxLines.ReviewDisplayLinesEntries != null)
            {
                for (int columnID = 0; columnID < currentDateRangePanel.ColumnCount; columnID++)
                {
                    for (int linesID = 0; linesID < SalesTaxLines.ReviewDisplayLinesEntries.Count; linesID++)
                    {
                        Control control = currentDateRangePanel.GetControlFromPosition(columnID, linesID + 2);
                        // Positions with no control are skipped.
                        if (control != null)
                        {
                            control.Text = string.Empty;
                        }
                    }
                }
            }
        }


        #region Methods - UI Formatting

        /// <summary>
        /// Rows 2 and 4 get the difference-row colour, the same band the pane tables use, so the
        /// rows line up visually across the grid.
        /// </summary>
        private void taxDescriptionTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2 || e.Row == 4)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Row 0 (the column headers) and row 2 (the navigation bar) get the headline colour.
        /// </summary>
        private void mainTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0 || e.Row == 2)
            {
                e.Graphics.FillRectangle(m_HeadlineBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Row 1, the column titles, is light gray, and rows 2 and 4 are banded. Cells in column 2,
        /// rows 2–5, are then painted with the difference-column colour over any band, because that
        /// fill runs last. A brush is created and disposed for each such cell.
        /// </summary>
        private void daterange3_TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2 || e.Row == 4)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
            else if (e.Row == 1)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            }
            if ((e.Column == 2 && e.Row == 2) || (e.Column == 2 && e.Row == 3) || (e.Column == 2 && e.Row == 4) || (e.Column == 2 && e.Row == 5))
            {
                SolidBrush differenceColumnBrush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileReviewResource.COLOR_DIFFERENCE_COLUMN));
                e.Graphics.FillRectangle(differenceColumnBrush, e.CellBounds);
                differenceColumnBrush.Dispose();
            }
        }

        /// <summary>
        /// Uses the same painting rules as the other two pane handlers: gray titles, banded rows 2
        /// and 4, and a tinted difference column over rows 2–5.
        /// </summary>
        private void dateRange2_TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2 || e.Row == 4)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
            else if (e.Row == 1)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            }

            if ((e.Column == 2 && e.Row == 2) || (e.Column == 2 && e.Row == 3) || (e.Column == 2 && e.Row == 4) || (e.Column == 2 && e.Row == 5))
            {
                SolidBrush differenceColumnBrush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileReviewResource.COLOR_DIFFERENCE_COLUMN));
                e.Graphics.FillRectangle(differenceColumnBrush, e.CellBounds);
                differenceColumnBrush.Dispose();
            }
        }

        /// <summary>
        /// Uses the same painting rules as the other two pane handlers: gray titles, banded rows 2
        /// and 4, and a tinted difference column over rows 2–5.
        /// </summary>
        private void dateRange1_TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2 || e.Row == 4)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
            else if (e.Row == 1)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            }

            if ((e.Column == 2 && e.Row == 2) || (e.Column == 2 && e.Row == 3) || (e.Column == 2 && e.Row == 4) || (e.Column == 2 && e.Row == 5))
            {
                SolidBrush differenceColumnBrush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileReviewResource.COLOR_DIFFERENCE_COLUMN));
                e.Graphics.FillRectangle(differenceColumnBrush, e.CellBounds);
                differenceColumnBrush.Dispose();
            }
        }

        /// <summary>
        /// Only row 0 of the overall range strip gets the headline colour.
        /// </summary>
        private void dateRange_TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(m_HeadlineBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Uses the same row bands as the description column, rows 2 and 4.
        /// </summary>
        private void lineTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2 || e.Row == 4)
            {
                e.Graphics.FillRectangle(m_ColorDifferenceRowBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Draws a 1-pixel black line at a fixed y of 158 on the main panel, from x 0 to the
        /// panel's Right value. Layout changes that move rows won't move this line. The pen is
        /// created and disposed on each paint.
        /// </summary>
        private void mainTableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            Pen myPen = new Pen(Color.Black, 1.0F);
            // Draw a line after the right most horizontal bar
            e.Graphics.DrawLine(myPen, new Point(0, 158), new Point(mainTableLayoutPanel.Right, 158));
            myPen.Dispose();

            base.OnPaint(e);
        }

        /// <summary>
        /// The navigation strip's only row gets the headline colour, matching the main panel's row
        /// 2.
        /// </summary>
        private void nextPrevTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(m_HeadlineBrush, e.CellBounds);
            }
        }

        /// <summary>
        /// Moves forward one page of three only while a period exists past the current page. With 7
        /// periods the start goes 0 → 3 → 6 and stops; with 6 periods it stops at 3. The panes are
        /// redisplayed from the lists already loaded, without reading data again.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (SalesTaxLines != null && CurrentPeriodStartingRange < ReconcileIdentifyControl.PeriodEntries.Count - NumPeriodsToDisplay)
            {
                CurrentPeriodStartingRange += NumPeriodsToDisplay;
                SetPeriodLabels(CurrentPeriodStartingRange);
                DisplayUserEnteredData();
                DisplayFenriVexNumbers();
                DisplayBalanceAndDifferences();
            }
        }

        /// <summary>
        /// Moves back a page only when a full page lies before it, so the start never drops below
        /// 0.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            if (SalesTaxLines != null && CurrentPeriodStartingRange >= NumPeriodsToDisplay)
            {
                CurrentPeriodStartingRange -= NumPeriodsToDisplay;
                SetPeriodLabels(CurrentPeriodStartingRange);
                DisplayUserEnteredData();
                DisplayFenriVexNumbers();
                DisplayBalanceAndDifferences();
            }
        }

        /// <summary>
        /// Draws a gray line in the panel's own coordinates at y = Top + 28. Both x ends are also
        /// derived from Top, so the line shifts whenever the panel's Top changes.
        /// </summary>
        private void dateRange3_TableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(m_DisplayPen,
                new Point(dateRange3_TableLayoutPanel.Top - 22, dateRange3_TableLayoutPanel.Top + 28),
                new Point(dateRange3_TableLayoutPanel.Top + 200, dateRange3_TableLayoutPanel.Top + 28));
        }

        /// <summary>
        /// Uses the same coordinates as the third pane's line, derived from this panel's Top.
        /// </summary>
        private void dateRange2_TableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(m_DisplayPen,
                new Point(dateRange2_TableLayoutPanel.Top - 22, dateRange2_TableLayoutPanel.Top + 28),
                new Point(dateRange2_TableLayoutPanel.Top + 200, dateRange2_TableLayoutPanel.Top + 28));
        }

        /// <summary>
        /// The first pane's line uses Left for its x ends, running from Left − 50 to Left − 300,
        /// and Top + 28 for its height.
        /// </summary>
        private void dateRange1_TableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(m_DisplayPen,
                new Point(dateRange1_TableLayoutPanel.Left - 50, dateRange1_TableLayoutPanel.Top + 28),
                new Point(dateRange1_TableLayoutPanel.Left - 300, dateRange1_TableLayoutPanel.Top + 28));
        }
        #endregion

        #region Dispose template methods

        /// <summary>
        /// Follows the designer dispose pattern: the components container is released only on
        /// explicit disposal, then the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Customized Properties
        /// <summary>
        /// Fixed at 3 to match the three pane panels and the three cases in GetCurrentTableLayout
        /// and SetPeriodLabels. Paging steps by this value.
        /// </summary>
        public int NumPeriodsToDisplay
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Index in PeriodEntries of the period shown in the first pane. The paging handlers change
        /// it only in steps of NumPeriodsToDisplay.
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

        /// <summary>
        /// Static, so the tax line layout loaded by one instance is shared by all of them. It stays
        /// null until LoadData succeeds, and the paging and print handlers check for null.
        /// </summary>
        public static SalesTaxLinesInfo SalesTaxLines
        {
            get
            {
                return s_SalesTaxLinesInfo;
            }
            set
            {
                s_SalesTaxLinesInfo = value;
            }
        }
        #endregion

        /// <summary>
        /// The brushes are built once per instance from hex colour resources and reused on every
        /// cell paint.
        /// </summary>
        SolidBrush m_ColorDifferenceRowBrush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileIdentifyResource.COLOR_DIFFERENCE_ROW));
        SolidBrush m_HeadlineBrush = new SolidBrush(DrawingUtil.GetColorFromHex(ReconcileReviewResource.COLOR_HEADLINE));
        /// <summary>
        /// A gray pen used by the three pane Paint handlers.
        /// </summary>
        Pen m_DisplayPen = new Pen(new SolidBrush(Color.Gray), 1.0F);
        /// <summary>
        /// Backs CurrentPeriodStartingRange and starts at 0, so the first page shows the first
        /// periods.
        /// </summary>
        int m_CurrentPeriodStartingRange;
        static SalesTaxLinesInfo s_SalesTaxLinesInfo = null;
        /// <summary>
        /// Internal static, so these lists are shared by all instances and visible elsewhere in the
        /// assembly. The load methods clear and refill them, and the display methods match their
        /// entries to panes by period label.
        /// </summary>
        internal static List<FenriVexNumbers> m_FenriVexNumbers = new List<FenriVexNumbers>();
        internal static List<YourNumbers> m_YourNumbers = new List<YourNumbers>();
    }
}
