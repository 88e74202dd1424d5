/*
 * Builds the wizard's closing screen after a tax reconciliation: it reads saved wizard state as
 * XML, shows the agency's owing figure, and lays out the next-step prompts. The constructor first
 * reads the agency-selection step's state to get the selected agency index and the other agency's
 * amount and inactive flag. It then reads the confirm step's state for the agency, amount, date,
 * and the file-sales-tax and send-letter choices. Those two choices are added into a flow number
 * that picks which labels and buttons the next-steps panel shows, and where. The buttons and the
 * link pass navigation and help requests back to the wizard controller.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;


namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public partial class ReconcileSuccess : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Stays -1 when the selection step saved no state or no TaxAgencySelected tag; a tag that
        /// does not parse as an integer sets it to 0 instead, because TryParse writes 0 on failure.
        /// </summary>
        private int m_SelectedTaxAgencyIndex = -1;                  //default value
        /// <summary>
        /// Left empty when the tag is missing, which CanRepeatforOtherAgency treats the same as a
        /// zero amount.
        /// </summary>
        private string m_OtherTaxAgencyAmount = string.Empty;       // tax owing on reconcile for other agency
        /// <summary>
        /// Only the exact text "1" blocks the repeat prompt; any other value, including empty, lets
        /// it through.
        /// </summary>
        private string m_OtherTaxAgencyInactive = string.Empty;         
        #endregion

        #region Constructors

        // This is required for Visual Studio
        public ReconcileSuccess()
        {
            InitializeComponent();
            this.m_ScreenInfo_Label.Text = ReconcileSuccessResource.HEADER_LINE;
            this.yourNextStepsLabel.Text = ReconcileSuccessResource.YOUR_NEXTSTEPS;

            // function call to find the tax agency selected during reconciliation. Needs to be called first
            // after the screen loads
            GetTaxAgencyIndexAndAmounts();
            
            // Function call to get the details of the tax agency
            GetTaxAgencyDetails();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the confirm step's saved XML and, only when all six tags are present, fills the
        /// owing display and takes the agency name, amount and the two choice flags from their
        /// first elements; otherwise the defaults pass straight to SetPanelbasedOnFlow.
        /// </summary>
        private void GetTaxAgencyDetails()
        {
            //flow switch is used to determine the action that will take place in the next step
            int flow_switch = 0;

            string agencyName = null;
            string taxAmount = null;
            // Defaults to true, so when the state is missing or incomplete the panel takes the
            // send-an-explanation layout, with a null name and amount.
            bool isSendLetter = true;

            // Get the xml state from the controller
            string taxAgencyRun = ReconcileWizardController.GetState((int)ReconcileWizardStepIds.ReconcileConfirm, -2);
            // Check if the state returned is not empty
            if (!string.IsNullOrEmpty(taxAgencyRun))
            {
                // Load it in the XMl Document
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // LoadXml throws XmlException on malformed text, and nothing here catches it, so a
                // malformed state string propagates out of the constructor.
                doc.LoadXml(taxAgencyRun);

                // Initialize the variables to store the state variables
                XmlNodeList AgencyId = doc.GetElementsByTagName("AgencyID");
                // Tags are matched at any depth in the document, and only the first match of each
                // is read below.
                XmlNodeList Agency = doc.GetElementsByTagName("Agency");
                XmlNodeList Amount = doc.GetElementsByTagName("Amount");
                XmlNodeList Date = doc.GetElementsByTagName("Date");
                XmlNodeList FileSalesTax = doc.GetElementsByTagName("FileSalesTax");
                XmlNodeList SendLetter = doc.GetElementsByTagName("SendLetter");

                // All six tags must exist; if any is missing nothing is read, the owing display
                // stays blank and the saved selection is not cleared.
                if (AgencyId.Count != 0 && Agency.Count != 0 && Amount.Count != 0 && Date.Count != 0
                    && FileSalesTax.Count != 0 && SendLetter.Count != 0)
                {
                    string agencyId = AgencyId[0].InnerText;
                    agencyName = Agency[0].InnerText;
                    taxAmount = Amount[0].InnerText;
                    string fileDate = Date[0].InnerText;
                    // Both flags are parsed as base-10 integers; text that is not a number throws
                    // FormatException here.
                    int isSalesTaxFileCheck = System.Convert.ToInt32(FileSalesTax[0].InnerText, 10);
                    int isSalesTaxSendLetterCheck = System.Convert.ToInt32(SendLetter[0].InnerText, 10);

                    // With 0/1 flags, 1+1 = 2 shows both steps; 1+0 and 0+1 both give 1, and
                    // isSendLetter tells them apart; 0+0 gives 0, which with isSendLetter false
                    // falls to the file-sales-tax layout.
                    flow_switch = isSalesTaxFileCheck + isSalesTaxSendLetterCheck;
                    isSendLetter = (isSalesTaxSendLetterCheck == 0) ? false : true;

                    // The display's amount label gets the AMOUNT resource text, not taxAmount; the
                    // parsed amount is used only in the next-steps wording.
                    this.taxOwingDisplayControl1.SetStrings(agencyId, agencyName,
                        ReconcileSuccessResource.AMOUNT , fileDate);

                    // make it blank after the value is obtained,so other tax agencies cannot access it.
                    ReconcileWizardController.SetData(2,
                        m_SelectedTaxAgencyIndex, "");
                }
            }
            // Runs even when no state was found, so the panel is always laid out from whatever
            // flow and flags were reached.
            SetPanelbasedOnFlow(flow_switch, isSendLetter, agencyName, taxAmount);
        }

        #region RepeateForAnotherAgency

       
        /// <summary>
        /// Offers the repeat-for-another-agency prompt unless the other agency's amount is empty,
        /// exactly equals the zero-amount display string, or the agency is flagged inactive with
        /// "1". The check is a text comparison, so an amount formatted differently from
        /// ZEROAMT_DISPLAY counts as nonzero.
        /// </summary>
        public bool CanRepeatforOtherAgency()
        {
            
            if (m_OtherTaxAgencyAmount == string.Empty ||
                m_OtherTaxAgencyAmount == ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY ||
                m_OtherTaxAgencyInactive == "1")
            {
                return false;
            }
            return true;
        }
        #endregion
 
        /// <summary>
        /// Must run before GetTaxAgencyDetails, because it sets the index passed to SetData there
        /// and the amount and inactive flag that CanRepeatforOtherAgency reads during layout. Each
        /// tag is optional, and a missing one leaves its field at the default.
        /// </summary>
        private void GetTaxAgencyIndexAndAmounts()
        {
            string reconcileTaxAgencyStep = ReconcileWizardController.GetState(
                (int)ReconcileWizardEnums.WizardPages.ReconcileTaxAgencySelection,
                -100);

            if (!string.IsNullOrEmpty(reconcileTaxAgencyStep))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(reconcileTaxAgencyStep);

                XmlNodeList taxAgencySelected = doc.GetElementsByTagName("TaxAgencySelected");
                if (taxAgencySelected.Count > 0)
                {
                    Int32.TryParse(taxAgencySelected[0].InnerText, out this.m_SelectedTaxAgencyIndex);
                }

                XmlNodeList taxAgencyOtherAmount = doc.GetElementsByTagName("TaxAgencyOtherAmount");
                if (taxAgencyOtherAmount.Count > 0)
                {
                    this.m_OtherTaxAgencyAmount = taxAgencyOtherAmount[0].InnerText;
                }

                XmlNodeList taxAgencyOtherInActive = doc.GetElementsByTagName("TaxAgencyOtherInActive");
                if (taxAgencyOtherInActive.Count > 0)
                {
                    this.m_OtherTaxAgencyInactive = taxAgencyOtherInActive[0].InnerText;
                }
            }
        }

        /// <summary>
        /// Returns true for zero and for any text that does not parse (null, empty or non-numeric),
        /// because the amount then stays 0; parsing uses the current culture. Example: "-12.50"
        /// gives false, "abc" gives true.
        /// </summary>
        private bool isAmountPositive(string pszAmount)
        {
            double amount = 0;
            double.TryParse(pszAmount, out amount);
            return (amount >= 0) ? true : false;
        }

        // Function to design the next steps panel based on the initial selection
        private void SetPanelbasedOnFlow(int flow,bool isSendLetter, string agencyName,string taxAmount)
        {
            // Flow values other than 0, 1 and 2 hit the default case and leave every next-step
            // control as InitializeComponent left it.
            switch (flow)
            {
                case 0: 
                case 1:
                    // In cases 0 and 1 the send-letter flag alone picks the layout: true shows the
                    // explanation and Pay Bills row, false shows the file-sales-tax row.
                    if (isSendLetter)
                    {
                        this.m_SendAnExplanationLabel.Visible = true;
                        m_SendAnExplanationLabel.Location = new System.Drawing.Point(5, 35);
                        // need to show send an explanation here
                        if (isAmountPositive(taxAmount))
                        {
                            // A non-negative amount replaces %1 as the raw saved text, with no
                            // reformatting.
                            m_SendAnExplanationLabel.Text = ReconcileSuccessResource.SEND_AN_EXPLANATION.Replace("%1", taxAmount);
                        }
                        else
                        {
                            // A negative amount is parsed again, negated and formatted with
                            // AMOUNT_FORMAT before it replaces %1 in the negative wording; for
                            // example "-125.5" becomes 125.5 in that format.
                            double amount = 0;
                            double.TryParse(taxAmount, out amount);

                            //negative Tax - Make it normal before display.
                            string modifiedTaxAmount = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -amount);
                            m_SendAnExplanationLabel.Text = ReconcileSuccessResource.SEND_AN_EXPLANATION_NEGATIVE.Replace("%1", modifiedTaxAmount);
                        }
                        this.m_PayBillsButton.Visible = true;
                        // The button sits 5 px right of the label, so the label text must be set
                        // before this line: with AutoSize on, Width reflects the new text only
                        // after it is assigned.
                        this.m_PayBillsButton.Location = new System.Drawing.Point(m_SendAnExplanationLabel.Width + 5, 35);
                        this.m_PayBillsButton.Text = ReconcileSuccessResource.PAY_BILLS;
                        // Hidden first so the prompt appears only when CanRepeatforOtherAgency
                        // allows it.
                        m_RepeateForAnotherAgency_Label.Visible = false;

                        if (CanRepeatforOtherAgency())
                        {
                            m_RepeateForAnotherAgency_Label.Visible = true;
                            m_RepeateForAnotherAgency_Label.Location = new System.Drawing.Point(5, 65);
                            m_RepeateForAnotherAgency_Label.Text = ReconcileSuccessResource.REPEAT_FOR_ANOTHER_AGENCY_2;
                        }

                        this.m_ExplainLlinkLabel.Visible = true;
                        m_ExplainLlinkLabel.Location = new System.Drawing.Point(5, 95);
                        this.m_ExplainLlinkLabel.Text = ReconcileSuccessResource.EXPLAIN;
                        // The file-sales-tax row belongs to the other layout, so it is hidden
                        // here.
                        this.m_FileYourSalesTaxLabel.Visible = false;
                        this.m_FileSaleTaxButton.Visible = false;
                    }
                    else // this is where fileSales Tax dialog come
                    {
                        this.m_FileYourSalesTaxLabel.Visible = true;
                        this.m_FileSaleTaxButton.Visible = true;
                        m_FileYourSalesTaxLabel.Location = new System.Drawing.Point(5, 35);
                        this.m_FileYourSalesTaxLabel.Text = ReconcileSuccessResource.FILE_YOUR_SALES_TAX_1;
                        // Placed after the label text is assigned so that Width already matches
                        // it, as in the send-letter branch.
                        this.m_FileSaleTaxButton.Location = new System.Drawing.Point(m_FileYourSalesTaxLabel.Width + 5, 35);
                        this.m_FileSaleTaxButton.Text = ReconcileSuccessResource.FILE_SALES_TAX;

                        m_RepeateForAnotherAgency_Label.Visible = false;
                        if (CanRepeatforOtherAgency())
                        {

                            m_RepeateForAnotherAgency_Label.Visible = true;
                            m_RepeateForAnotherAgency_Label.Location = new System.Drawing.Point(5, 65);
                            m_RepeateForAnotherAgency_Label.Text = ReconcileSuccessResource.REPEAT_FOR_ANOTHER_AGENCY_2;
                        }

                        this.m_ExplainLlinkLabel.Visible = true;
                        m_ExplainLlinkLabel.Location = new System.Drawing.Point(5, 95);
                        this.m_ExplainLlinkLabel.Text = ReconcileSuccessResource.EXPLAIN;

                        // adding this to ensure that it doesnt appear when showing file sales tax dialog
                        this.m_SendAnExplanationLabel.Visible=false;
                        this.m_PayBillsButton.Visible = false;
                    }
                    break;

                // Both choices were made: the explanation and Pay Bills row at y 35, the
                // file-sales-tax row at 60, the repeat prompt at 85 and the help link at 110, each
                // lower than in the single-choice layouts. The repeat prompt uses the _3 text
                // instead of _2.
                case 2:
                    
                    this.m_SendAnExplanationLabel.Visible = true;
                    m_SendAnExplanationLabel.Location = new System.Drawing.Point(5, 35);
                    if (isAmountPositive(taxAmount))
                    {
                        m_SendAnExplanationLabel.Text = ReconcileSuccessResource.SEND_AN_EXPLANATION.Replace("%1", taxAmount);
                    }
                    else
                    {
                        double amount = 0;
                        double.TryParse(taxAmount, out amount);

                        //negative Tax - Make it normal before display.
                        string modifiedTaxAmount = String.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -amount);
                        m_SendAnExplanationLabel.Text = ReconcileSuccessResource.SEND_AN_EXPLANATION_NEGATIVE.Replace("%1", modifiedTaxAmount);
                    }
                    this.m_PayBillsButton.Visible = true;
                    this.m_PayBillsButton.Location = new System.Drawing.Point(m_SendAnExplanationLabel.Width + 5, 35);
                    this.m_PayBillsButton.Text = ReconcileSuccessResource.PAY_BILLS;

                    this.m_FileYourSalesTaxLabel.Visible = true;
                    m_FileYourSalesTaxLabel.Location = new System.Drawing.Point(5, 60);
                    this.m_FileYourSalesTaxLabel.Text = ReconcileSuccessResource.FILE_YOUR_SALES_TAX_2;
                    this.m_FileSaleTaxButton.Visible = true;
                    this.m_FileSaleTaxButton.Location = new System.Drawing.Point(m_FileYourSalesTaxLabel.Width + 5, 60);
                    this.m_FileSaleTaxButton.Text = ReconcileSuccessResource.FILE_SALES_TAX;

                    m_RepeateForAnotherAgency_Label.Visible = false;
                    if (CanRepeatforOtherAgency())
                    {
                        m_RepeateForAnotherAgency_Label.Visible = true;
                        m_RepeateForAnotherAgency_Label.Location = new System.Drawing.Point(5, 85);
                        m_RepeateForAnotherAgency_Label.Text = ReconcileSuccessResource.REPEAT_FOR_ANOTHER_AGENCY_3;
                    }

                    this.m_ExplainLlinkLabel.Visible = true;
                    m_ExplainLlinkLabel.Location = new System.Drawing.Point(5, 110);
                    this.m_ExplainLlinkLabel.Text = ReconcileSuccessResource.EXPLAIN;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Asks the wizard controller to navigate to the file-sales-tax page, with an empty
        /// argument string.
        /// </summary>
        private void FileSaleTaxButton_Click(object sender, EventArgs e)
        {
            ReconcileWizardController.ExecuteCommand(
                (int)ReconcileWizardEnums.WizardPages.FileSalesTax,
                (int)WizardControlCommands.NavigateTo,
                string.Empty);
        }

        /// <summary>
        /// Same navigation request, aimed at the pay-multiple-bills page.
        /// </summary>
        private void PayBillsButton_Click(object sender, EventArgs e)
        {
            ReconcileWizardController.ExecuteCommand(
                (int)ReconcileWizardEnums.WizardPages.PayMultipleBills,
                (int)WizardControlCommands.NavigateTo,
                string.Empty);
        }

        /// <summary>
        /// Opens the named help topic through the controller.
        /// </summary>
        private void m_ExplainLlinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           ReconcileWizardController.ShowHelp("HAP_ST_RECONCILE_WIZ_NEXT_STEP_INTL", "show");
        }

        #endregion
    }
}
