/*
 * Wizard step panel where the user picks one of up to two tax agencies read from company data,
 * sees what each owes, and chooses how to reconcile the selected one: adjust an income or expense
 * account, adjust on the return, send a letter, or enter previous returns. The constructor fills
 * the account combo boxes and the two agency displays, restores any saved choices, then lays out
 * the two collapsible panels. Restoring reads the loaded account lists and agency strings, so it
 * must come after they are loaded. The radio and combo handlers keep reconcileOptionSelected,
 * currentFlow and RequiredFieldsSet in step and raise WizardStateChanged. On Next, the choices are
 * saved as two XML documents through ReconcileWizardController, and currentFlow is turned into
 * ActiveFlow, which raises ActiveFlowChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.UI.InterOpUtils;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    /// <summary>
    /// Overrides StepId, HandleNextClick and SaveState from TRWStepPanel, and sets the inherited
    /// RequiredFieldsSet and HelpAccessPointId so the wizard knows when Next may proceed and which
    /// help to show.
    /// </summary>
    public class ReconcileTaxAgencySelection : TRWStepPanel
    {
        #region Members

        /// <summary>
        /// Static, so every instance shares these lists, and the internal static properties below
        /// expose them. LoadAccounts clears and refills them, and each ends with the ADD_NEW entry.
        /// </summary>
        private static List<string> s_IncomeAccountsList = new List<string>();
        private static List<string> s_ExpenseAccountsList = new List<string>();
        private static List<string> s_BankAccountsList = new List<string>();

        /// <summary>
        /// Backing field for ActiveFlow; only the private setter writes it, from ManageFlows.
        /// </summary>
        private TaxReconcileWizard.WizardFlows m_ActiveFlow;

        /// <summary>
        /// Command prefix; a link target is appended to it and the result is passed to
        /// ReconcileWizardController.ExecuteCommand.
        /// </summary>
        private const string browserCommand = "qbw:browser?HideURL=y&unique=y&Showtoolbar=n&browserSize=fullClient&modal=y&url=";

        /// <summary>
        /// These two flags record which slide panel is open. ManageSlidePanels flips both before
        /// acting, so after a call they describe the panel now shown.
        /// </summary>
        private bool taxDiscrepancy;
        private bool howToReconcile;

        /// <summary>
        /// Which agency radio was last handled. BuildStateXML and BuildTaxAgencyXML treat "not
        /// agency 1" as agency 2, so with neither set they write agency 2.
        /// </summary>
        private bool isTaxAgency1Selected;
        private bool isTaxAgency2Selected;
        /// <summary>
        /// Set by the agency radio handlers and read by the ActiveFlow setter; nothing in this
        /// class clears it.
        /// </summary>
        private bool isTaxAgencySelectionChanged;

        /// <summary>
        /// Integer value of a ReconcileOptions member; 0 until an option handler or
        /// ResetToSavedState sets it.
        /// </summary>
        private int reconcileOptionSelected;

        /// <summary>
        /// 1 selects the not-sales-tax flow and 2 the previous-returns flow in ManageFlows; any
        /// other value leaves ActiveFlow untouched.
        /// </summary>
        private int currentFlow;

        /// <summary>
        /// Amount text shown for the left and right agency. It is either the raw XML value or
        /// ZEROAMT_DISPLAY when LoadAgencyInfo had no usable amount. It is substituted into option
        /// captions and compared against ZERO_AMOUNT_STRING when restoring.
        /// </summary>
        private string Agency1Amount;
        private string Agency2Amount;

        /// <summary>
        /// Bold copy of the info box font, used to highlight the amount in that text; this control
        /// creates it and disposes it in Dispose.
        /// </summary>
        private Font m_InfoBoldFont;

        #endregion

        #region Constructor

        public ReconcileTaxAgencySelection()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the rich text box and its font only exist
            // after it.
            m_InfoBoldFont = new Font(m_Info_richTextBox.Font, FontStyle.Bold);
            // SetStrings also fills the letter and adjustment captions from
            // TaxReconcileWizard.SelectedTaxAgencyDetails, so those reflect whatever agency was
            // selected before this step was built.
            SetStrings();
            
            // Starting values are the opposite of the panel to show first. The ManageSlidePanels
            // call below flips them, so with no saved state the tax discrepancy panel opens;
            // ResetToSavedState may overwrite them so the how-to panel opens instead.
            this.taxDiscrepancy = false;
            this.howToReconcile = true;

            this.isTaxAgency1Selected = false;
            this.isTaxAgency2Selected = false;

            this.reconcileOptionSelected = 0;

            // Loading comes before restoring: ResetToSavedState sets combo SelectedIndex values,
            // reads the display strings and compares Agency1Amount and Agency2Amount.
            LoadAccounts();
            LoadAgencyInfo();
            ResetToSavedState();

            // ManageSlidePanels already ends by calling ManageTaxAgencySelection; the second call
            // lays the options out again after the panel switch.
            ManageSlidePanels();
            ManageTaxAgencySelection();

            HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_OVERVIEW_INTL";
        }

        #endregion


        #region Overrides

        ///// <summary>
        ///// Sets the controls based on the saved state, if any
        ///// </summary>
        private void ResetToSavedState()
        {
            // Key -100 holds the XML from BuildTaxAgencyXML. An empty result means this step was
            // never saved, so every control keeps its default.
            string stateXML = ReconcileWizardController.GetState(StepId, -100);
            if (string.IsNullOrEmpty(stateXML))
            {
                return;
            }

            XmlDocument sXMLDoc = new XmlDocument();
            sXMLDoc.LoadXml(stateXML);

            // In this first document TaxAgencyID is the agency's real id, the first display
            // string. SaveState used that id as the key for the selections XML. If parsing fails,
            // an error is reported and key 0 is tried.
            XmlNodeList slistRecoSelectedAgency = sXMLDoc.GetElementsByTagName("TaxAgencyID");
            int taxAgencyID = 0;
            if (slistRecoSelectedAgency != null)
            {
                bool result = Int32.TryParse(slistRecoSelectedAgency[0].InnerText, out taxAgencyID);
                if (!result)
                {
                    Operations.Manager.SEVERE_ERROR_MSG("Error getting tax agency id");
                }
            }

            // The second document is the one built by BuildStateXML, where TaxAgencyID is the
            // position, 1 or 2, not the real id.
            string taxReconcileXML = ReconcileWizardController.GetState(StepId, taxAgencyID);
            if (!string.IsNullOrEmpty(taxReconcileXML))
            {
                sXMLDoc = new XmlDocument();
                sXMLDoc.LoadXml(taxReconcileXML);

                //Set Tax Agency Selection

                XmlNodeList listRecoSelectedAgency = sXMLDoc.GetElementsByTagName("TaxAgencyID");
                int taxAgency = 0;
                // A position that does not parse leaves every control at its default.
                bool success = Int32.TryParse(listRecoSelectedAgency[0].InnerText, out taxAgency);
                if (!success)
                {
                    return;
                }

                // Index 4 of GetStrings is the inactive flag, passed as the fifth SetStrings
                // argument in LoadAgencyInfo; "1" marks the agency inactive.
                string isLeftTaxAgencyActive = m_TaxOwingDisplayControlLeft.GetStrings()[4];
                string isRightTaxAgencyActive = m_TaxOwingDisplayControlRight.GetStrings()[4];

                // Because && binds tighter than ||, this reads (position 1 with a non-zero amount
                // and the left agency active) or (position 2 with the right agency at zero or
                // inactive). For example, a saved position 2 whose right agency is now inactive
                // falls back to the left agency; any other case selects the right.
                if (taxAgency == 1 && Agency1Amount != ReconcileWizardUIResource.ZERO_AMOUNT_STRING && isLeftTaxAgencyActive != "1" || taxAgency == 2 && (Agency2Amount == ReconcileWizardUIResource.ZERO_AMOUNT_STRING || isRightTaxAgencyActive == "1"))
                {
                    // reset the left
                    if (isLeftTaxAgencyActive != "1")
                    {
                        // Reached when the left agency is active. If it is inactive, neither
                        // agency radio is changed.
                        isTaxAgency1Selected = true;
                        isTaxAgency2Selected = false;

                        // Setting Checked raises CheckedChanged, which runs
                        // radioButton1_CheckedChanged. That handler updates
                        // SelectedTaxAgencyDetails and the option captions before the reconcile
                        // option is restored below.
                        m_HowToReconcileRadBtn1.Checked = true;
                        m_HowToReconcileRadBtn2.Checked = false;
                    }
                }
                else
                {
                    // reset the right
                    isTaxAgency1Selected = false;
                    isTaxAgency2Selected = true;

                    // Raises radioButton2_CheckedChanged in the same way, for the right agency.
                    m_HowToReconcileRadBtn1.Checked = false;
                    m_HowToReconcileRadBtn2.Checked = true;
                }

                // With a zero amount there is no reconcile option to restore, so the option radios
                // and the panel flags set at the end are left as they are.
                if (taxAgency == 1 && Agency1Amount == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
                {
                    //then no radio has been selected
                    //hence return all lists will be empty by default
                    return;
                }

                if (taxAgency == 2 && Agency2Amount == ReconcileWizardUIResource.ZERO_AMOUNT_STRING)
                {
                    //then no radio has been selected
                    //hence return all lists will be empty by default
                    return;
                }

                XmlNodeList reconcileTypeSelected = sXMLDoc.GetElementsByTagName("ReconcileTypeSelected");
                int reconcileType = 0;
                // If parsing fails, reconcileType stays 0 and the switch restores only a case
                // whose value matches.
                Int32.TryParse(reconcileTypeSelected[0].InnerText, out reconcileType);

                int accountSelected = 0;

                XmlNodeList reconcileAccountSelected;

                // Cleared first so that only a case with complete data marks the step as ready.
                RequiredFieldsSet = false;

                switch (reconcileType)
                {
                        // income account selected
                    
                    case (int) ReconcileOptions.AdjustIncome:
                        
                        // Checking the outer radio before the inner one lets each CheckedChanged
                        // handler run in the same order a user click would.
                        m_ReconcileOptionRadBtn2.Checked = true;
                        m_Inner2RadBtn1.Checked = true;
                        
                        reconcileAccountSelected = sXMLDoc.GetElementsByTagName("ReconcileAccountSelected");
                        // The saved value is the combo SelectedIndex, which is -1 when nothing was
                        // picked.
                        accountSelected = Convert.ToInt32(reconcileAccountSelected[0].InnerText);
                        
                        currentFlow = 1;
                        // The last item is the ADD_NEW entry, so it does not count as a chosen
                        // account. For example, with three income accounts Count is 4: a saved 1
                        // is restored and marks the step ready, while a saved 3 or -1 leaves both
                        // unset.
                        if (accountSelected != -1 && accountSelected != m_IncomeAccountList.Items.Count - 1)
                        {
                            m_IncomeAccountList.SelectedIndex = accountSelected;
                            RequiredFieldsSet = true;
                        }
                        // Lets listeners re-read RequiredFieldsSet after the restore.
                        ChangeWizardState();

                        break;

                        // expense account selected
                    case (int) ReconcileOptions.AdjustExpense:
                        
                        m_ReconcileOptionRadBtn2.Checked = true;
                        m_Inner2RadBtn2.Checked = true;
                        
                        reconcileAccountSelected = sXMLDoc.GetElementsByTagName("ReconcileAccountSelected");
                        accountSelected = Convert.ToInt32(reconcileAccountSelected[0].InnerText);
                        
                        currentFlow = 1;
                        // Same rule as the income case, applied to the expense list.
                        if (accountSelected != -1 && accountSelected != m_ExpenseAccountList.Items.Count - 1)
                        {
                            m_ExpenseAccountList.SelectedIndex = accountSelected;
                            RequiredFieldsSet = true;
                        }
                        ChangeWizardState();


                        break;

                    // make adjsutment on return amount added selected

                    case (int) ReconcileOptions.AdjustOnReturnAmount:

                        // Both adjustment-on-return choices need no account, so RequiredFieldsSet
                        // is set unconditionally.
                        m_ReconcileOptionRadBtn3.Checked = true;
                        m_Inner1RadBtn1.Checked = true;
                        currentFlow = 1;
                        RequiredFieldsSet = true;
                        ChangeWizardState();

                        break;

                    // make adjsutment on return amount added selected

                    case (int) ReconcileOptions.AdjustOnReturnFull:

                        m_ReconcileOptionRadBtn3.Checked = true;
                        m_Inner1RadBtn2.Checked = true;
                        currentFlow = 1;
                        RequiredFieldsSet = true;
                        ChangeWizardState();

                        break;

                    // Enter previous returns selected

                    case (int) ReconcileOptions.EnterPreviousReturns:

                        m_ReconcileOptionRadBtn1.Checked = true;
                        
                        // Previous returns is the only option that selects flow 2.
                        currentFlow = 2;
                        RequiredFieldsSet = true;
                        ChangeWizardState();
                        
                        break;

                    // No error selecrions

                    case (int) ReconcileOptions.ApologyLetter:

                        m_ReconcileOptionRadBtn4.Checked = true;
                        currentFlow = 1;
                        RequiredFieldsSet = true;
                        ChangeWizardState();

                        break;

                        
                }

                // These flags are written after any toggling done by the handlers fired above. As
                // a result, the constructor's ManageSlidePanels call flips them to show the
                // how-to-reconcile panel whenever a reconcile option was restored.
                taxDiscrepancy = true;
                howToReconcile = false;

            }
        }


        #region Navigation Methods

        /// <summary>
        /// Handles the next button click
        /// </summary>
        public override void HandleNextClick()
        {
            // save step details
            SaveState();

            // State is saved before the flow is set, so whatever reacts to ActiveFlowChanged
            // already finds this step's XML stored.
            ManageFlows();
        }

        public override int StepId
        {
            // Used as the step key in every GetState, SetState and ExecuteCommand call here.
            get { return (int)ReconcileWizardStepIds.ReconcileTaxAgencySelection; }
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Builds the XML describing this step's selections.
        /// </summary>
        protected string BuildStateXML()
        {
            // Produces, for example,
            // <ReconcileTaxAgencySelectionScreen><TaxAgencyID>2</TaxAgencyID><ReconcileTypeSelected>n</ReconcileTypeSelected><ReconcileAccountSelected>1</ReconcileAccountSelected></ReconcileTaxAgencySelectionScreen>,
            // where n is the integer value of the chosen ReconcileOptions member.
            XmlDocument sXMLDoc = new XmlDocument();

            XmlNode docNode = sXMLDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            sXMLDoc.AppendChild(docNode);

            XmlElement root = sXMLDoc.CreateElement("", "ReconcileTaxAgencySelectionScreen", "");

            sXMLDoc.AppendChild(root);

            //Add Tax agency ID

            XmlElement taxAgencyElement = sXMLDoc.CreateElement("", "TaxAgencyID", "");

            XmlText textNode;

            // Stores the position, not the agency id; ResetToSavedState compares it with 1 and 2.
            if (isTaxAgency1Selected)
            {
                textNode = sXMLDoc.CreateTextNode("1");
            }
            else
            {
                textNode = sXMLDoc.CreateTextNode("2");
            }

            taxAgencyElement.AppendChild(textNode);
            root.AppendChild(taxAgencyElement);

            taxAgencyElement = sXMLDoc.CreateElement("", "ReconcileTypeSelected", "");
            textNode = sXMLDoc.CreateTextNode(Convert.ToString(reconcileOptionSelected));
            taxAgencyElement.AppendChild(textNode);
            root.AppendChild(taxAgencyElement);

            // Only the income and expense adjustments carry an account index; the other options
            // write just the type.
            if (reconcileOptionSelected == (int) ReconcileOptions.AdjustIncome || reconcileOptionSelected == (int) ReconcileOptions.AdjustExpense)
            {
                taxAgencyElement = sXMLDoc.CreateElement("", "ReconcileAccountSelected", "");
                
                if (reconcileOptionSelected == (int) ReconcileOptions.AdjustIncome)
                {
                   // The stored index may be -1 or the ADD_NEW index; ResetToSavedState skips both
                   // when restoring.
                   textNode = sXMLDoc.CreateTextNode(m_IncomeAccountList.SelectedIndex.ToString());
                }
                else
                {
                    textNode = sXMLDoc.CreateTextNode(m_ExpenseAccountList.SelectedIndex.ToString());
                }

                taxAgencyElement.AppendChild(textNode);
                root.AppendChild(taxAgencyElement);
            }

            // Writing the document through XmlTextWriter into a StringWriter returns the XML text,
            // including the declaration node.
            StringWriter s = new StringWriter();
            XmlTextWriter tw = new XmlTextWriter(s);
            sXMLDoc.WriteTo(tw);

            return s.ToString();
        }

        protected string BuildTaxAgencyXML()
        {
            // Builds the key -100 document. It holds the selected agency's real id, its position,
            // its amount, the other agency's amount and the other agency's inactive flag.
            XmlDocument sXMLDoc = new XmlDocument();

            XmlNode docNode = sXMLDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            sXMLDoc.AppendChild(docNode);

            XmlElement root = sXMLDoc.CreateElement("", "ReconcileTaxAgencySelectionScreen", "");

            sXMLDoc.AppendChild(root);

            //Add Tax agency ID

            XmlElement taxAgency = sXMLDoc.CreateElement("", "TaxAgencyID", "");

            XmlText textNode;

            // Index 0 of the selected display's strings is the agency id. If it is null,
            // TaxAgencyID is written empty, and ResetToSavedState's parse of it then fails.
            string[] details = isTaxAgency1Selected ? m_TaxOwingDisplayControlLeft.GetStrings() : m_TaxOwingDisplayControlRight.GetStrings();
            if (details != null)
            {
                // taxAgencyID
                if (details[0] != null)
                {
                    textNode = sXMLDoc.CreateTextNode(details[0]);
                    taxAgency.AppendChild(textNode);
                }
            }
            root.AppendChild(taxAgency);
            
            // CA.ID
            taxAgency = sXMLDoc.CreateElement("", "TaxAgencySelected", "");
            // The agency position is stored here under its own element, separate from the id.
            textNode = sXMLDoc.CreateTextNode(isTaxAgency1Selected ? "1" : "2");
            taxAgency.AppendChild(textNode);
            root.AppendChild(taxAgency);

            // CA.AmountDiff
            taxAgency = sXMLDoc.CreateElement("", "TaxAgencySelectedAmount", "");
            // Amounts come from Agency1Amount and Agency2Amount, so a missing amount is saved as
            // the ZEROAMT_DISPLAY text.
            textNode = sXMLDoc.CreateTextNode(isTaxAgency1Selected ? Agency1Amount : Agency2Amount);
            taxAgency.AppendChild(textNode);
            root.AppendChild(taxAgency);

            // Other CA.AmountDiff
            taxAgency = sXMLDoc.CreateElement("", "TaxAgencyOtherAmount", "");
            textNode = sXMLDoc.CreateTextNode(isTaxAgency1Selected ? Agency2Amount : Agency1Amount);
            taxAgency.AppendChild(textNode);
            root.AppendChild(taxAgency);

            // Other CA inactive flag
            details = isTaxAgency1Selected ? m_TaxOwingDisplayControlRight.GetStrings() : m_TaxOwingDisplayControlLeft.GetStrings();
            // The inactive flag of the agency not selected. The element is appended only when that
            // flag string is non-null, so it can be absent from the document.
            taxAgency = sXMLDoc.CreateElement("", "TaxAgencyOtherInActive", "");
            if (details != null)
            {
                if (details[4] != null)
                {
                    textNode = sXMLDoc.CreateTextNode(details[4]);
                    taxAgency.AppendChild(textNode);
                    root.AppendChild(taxAgency);
                }
            }

            

            StringWriter s = new StringWriter();
            XmlTextWriter tw = new XmlTextWriter(s);
            sXMLDoc.WriteTo(tw);

            return s.ToString();
        }

        
        /// <summary>
        /// Must override.
        /// Save this step's state information to the SessionManager here.
        /// </summary>
        protected override void SaveState()
        {
            // Two documents under two keys. The selections go under the selected agency's id, and
            // the agency details go under the fixed key -100, which ResetToSavedState reads first
            // to learn that id.
            string stateXML = BuildStateXML();
            // taxAgencyId is set by the agency radio handlers, and is -1 when the display held no
            // id.
            ReconcileWizardController.SetState(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, stateXML);

            stateXML = BuildTaxAgencyXML();
            ReconcileWizardController.SetState(StepId, -100, stateXML);
        }

        #endregion

        #region Data Setting/Getting

        /// <summary>
        /// The accounts XML is expected as AccountsList/Row/Col, each Col with Id, Value and Type
        /// children; rows are flattened and sorted into the three static lists by type code.
        /// </summary>
        protected void LoadAccounts()
        {
            //Fetch account Deatails
            string accountsXml = ReconcileWizardController.GetData((int) eLocalData.CompanyFile_Accounts, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);

            // LoadXml throws if GetData returns empty or malformed text; nothing here catches it.
            XmlDocument allAccountsList = new XmlDocument();
            allAccountsList.LoadXml(accountsXml);

            XPathNavigator nav = allAccountsList.CreateNavigator();

            XPathNodeIterator navit = nav.Select("/AccountsList/Row");

            // The static lists are shared, so they are emptied before refilling. The combo boxes
            // are not cleared here, so this method relies on running once per instance.
            s_IncomeAccountsList.Clear();
            s_ExpenseAccountsList.Clear();
            s_BankAccountsList.Clear();
            // Loop through all account types and categorize them
            while (navit.MoveNext())
            {
                // MoveNext() moves to the Row nodes
                XPathNodeIterator navc = navit.Current.Select("./Col");
                // MoveNext() moves to the Col nodes
                while (navc.MoveNext())
                {
                    int accountID = Convert.ToInt32(GetNodeValue(navc.Current.SelectSingleNode("Id")));
                    string accountName = GetNodeValue(navc.Current.SelectSingleNode("Value"));
                    string accountType = GetNodeValue(navc.Current.SelectSingleNode("Type"));

                    // Only these type codes are kept; a Col with any other code is dropped.
                    if (accountType == "10" || accountType == "13")
                    {
                        s_IncomeAccountsList.Add(accountName);
                    }
                    else if (accountType == "12" || accountType == "14")
                    {
                        s_ExpenseAccountsList.Add(accountName);
                    }
                    else if (accountType == "0")
                    {
                        s_BankAccountsList.Add(accountName);
                    }
                }
            }

            // Now give the 'ADD NEW' to above lists

            s_IncomeAccountsList.Add(ReconcileTaxAgencySelectionResource.ADD_NEW);
            // ADD_NEW is always the last item, which is why other code treats index Count - 1 as
            // "no real account".
            s_ExpenseAccountsList.Add(ReconcileTaxAgencySelectionResource.ADD_NEW);
            s_BankAccountsList.Add(ReconcileTaxAgencySelectionResource.ADD_NEW);
            
            // Add accounts
            foreach (string item in s_IncomeAccountsList)
            {
                // Items are copied in list order, so a combo index equals the index in the
                // matching static list.
                m_IncomeAccountList.Items.Add(item);
            }

            foreach (string item in s_ExpenseAccountsList)
            {
                m_ExpenseAccountList.Items.Add(item);
            }
        }

        /// <summary>
        /// The agency XML is read as parallel element lists matched by index: element 0 fills the
        /// left display and element 1 the right, and any further agencies are ignored.
        /// </summary>
        protected void LoadAgencyInfo()
        {
            // Fetched with the currently selected agency id, using the same key as LoadAccounts.
            string taxAgenciesXml = ReconcileWizardController.GetData((int) eLocalData.CompanyFile_TaxablePayables, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);

            XmlDocument taxAgenciesList = new XmlDocument();
            taxAgenciesList.LoadXml(taxAgenciesXml);

            XmlNodeList idList = taxAgenciesList.GetElementsByTagName("AgencyID");
            XmlNodeList nameList = taxAgenciesList.GetElementsByTagName("Agency");
            // added agency type to the list
            XmlNodeList taxAgencyTypeList = taxAgenciesList.GetElementsByTagName("AgencyType");
            
            XmlNodeList amountList = taxAgenciesList.GetElementsByTagName("Amount");
            XmlNodeList dateList = taxAgenciesList.GetElementsByTagName("Date");
            XmlNodeList isTaxAgencyInActiveList = taxAgenciesList.GetElementsByTagName("IsInActive");

            
            // An agency is shown only when both an id and a name element exist at its index.
            if (idList.Count >= 1 && nameList.Count >= 1)
            {
                string amount;
                string date;
                string inactiveFlag;

                // Fast path, used when every field is present and the date is not "-1"; the raw
                // values are shown unchanged.
                if (idList[0] != null && nameList[0] != null && amountList.Count >= 1 && amountList[0] != null && dateList.Count >= 1 && dateList[0].InnerText != "-1" && isTaxAgencyInActiveList.Count >= 1 && isTaxAgencyInActiveList[0] != null)
                {
                    m_TaxOwingDisplayControlLeft.SetStrings(
                            idList[0].InnerText,
                            nameList[0].InnerText,
                            amountList[0].InnerText,
                            dateList[0].InnerText,
                            isTaxAgencyInActiveList[0].InnerText
                            );

                    if (taxAgencyTypeList.Count >= 1 && taxAgencyTypeList[0] != null)
                    {
                        // Convert.ToInt32 throws on non-numeric text. The type is later copied
                        // into TaxAgencyDetails by the radio handler.
                        m_TaxOwingDisplayControlLeft.AgencyType = Convert.ToInt32(taxAgencyTypeList[0].InnerText);
                    }

                    m_HowToReconcileRadBtn1.Text = nameList[0].InnerText;
                    
                    Agency1Amount = amountList[0].InnerText;
                }
                else if (idList[0] != null && nameList[0] != null)
                {
                    // Fallback path: missing pieces are replaced with display defaults, and the
                    // agency radio is disabled so a partial agency cannot be chosen.
                    if (amountList.Count >= 1)
                    {
                        if (amountList[0] == null)
                        {
                            //hide the details, set the default values   
                            amount = ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY;
                            m_HowToReconcileRadBtn1.Enabled = false;
                        }
                        else
                        {
                            amount = amountList[0].InnerText;
                        }

                    }
                    else
                    {
                        //hide the details, set the default values   

                        amount = ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY;
                        m_HowToReconcileRadBtn1.Enabled = false;
                    }
                    if (dateList.Count >= 1)
                    {
                        // A date of "-1" means no filed date. It is shown as DATE_NOTENTERED, and
                        // the radio is disabled as well.
                        if (dateList[0].InnerText == "-1")
                        {
                            //hide the details, set the default values
                            date = ReconcileTaxAgencySelectionResource.DATE_NOTENTERED;
                            m_HowToReconcileRadBtn1.Enabled = false;
                        }
                        else
                        {
                            date = dateList[0].InnerText;
                        }
                    }
                    else
                    {
                        //hide the details, set the default values
                        date = ReconcileTaxAgencySelectionResource.DATE_NOTENTERED;
                        m_HowToReconcileRadBtn1.Enabled = false;
                    }
                    // XmlNodeList's indexer returns null past the end, so a missing flag becomes
                    // an empty string instead of an exception.
                    if (isTaxAgencyInActiveList[0] == null)
                    {
                        inactiveFlag = string.Empty;
                    }
                    else
                    {
                        inactiveFlag = isTaxAgencyInActiveList[0].InnerText;
                    }

                    m_TaxOwingDisplayControlLeft.SetStrings(idList[0].InnerText, nameList[0].InnerText, amount, date,
                        inactiveFlag);
                    
                    m_HowToReconcileRadBtn1.Text = nameList[0].InnerText;

                    // In this path Agency1Amount can hold ZEROAMT_DISPLAY, and that text is then
                    // placed into the option captions.
                    Agency1Amount = amount;
                }
            }


            // The second agency follows the same rules as the first, using index 1 and the
            // right-hand display.
            if (idList.Count >= 2 && nameList.Count >= 2)
            {
                string amount;
                string date;
                string inactiveFlag;

                if (idList[1] != null && nameList[1] != null && amountList.Count >= 2 && amountList[1] != null && dateList.Count >= 2 && dateList[1].InnerText != "-1" && isTaxAgencyInActiveList.Count >= 2 && isTaxAgencyInActiveList[1] != null)
                {
                    m_TaxOwingDisplayControlRight.
                        SetStrings(idList[1].InnerText, nameList[1].InnerText, amountList[1].InnerText, dateList[1].InnerText, isTaxAgencyInActiveList[1].InnerText);

                    if (taxAgencyTypeList.Count >= 2 && taxAgencyTypeList[1] != null)
                    {
                        m_TaxOwingDisplayControlRight.AgencyType = Convert.ToInt32(taxAgencyTypeList[1].InnerText);
                    }

                    m_HowToReconcileRadBtn2.Text = nameList[1].InnerText;                  

                    Agency2Amount = amountList[1].InnerText;
                }
                else if (idList[1] != null && nameList[1] != null)
                {
                    if (amountList.Count >= 2)
                    {
                        if (amountList[1] == null)
                        {
                            //hide the details, set the default values   
                            amount = ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY;
                            m_HowToReconcileRadBtn2.Enabled = false;
                        }
                        else
                        {
                            amount = amountList[1].InnerText;
                        }

                    }
                    else
                    {
                        //hide the details, set the default values   
                        amount = ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY;
                        m_HowToReconcileRadBtn2.Enabled = false;
                    }
                    if (dateList.Count >= 2)
                    {
                        if (dateList[1].InnerText == "-1")
                        {
                            //hide the details, set the default values
                            date = ReconcileTaxAgencySelectionResource.DATE_NOTENTERED;
                            m_HowToReconcileRadBtn2.Enabled = false;
                        }
                        else
                        {
                            date = dateList[1].InnerText;
                        }
                    }
                    else
                    {
                        //hide the details, set the default values
                        date = ReconcileTaxAgencySelectionResource.DATE_NOTENTERED;
                        m_HowToReconcileRadBtn2.Enabled = false;
                    }
                    if (isTaxAgencyInActiveList[1] == null)
                    {
                        inactiveFlag = string.Empty;
                    }
                    else
                    {
                        inactiveFlag = isTaxAgencyInActiveList[1].InnerText;
                    }

                    m_TaxOwingDisplayControlRight.SetStrings(idList[1].InnerText, nameList[1].InnerText, amount, date, inactiveFlag);

                    

                    m_HowToReconcileRadBtn2.Text = nameList[1].InnerText;

                    Agency2Amount = amount;
                }
            }

            // Final pass over both displays. An agency showing the zero-amount text or flagged
            // inactive ("1") cannot be selected, whichever path filled it.
            string[] str = m_TaxOwingDisplayControlLeft.GetStrings();

            if (str[2] == ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY || str[4] == "1")
            {
                m_HowToReconcileRadBtn1.Enabled = false;
            }

            str = m_TaxOwingDisplayControlRight.GetStrings();
            

            if (str[2] == ReconcileTaxAgencySelectionResource.ZEROAMT_DISPLAY || str[4] == "1")
            {
                m_HowToReconcileRadBtn2.Enabled = false;
            }


        }
        #endregion

        #region Strings
        /// <summary>
        /// Loads the static captions and images from resources. It runs once from the constructor,
        /// before any agency is selected.
        /// </summary>
        private void SetStrings()
        {
            m_Headerlbl.Text = ReconcileTaxAgencySelectionResource.HEADER1;
            m_SubHeaderlbl.Text = ReconcileTaxAgencySelectionResource.HEADER2;
            m_SubHeaderlbl2.Text = ReconcileTaxAgencySelectionResource.HEADER3;
            m_SubHeaderlbl3.Text = ReconcileTaxAgencySelectionResource.HEADER4;
            m_DescriptionTextLabel1.Text = ReconcileTaxAgencySelectionResource.INFO2;
            m_DescriptionTextLabel2.Text = ReconcileTaxAgencySelectionResource.INFO3;
            m_DescriptionTextLabel3.Text = ReconcileTaxAgencySelectionResource.INFO4;
            m_DescriptionTextLabel4.Text = ReconcileTaxAgencySelectionResource.INFO5;
            m_DescriptionTextLabel5.Text = ReconcileTaxAgencySelectionResource.INFO6;
            m_DescriptionTextLabel6.Text = ReconcileTaxAgencySelectionResource.INFO7;
            m_DescriptionTextLabel7.Text = ReconcileTaxAgencySelectionResource.INFO8;
            m_DescriptionTextLabel8.Text = ReconcileTaxAgencySelectionResource.INFO9;
            m_DescriptionTextLabel9.Text = ReconcileTaxAgencySelectionResource.INFO12;
            m_DescriptionTextLabel10.Text = ReconcileTaxAgencySelectionResource.INFO22;
            m_DescriptionTextLabel11.Text = ReconcileTaxAgencySelectionResource.INFO13;
            m_howtolinkLabel.Text = ReconcileTaxAgencySelectionResource.INFO15;
            m_findadvisorLabel.Text = ReconcileTaxAgencySelectionResource.INFO17;
            m_fenriVexupportlinkLabel.Text = ReconcileTaxAgencySelectionResource.INFO19;
            m_HowToReconcileButton.Text = ReconcileTaxAgencySelectionResource.HOWTO_RECONCILE_1;
            m_TaxDiscrepancyButton.Text = ReconcileTaxAgencySelectionResource.TAXDISCREPANCY_1;
            m_TaxDiscrepancyLabel.Text = ReconcileTaxAgencySelectionResource.TAXDISCREPANCY_2;
            m_TaxDiscrepancysubLabel.Text = ReconcileTaxAgencySelectionResource.TAXDISCREPANCY_3;
            m_Inner1RadBtn1.Text = ReconcileTaxAgencySelectionResource.MAKE_ADJUSTMENT_TOP;
            m_NoteText.Text = ReconcileTaxAgencySelectionResource.NOTE;
            m_WizardOptionLabel.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_WIZARD2;
            m_Option3Note1.Text = ReconcileTaxAgencySelectionResource.WIZARDNOTE1;
            m_Option3Note2.Text = ReconcileTaxAgencySelectionResource.WIZARDNOTE2;
            m_Option3Note3.Text = ReconcileTaxAgencySelectionResource.WIZARDNOTE3;
            m_Video_ImageBox.Image = ReconcileTaxAgencySelectionResource.LearnAboutQB_24;
            m_Report_ImageBox.Image = ReconcileTaxAgencySelectionResource.RIA_Doc_24x24_N;
            m_Watch_VideoLinklabel.Text = ReconcileTaxAgencySelectionResource.WATCH_VIDEO;
            m_ReportLinklabel.Text = ReconcileTaxAgencySelectionResource.SEE_REPORT;
            m_VideoLabel.Text = ReconcileTaxAgencySelectionResource.VIDEOINFO;
            m_VideoLabel2.Text = ReconcileTaxAgencySelectionResource.VIDEOINFO2;
            m_ReportLabel.Text = ReconcileTaxAgencySelectionResource.REPORTINFO;
            m_ReportLabel2.Text = ReconcileTaxAgencySelectionResource.REPORTINFO2;
            // Sets the letter and adjustment captions from the agency selected when the step
            // opens; the agency radio handlers call it again after each change.
            SetStringsForNonErrorChoices();
            // The bullet boxes render their text as bulleted lines.
            m_DescriptionBullet1.SelectionBullet = true;
            m_DescriptionBullet2.SelectionBullet = true;
            m_DescriptionBullet3.SelectionBullet = true;
        }


        /// <summary>
        /// Wording depends on the sign of the selected amount. For example, "-25.00" parses to -25,
        /// so income adjustment reads DECREASE, expense reads INCREASE, and the letter uses
        /// SEND_LETTER_NEGATIVE with 25 formatted by AMOUNT_FORMAT.
        /// </summary>
        private void SetStringsForNonErrorChoices()
        {
            double taxAmount = 0;
            // If parsing fails, taxAmount stays 0, which takes the positive wording.
            Double.TryParse(TaxReconcileWizard.SelectedTaxAgencyDetails.amount, out taxAmount);

            m_ReconcileOptionRadBtn4.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_POSITIVE.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.amount);
            m_ReconcileOptionRadBtn4Label.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_POSITIVE_2;

            if (taxAmount >= 0)
            {
                // Zero or positive: adjusting income uses INCREASE, and expense and return-top use
                // DECREASE.
                m_Inner2RadBtn1.Text = ReconcileTaxAgencySelectionResource.WRITEOFF_INCOME.Replace("%1", ReconcileTaxAgencySelectionResource.INCREASE);
                m_Inner2RadBtn2.Text = ReconcileTaxAgencySelectionResource.WRITEOFF_EXPENSE.Replace("%1", ReconcileTaxAgencySelectionResource.DECREASE);
                m_Inner1RadBtn2.Text = ReconcileTaxAgencySelectionResource.MAKE_ADJUSTMENT_TOS.Replace("%1", ReconcileTaxAgencySelectionResource.INCREASE);
                m_Inner1RadBtn1.Text = ReconcileTaxAgencySelectionResource.MAKE_ADJUSTMENT_TOP.Replace("%1", ReconcileTaxAgencySelectionResource.DECREASE);
                m_ReconcileOptionRadBtn4.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_POSITIVE.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.amount);
                m_ReconcileOptionRadBtn4Label.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_POSITIVE_2;
            }
            else
            {
                m_Inner2RadBtn1.Text = ReconcileTaxAgencySelectionResource.WRITEOFF_INCOME.Replace("%1", ReconcileTaxAgencySelectionResource.DECREASE);
                m_Inner2RadBtn2.Text = ReconcileTaxAgencySelectionResource.WRITEOFF_EXPENSE.Replace("%1", ReconcileTaxAgencySelectionResource.INCREASE);
                m_Inner1RadBtn2.Text = ReconcileTaxAgencySelectionResource.MAKE_ADJUSTMENT_TOS.Replace("%1", ReconcileTaxAgencySelectionResource.DECREASE);
                m_Inner1RadBtn1.Text = ReconcileTaxAgencySelectionResource.MAKE_ADJUSTMENT_TOP.Replace("%1", ReconcileTaxAgencySelectionResource.INCREASE);
                // The amount is negated so the negative-case letter shows it as a positive figure.
                string formatedamt = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -taxAmount);
                
                m_ReconcileOptionRadBtn4.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_NEGATIVE.Replace("%1", formatedamt);
                m_ReconcileOptionRadBtn4Label.Text = ReconcileTaxAgencySelectionResource.SEND_LETTER_NEGATIVE_2;
            }
        }

        #endregion
        #endregion

        #region New Table Layout

        /// <summary>
        /// Switches between the tax discrepancy panel and the how-to-reconcile panel, restyling
        /// both header buttons so the open one is dark with the selected image.
        /// </summary>
        private void ManageSlidePanels()
        {
            // Both flags are flipped first, so each call opens the panel that was closed.
            taxDiscrepancy = !taxDiscrepancy;
            howToReconcile = !howToReconcile;

            if (taxDiscrepancy)
            {
                m_HowToReconcilePanel.Visible = false;
                m_TaxDiscrepancyPanel.Visible = true;

                // The how-to header sits directly under the open discrepancy panel, with its own
                // panel hidden.
                m_HowToReconcileButton.Top = m_TaxDiscrepancyPanel.Bottom;

                // The outer panel is resized to fit the two headers plus the open panel; the 5 and
                // 7 pixel extras differ between the two cases.
                m_OuterPanel.Height = m_TaxDiscrepancyButton.Height + m_TaxDiscrepancyPanel.Height + m_HowToReconcileButton.Height + 5;

                m_HowToReconcileButton.Image = ReconcileTaxAgencySelectionResource.ClosedImage;
                m_TaxDiscrepancyButton.Image = ReconcileTaxAgencySelectionResource.SelectedImage;

                m_TaxDiscrepancyButton.BackColor = Color.DimGray;
                m_TaxDiscrepancyButton.ForeColor = Color.White;

                m_HowToReconcileButton.BackColor = Color.WhiteSmoke;
                m_HowToReconcileButton.ForeColor = Color.Black;

                m_HowToReconcileButton.Text = ReconcileTaxAgencySelectionResource.HOWTO_RECONCILE_1;

                m_TaxDiscrepancyButton.Text = ReconcileTaxAgencySelectionResource.TAXDISCREPANCY_1;
            }
            else
            {
                m_TaxDiscrepancyPanel.Visible = false;
                m_HowToReconcilePanel.Visible = true;
                m_OuterPanel.Height = m_TaxDiscrepancyButton.Height + m_HowToReconcilePanel.Height + m_HowToReconcileButton.Height + 7;

                // When the how-to panel opens, its header moves up under the discrepancy header
                // and the panel hangs below it.
                m_HowToReconcileButton.Top = m_TaxDiscrepancyButton.Location.Y + m_TaxDiscrepancyButton.Height;
                m_HowToReconcilePanel.Top = m_HowToReconcileButton.Bottom;

                m_HowToReconcileButton.Image = ReconcileTaxAgencySelectionResource.SelectedImage;
                m_TaxDiscrepancyButton.Image = ReconcileTaxAgencySelectionResource.ClosedImage;

                m_HowToReconcileButton.BackColor = Color.DimGray;
                m_HowToReconcileButton.ForeColor = Color.White;

                m_TaxDiscrepancyButton.BackColor = Color.WhiteSmoke;
                m_TaxDiscrepancyButton.ForeColor = Color.Black;

                // The closed discrepancy header shows the selected agency's name in place of %1.
                string agency = TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName;

                m_TaxDiscrepancyButton.Text = ReconcileTaxAgencySelectionResource.TAXDISCREPANCY_1_CLOSED.Replace("%1", agency);
            }

            // Re-lays out the options, since the how-to panel may now be visible.
            ManageTaxAgencySelection();
        }



        /// <summary>
        /// Stacks the reconcile options vertically inside the how-to panel and shows only the
        /// sub-panel of the checked option. All option radios share one container, so at most one
        /// of the three checks below applies.
        /// </summary>
        private void ManageTaxAgencySelection()
        {
            //This piece of code changes the top locations of various  Tax filing options on 
            //window depending on whether "Enter in previous returns" options is selected or not.


            m_WizardOptionLabel.Top = m_ReconcileOptionRadBtn1.Bottom;

            if (m_ReconcileOptionRadBtn2.Checked)
            {
                m_Inner1Panel.Visible = false;
                m_Inner2Panel.Visible = true;
                m_Option3NotePanel.Visible = false;

                // Option 2 open: option 3 sits under the account sub-panel, followed by option 4,
                // its label, and option 1.
                m_ReconcileOptionRadBtn3.Top = m_Inner2Panel.Bottom + 5;

                m_ReconcileOptionRadBtn4.Top = m_ReconcileOptionRadBtn3.Bottom + 12;
                m_ReconcileOptionRadBtn4Label.Top = m_ReconcileOptionRadBtn4.Bottom;
                m_ReconcileOptionRadBtn1.Top = m_ReconcileOptionRadBtn4Label.Bottom + 5;

                // The recommendation image's top margin is adjusted per open option to keep it
                // aligned.
                RecoImagePictureBox.Margin = new Padding(3, 115, 3, 3);
            }
            else
            {
                m_Inner2Panel.Visible = false;

                // With the account sub-panel hidden, option 3 takes roughly that panel's place.
                m_ReconcileOptionRadBtn3.Top = m_Inner2Panel.Top + 5;

                m_ReconcileOptionRadBtn4.Top = m_ReconcileOptionRadBtn3.Bottom + 12;
                m_ReconcileOptionRadBtn4Label.Top = m_ReconcileOptionRadBtn4.Bottom;
                m_ReconcileOptionRadBtn1.Top = m_ReconcileOptionRadBtn4Label.Bottom + 5;
            }

            if (m_ReconcileOptionRadBtn3.Checked)
            {
                m_Inner2Panel.Visible = false;
                m_Inner1Panel.Visible = true;
                m_Option3NotePanel.Visible = false;

                m_ReconcileOptionRadBtn3.Top = m_ReconcileOptionRadBtn2.Bottom + 5;

                m_Inner1Panel.Top = m_ReconcileOptionRadBtn3.Bottom + 5;
                m_NoteText.Visible = false;
                // The panel is sized to end just below its second radio, and the note text is
                // hidden.
                m_Inner1Panel.Height = m_Inner1RadBtn2.Bottom + 5;

                // Offsets option 4 below option 3 by the inner panel's content height (the second
                // inner radio's bottom within that panel) plus 5 pixels.
                m_ReconcileOptionRadBtn4.Top = m_ReconcileOptionRadBtn3.Bottom + m_Inner1RadBtn2.Bottom + 5;
                m_ReconcileOptionRadBtn4Label.Top = m_ReconcileOptionRadBtn4.Bottom;
                m_ReconcileOptionRadBtn1.Top = m_ReconcileOptionRadBtn4Label.Bottom + 5;

                RecoImagePictureBox.Margin = new Padding(3, 125, 3, 3);
            }
            else
            {
                m_Inner1Panel.Visible = false;

                m_ReconcileOptionRadBtn4.Top = m_ReconcileOptionRadBtn3.Bottom + 12;
                m_ReconcileOptionRadBtn4Label.Top = m_ReconcileOptionRadBtn4.Bottom;
                m_ReconcileOptionRadBtn1.Top = m_ReconcileOptionRadBtn4Label.Bottom + 5;
            }

            // Option 1 shows its note panel under the wizard option label.
            if (m_ReconcileOptionRadBtn1.Checked)
            {
                m_Option3NotePanel.Visible = true;
                m_Option3NotePanel.Top = m_WizardOptionLabel.Bottom;
                RecoImagePictureBox.Margin = new Padding(3, 70, 3, 3);
            }
            else
            {
                m_Option3NotePanel.Visible = false;
            }

            m_WizardOptionLabel.Top = m_ReconcileOptionRadBtn1.Bottom;
            // The help link follows option 4's label. It is shifted left by 17 pixels to line up
            // with the radio's check area, as the existing comment notes.
            m_FederalLegislationHelpLink.Top = m_ReconcileOptionRadBtn4Label.Bottom + 15;
            // Because of checkbox + extra padding
            m_FederalLegislationHelpLink.Left = m_ReconcileOptionRadBtn4Label.Left - 17;
        }
        #endregion


        #region Setting Next Flow


        public void ManageFlows()
        {
            // Only flows 1 and 2 change ActiveFlow; 0, the initial value, returns without raising
            // any event.
            switch (currentFlow)
            {

            case 1:
                ActiveFlow = TaxReconcileWizard.WizardFlows.TaxReconcile_NotSalesTax;
                break;

            case 2:
                ActiveFlow = TaxReconcileWizard.WizardFlows.TaxReconcile_EnterPreviousReturns;
                break;

            default:
                return;
            }
        }

        #endregion

        #region WizardStateChangedEventHandlers

        /// <summary>
        /// Raised after every option change so listeners can re-read RequiredFieldsSet; it is a
        /// no-op when there are no subscribers.
        /// </summary>
        public void ChangeWizardState()
        {
            // Invoke the event.
            if (WizardStateChanged != null)
            {
                WizardStateChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler WizardStateChanged;

        #endregion

        #region Active Flow Handlers

        /// <summary>
        /// Public read, private write, so only ManageFlows changes the flow.
        /// </summary>
        public TaxReconcileWizard.WizardFlows ActiveFlow
        {
            get { return m_ActiveFlow; }

            private set
            {
                // The event fires when the flow value changes. It also fires for an unchanged flow
                // once an agency radio handler has run, so listeners can react to a different
                // agency on the same flow.
                if (m_ActiveFlow != value)
                {
                    m_ActiveFlow = value;
                    ChangeFlow();
                }
                else if (isTaxAgencySelectionChanged)
                {
                    ChangeFlow();
                }
            }
        }

        /// <summary>
        /// Raises ActiveFlowChanged when there are subscribers.
        /// </summary>
        public void ChangeFlow()
        {
            // Invoke the event.
            if (ActiveFlowChanged != null)
            {
                ActiveFlowChanged(this, EventArgs.Empty);
            }

        }






        public event EventHandler ActiveFlowChanged;

        #endregion

        /// <summary>
        /// The setters replace the shared list object; LoadAccounts then clears and fills whichever
        /// list is stored at that moment.
        /// </summary>
        internal static List<string> IncomeAccountsList
        {
            get { return s_IncomeAccountsList; }
            set { s_IncomeAccountsList = value; }
        }

        internal static List<string> ExpenseAccountsList
        {
            get { return s_ExpenseAccountsList; }
            set { s_ExpenseAccountsList = value; }
        }

        internal static List<string> BankAccountsList
        {
            get { return s_BankAccountsList; }
            set { s_BankAccountsList = value; }
        }




        #region Events
        private void OuterPanel_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle uses this whole step's size, not the outer panel's, and is drawn with
            // a SlateGray brush on the panel's Graphics.
            Rectangle rect = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
            DrawingUtil.FillRoundEdgeRectangle(rect, Brushes.SlateGray, e.Graphics);
        }

        private void TaxDiscrepancyBtn_Click(object sender, EventArgs e)
        {
            // The panels can be toggled only after an agency has been selected, so the how-to
            // panel never opens without one.
            if ((isTaxAgency1Selected || isTaxAgency2Selected))
            {
                ManageSlidePanels();
            }
        }

        private void HowToRecocileBtn_Click(object sender, EventArgs e)
        {
            if ((isTaxAgency1Selected || isTaxAgency2Selected))
            {
                ManageSlidePanels();
            }
        }

        private void ReconcileOptionRadBtn1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio is unchecked. The flag is cleared first and
            // set again only on checking, so unchecking leaves the step not ready until another
            // handler sets it.
            this.RequiredFieldsSet = false;
            if (m_ReconcileOptionRadBtn1.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.EnterPreviousReturns;
                // The choice is also copied into the static
                // ReconcileConfirm.reconcileOptionSelected so another step can read it.
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 2;

                this.RequiredFieldsSet = true;
            }
            ChangeWizardState();
            ManageTaxAgencySelection();
        }

        private void m_ReconcileOptionRadBtn4_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as option 1, but for the letter option, which stays on flow 1.
            this.RequiredFieldsSet = false;
            if (m_ReconcileOptionRadBtn4.Checked == true)
            {
                reconcileOptionSelected = (int)ReconcileOptions.ApologyLetter;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;

                RequiredFieldsSet = true;
            }
            ChangeWizardState();
            ManageTaxAgencySelection();
        }

        private void ReconcileOptionRadBtn2_CheckedChanged(object sender, EventArgs e)
        {
            
            // Picks whichever inner radio is checked. Here the step is ready when any account
            // index is selected; the inner radio handlers also exclude the last (ADD_NEW) entry.
            this.RequiredFieldsSet = false;
            if (m_Inner2RadBtn1.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustIncome;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;
                
                if (m_IncomeAccountList.SelectedIndex != -1)
                {
                    this.RequiredFieldsSet = true;
                }
            }
            if (m_Inner2RadBtn2.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustExpense;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;
                
                if (m_ExpenseAccountList.SelectedIndex != -1)
                {
                    this.RequiredFieldsSet = true;
                }
            }
            ChangeWizardState();
            ManageTaxAgencySelection();
        }

        private void ReconcileOptionRadBtn3_CheckedChanged(object sender, EventArgs e)
        {
            
            // Either adjustment-on-return choice marks the step ready, since no account is needed.
            this.RequiredFieldsSet = false;
            if (m_Inner1RadBtn1.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustOnReturnAmount;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;
                
                this.RequiredFieldsSet = true;

            }

            if (m_Inner1RadBtn2.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustOnReturnFull;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;

                this.RequiredFieldsSet = true;
            }
            ChangeWizardState();
            ManageTaxAgencySelection();
        }
        #endregion

        #region New Events

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking of the left agency radio, and records the left
            // agency as selected.
            isTaxAgency1Selected = true;
            isTaxAgency2Selected = false;
            isTaxAgencySelectionChanged = true;

            TaxAgencyDetails details = new TaxAgencyDetails();

            string[] data = m_TaxOwingDisplayControlLeft.GetStrings();

            // An empty id becomes -1. A non-numeric id makes Convert.ToInt32 throw.
            if (string.IsNullOrEmpty(data[0]))
            {
                details.taxAgencyId = -1;
            }
            else
            {
                details.taxAgencyId = Convert.ToInt32(data[0]);
            }

            details.taxAgencyName = data[1];
            details.amount = data[2];
            details.lastFiledDate = data[3];
            details.taxAgencyType = m_TaxOwingDisplayControlLeft.AgencyType;

            // Replaces the wizard-wide selected agency. SaveState keys its selections on this id,
            // and the caption methods read its amount.
            TaxReconcileWizard.SelectedTaxAgencyDetails = details;

            SetStringsForNonErrorChoices();

            // Each caption gets the left agency's amount text in place of %1.
            m_ReconcileOptionRadBtn2.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_ADD_TO_ACCOUNT.Replace("%1", Agency1Amount);

            m_ReconcileOptionRadBtn3.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_ADD_TO_RETURN.Replace("%1", Agency1Amount);

            m_ReconcileOptionRadBtn1.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_WIZARD.Replace("%1", Agency1Amount);

            m_Info_richTextBox.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_HEADERTEXT.Replace("%1", Agency1Amount);

            // Find selects the first occurrence of the amount, which is then bolded; Select(0, 0)
            // then clears the selection so no text appears highlighted.
            m_Info_richTextBox.Find(Agency1Amount);
            m_Info_richTextBox.SelectionFont = m_InfoBoldFont;
            m_Info_richTextBox.Select(0, 0);

            // Opening the how-to panel through the toggle relies on the panel flags currently
            // showing the discrepancy panel.
            if (m_HowToReconcileRadBtn1.Checked)
            {
                ManageSlidePanels();
            }

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            isTaxAgency1Selected = false;
            isTaxAgency2Selected = true;
            isTaxAgencySelectionChanged = true;


            TaxAgencyDetails details = new TaxAgencyDetails();

            string[] data = m_TaxOwingDisplayControlRight.GetStrings();

            if (string.IsNullOrEmpty(data[0]))
            {
                details.taxAgencyId = -1;
            }
            else
            {
                // Int32.Parse is used here where the left handler uses Convert.ToInt32; both throw
                // on non-numeric text.
                details.taxAgencyId = Int32.Parse(data[0]);
            }

            details.taxAgencyName = data[1];
            details.amount = data[2];
            details.lastFiledDate = data[3];
            details.taxAgencyType = m_TaxOwingDisplayControlRight.AgencyType;

            TaxReconcileWizard.SelectedTaxAgencyDetails = details;

            SetStringsForNonErrorChoices();

            m_ReconcileOptionRadBtn2.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_ADD_TO_ACCOUNT.Replace("%1", Agency2Amount);

            m_ReconcileOptionRadBtn3.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_ADD_TO_RETURN.Replace("%1", Agency2Amount);

            m_ReconcileOptionRadBtn1.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_WIZARD.Replace("%1", Agency2Amount);

            m_Info_richTextBox.Text = ReconcileTaxAgencySelectionResource.DYNAMIC_HEADERTEXT.Replace("%1", Agency2Amount);

            m_Info_richTextBox.Find(Agency2Amount);
            m_Info_richTextBox.SelectionFont = m_InfoBoldFont;
            m_Info_richTextBox.Select(0, 0);

            if (m_HowToReconcileRadBtn2.Checked)
            {
                ManageSlidePanels();
            }
        }

        /// <summary>
        /// Also wired to the income combo's SelectedIndexChanged, so choosing an account reruns
        /// this check.
        /// </summary>
        private void m_Inner2RadBtn1_CheckedChanged(object sender, EventArgs e)
        {
            this.RequiredFieldsSet = false;
            if (m_Inner2RadBtn1.Checked)
            {
                // Only the combo that belongs to the checked radio is enabled.
                m_IncomeAccountList.Enabled = true;
                m_ExpenseAccountList.Enabled = false;

                reconcileOptionSelected = (int) ReconcileOptions.AdjustIncome;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;

                // For example, with two accounts plus ADD_NEW, indexes 0 and 1 mark the step
                // ready, while 2 (ADD_NEW) or -1 do not.
                if (m_IncomeAccountList.SelectedIndex != -1 && m_IncomeAccountList.SelectedIndex != m_IncomeAccountList.Items.Count - 1)
                {
                    this.RequiredFieldsSet = true;
                }

                // Compared by visible text against ReconcileWizardUIResource.ADD_NEW_ACCOUNT;
                // AddNewAccountSelected receives the data id, the shared list and the combo.
                if (m_IncomeAccountList.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT)
                {
                    AddNewAccountSelected((int) eLocalData.CompanyFile_IncomeAccounts, s_IncomeAccountsList, m_IncomeAccountList);
                }
            }
            ChangeWizardState();
        }

        private void m_Inner2RadBtn2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the income handler for the expense combo, which is also wired to this
            // handler's SelectedIndexChanged.
            this.RequiredFieldsSet = false;
            if (m_Inner2RadBtn2.Checked)
            {
                m_ExpenseAccountList.Enabled = true;
                m_IncomeAccountList.Enabled = false;

                reconcileOptionSelected = (int) ReconcileOptions.AdjustExpense;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;

                if (m_ExpenseAccountList.SelectedIndex != -1 && m_ExpenseAccountList.SelectedIndex != m_ExpenseAccountList.Items.Count - 1)
                {
                    this.RequiredFieldsSet = true;
                }

                if (m_ExpenseAccountList.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT)
                {
                    AddNewAccountSelected((int) eLocalData.CompanyFile_ExpenseAccounts, s_ExpenseAccountsList, m_ExpenseAccountList);
                }
            }
            ChangeWizardState();
        }




        private void m_Inner1RadBtn1_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not clear RequiredFieldsSet or raise the
            // event when the radio is unchecked.
            if (m_Inner1RadBtn1.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustOnReturnAmount;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;
                
                this.RequiredFieldsSet = true;
                ChangeWizardState();
            }
        }

        private void m_Inner1RadBtn2_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Inner1RadBtn2.Checked == true)
            {
                reconcileOptionSelected = (int) ReconcileOptions.AdjustOnReturnFull;
                ReconcileConfirm.reconcileOptionSelected = reconcileOptionSelected;
                currentFlow = 1;
                
                this.RequiredFieldsSet = true;
                ChangeWizardState();
            }
        }
        #endregion

        #region LinkMethods
        private void m_howtolinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help links open in the host's browser through ExecuteCommand, with the step id and
            // the selected agency id passed along.
            string url = "http://redirects.example/TRW_QBHowTo";
            ReconcileWizardController.ExecuteCommand(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                browserCommand + url);

        }

        private void m_findadvisorLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://redirects.example/TRW_FindProAdvisor";
            ReconcileWizardController.ExecuteCommand(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                browserCommand+url);
        }

        private void m_fenriVexupportlinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://redirects.example/TRW_TechSupp";
            ReconcileWizardController.ExecuteCommand(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                browserCommand + url);
        }


        private void m_Watch_VideoLinklabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://redirects.example/TRW_ReconcileAmt";
            ReconcileWizardController.ExecuteCommand(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId,
                browserCommand + url);


        }

        private void m_ReportLinklabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The literal "report" command is passed instead of a browser command.
            ReconcileWizardController.ExecuteCommand(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, "report");
        }

        private void FederalLegislationHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Forwards the link control's own LinkCommand with the "show" action.
            ReconcileWizardController.ShowHelp(m_FederalLegislationHelpLink.LinkCommand, "show");
        }
        #endregion LinkMethods

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_OuterPanel;
        private System.Windows.Forms.Button m_TaxDiscrepancyButton;
        private System.Windows.Forms.Panel m_TaxDiscrepancyPanel;
        private System.Windows.Forms.Label m_TaxDiscrepancyLabel;
        private System.Windows.Forms.Button m_HowToReconcileButton;
        private System.Windows.Forms.Panel m_HowToReconcilePanel;
        private System.Windows.Forms.TableLayoutPanel m_HowToReconcileLayout;
        private System.Windows.Forms.PictureBox RecoImagePictureBox;
        private System.Windows.Forms.Panel m_HowToReconcilePanelInner;
        private System.Windows.Forms.Panel m_Inner2Panel;
        private System.Windows.Forms.RadioButton m_Inner2RadBtn2;
        private System.Windows.Forms.RadioButton m_Inner2RadBtn1;
        private System.Windows.Forms.RadioButton m_ReconcileOptionRadBtn1;
        private System.Windows.Forms.Panel m_Inner1Panel;
        private System.Windows.Forms.RadioButton m_Inner1RadBtn2;
        private System.Windows.Forms.RadioButton m_Inner1RadBtn1;
        private System.Windows.Forms.RadioButton m_ReconcileOptionRadBtn2;
        private System.Windows.Forms.RadioButton m_ReconcileOptionRadBtn3;
        private System.Windows.Forms.Label m_Headerlbl;
        private System.Windows.Forms.Label m_SubHeaderlbl;
        private System.Windows.Forms.Label m_DescriptionTextLabel1;
        private System.Windows.Forms.Label m_DescriptionTextLabel3;
        private System.Windows.Forms.Label m_DescriptionTextLabel4;
        private System.Windows.Forms.Label m_DescriptionTextLabel5;
        private System.Windows.Forms.Label m_DescriptionTextLabel6;
        private System.Windows.Forms.Label m_DescriptionTextLabel7;
        private System.Windows.Forms.Label m_DescriptionTextLabel8;
        private System.Windows.Forms.Label m_DescriptionTextLabel9;
        /// <summary>
        /// Drop-down lists only, so Text always matches an item. Selecting an item runs the
        /// matching inner radio handler.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ExpenseAccountList;
        private System.Windows.Forms.ComboBox m_IncomeAccountList;
        /// <summary>
        /// Agency display controls; their GetStrings order is id, name, amount, date, inactive
        /// flag, as set by SetStrings.
        /// </summary>
        private TaxOwingDisplayControl m_TaxOwingDisplayControlLeft;
        private TaxOwingDisplayControl m_TaxOwingDisplayControlRight;
        /// <summary>
        /// Agency radios: button 1 runs radioButton1_CheckedChanged for the left agency, and button
        /// 2 runs radioButton2_CheckedChanged for the right.
        /// </summary>
        private System.Windows.Forms.RadioButton m_HowToReconcileRadBtn2;
        private System.Windows.Forms.RadioButton m_HowToReconcileRadBtn1;
        private System.Windows.Forms.Label m_SubHeaderlbl2;
        private System.Windows.Forms.Label m_DescriptionTextLabel2;
        private System.Windows.Forms.Label m_DescriptionTextLabel11;
        private System.Windows.Forms.LinkLabel m_howtolinkLabel;
        private System.Windows.Forms.LinkLabel m_findadvisorLabel;
        private System.Windows.Forms.LinkLabel m_fenriVexupportlinkLabel;
        private System.Windows.Forms.Label m_TaxDiscrepancysubLabel;
        private System.Windows.Forms.Panel textpanel;
        private System.Windows.Forms.Label m_WizardOptionLabel;
        private System.Windows.Forms.Panel m_Option3NotePanel;
        private System.Windows.Forms.Label m_Option3Note3;
        private System.Windows.Forms.Label m_Option3Note2;
        private System.Windows.Forms.Label m_Option3Note1;
        private System.Windows.Forms.Label m_SubHeaderlbl3;
        private System.Windows.Forms.RadioButton m_ReconcileOptionRadBtn4;
        private System.Windows.Forms.RichTextBox m_NoteText;
        private System.Windows.Forms.RichTextBox m_Info_richTextBox;
        private System.Windows.Forms.PictureBox m_Video_ImageBox;
        private System.Windows.Forms.PictureBox m_Report_ImageBox;
        private System.Windows.Forms.LinkLabel m_Watch_VideoLinklabel;
        private System.Windows.Forms.LinkLabel m_ReportLinklabel;
        private System.Windows.Forms.Label m_VideoLabel;
        private System.Windows.Forms.Label m_ReportLabel;
        private System.Windows.Forms.Label m_VideoLabel2;
        private System.Windows.Forms.Label m_ReportLabel2;
        private System.Windows.Forms.RichTextBox m_DescriptionBullet3;
        private System.Windows.Forms.RichTextBox m_DescriptionBullet1;
        private System.Windows.Forms.RichTextBox m_DescriptionBullet2;
        private Intuit.FenriVex.UI.CustomControls.RoundEdgePanel RoundEdgePanel;
        private System.Windows.Forms.Label m_DescriptionTextLabel10;
        private System.Windows.Forms.Label m_ReconcileOptionRadBtn4Label;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_FederalLegislationHelpLink;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The bold font was created by this control, so it is disposed here along with the
                // designer components.
                m_InfoBoldFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the events. The combo SelectedIndexChanged events go
        /// to the inner radio handlers, and the agency radios go to radioButton1_CheckedChanged and
        /// radioButton2_CheckedChanged. Option captions are set later by SetStrings and the agency
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileTaxAgencySelection));
            this.m_DescriptionBullet2 = new System.Windows.Forms.RichTextBox();
            this.m_DescriptionBullet1 = new System.Windows.Forms.RichTextBox();
            this.m_DescriptionBullet3 = new System.Windows.Forms.RichTextBox();
            this.m_ReportLabel2 = new System.Windows.Forms.Label();
            this.m_VideoLabel2 = new System.Windows.Forms.Label();
            this.m_ReportLabel = new System.Windows.Forms.Label();
            this.m_VideoLabel = new System.Windows.Forms.Label();
            this.m_ReportLinklabel = new System.Windows.Forms.LinkLabel();
            this.m_Watch_VideoLinklabel = new System.Windows.Forms.LinkLabel();
            this.m_Report_ImageBox = new System.Windows.Forms.PictureBox();
            this.m_Video_ImageBox = new System.Windows.Forms.PictureBox();
            this.m_SubHeaderlbl3 = new System.Windows.Forms.Label();
            this.m_fenriVexupportlinkLabel = new System.Windows.Forms.LinkLabel();
            this.m_findadvisorLabel = new System.Windows.Forms.LinkLabel();
            this.m_howtolinkLabel = new System.Windows.Forms.LinkLabel();
            this.m_DescriptionTextLabel11 = new System.Windows.Forms.Label();
            this.m_SubHeaderlbl2 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel9 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel8 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel7 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel6 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel5 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel4 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel3 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel2 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel1 = new System.Windows.Forms.Label();
            this.m_SubHeaderlbl = new System.Windows.Forms.Label();
            this.m_Headerlbl = new System.Windows.Forms.Label();
            this.m_OuterPanel = new System.Windows.Forms.Panel();
            this.m_HowToReconcilePanel = new System.Windows.Forms.Panel();
            this.m_HowToReconcileLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_HowToReconcilePanelInner = new System.Windows.Forms.Panel();
            this.m_FederalLegislationHelpLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_ReconcileOptionRadBtn4Label = new System.Windows.Forms.Label();
            this.m_ReconcileOptionRadBtn4 = new System.Windows.Forms.RadioButton();
            this.m_Option3NotePanel = new System.Windows.Forms.Panel();
            this.m_Option3Note3 = new System.Windows.Forms.Label();
            this.m_Option3Note2 = new System.Windows.Forms.Label();
            this.m_Option3Note1 = new System.Windows.Forms.Label();
            this.m_WizardOptionLabel = new System.Windows.Forms.Label();
            this.m_Inner2Panel = new System.Windows.Forms.Panel();
            this.m_ExpenseAccountList = new System.Windows.Forms.ComboBox();
            this.m_IncomeAccountList = new System.Windows.Forms.ComboBox();
            this.m_Inner2RadBtn2 = new System.Windows.Forms.RadioButton();
            this.m_Inner2RadBtn1 = new System.Windows.Forms.RadioButton();
            this.m_ReconcileOptionRadBtn1 = new System.Windows.Forms.RadioButton();
            this.m_Inner1Panel = new System.Windows.Forms.Panel();
            this.m_NoteText = new System.Windows.Forms.RichTextBox();
            this.m_Inner1RadBtn2 = new System.Windows.Forms.RadioButton();
            this.m_Inner1RadBtn1 = new System.Windows.Forms.RadioButton();
            this.m_ReconcileOptionRadBtn2 = new System.Windows.Forms.RadioButton();
            this.m_ReconcileOptionRadBtn3 = new System.Windows.Forms.RadioButton();
            this.RecoImagePictureBox = new System.Windows.Forms.PictureBox();
            this.textpanel = new System.Windows.Forms.Panel();
            this.m_Info_richTextBox = new System.Windows.Forms.RichTextBox();
            this.m_HowToReconcileButton = new System.Windows.Forms.Button();
            this.m_TaxDiscrepancyPanel = new System.Windows.Forms.Panel();
            this.m_TaxDiscrepancysubLabel = new System.Windows.Forms.Label();
            this.m_HowToReconcileRadBtn2 = new System.Windows.Forms.RadioButton();
            this.m_HowToReconcileRadBtn1 = new System.Windows.Forms.RadioButton();
            this.m_TaxOwingDisplayControlRight = new TaxOwingDisplayControl();
            this.m_TaxOwingDisplayControlLeft = new TaxOwingDisplayControl();
            this.m_TaxDiscrepancyLabel = new System.Windows.Forms.Label();
            this.m_TaxDiscrepancyButton = new System.Windows.Forms.Button();
            this.RoundEdgePanel = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            this.m_DescriptionTextLabel10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_Report_ImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Video_ImageBox)).BeginInit();
            this.m_OuterPanel.SuspendLayout();
            this.m_HowToReconcilePanel.SuspendLayout();
            this.m_HowToReconcileLayout.SuspendLayout();
            this.m_HowToReconcilePanelInner.SuspendLayout();
            this.m_Option3NotePanel.SuspendLayout();
            this.m_Inner2Panel.SuspendLayout();
            this.m_Inner1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecoImagePictureBox)).BeginInit();
            this.textpanel.SuspendLayout();
            this.m_TaxDiscrepancyPanel.SuspendLayout();
            this.RoundEdgePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_DescriptionBullet2
            // 
            this.m_DescriptionBullet2.BackColor = System.Drawing.Color.White;
            this.m_DescriptionBullet2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_DescriptionBullet2, "m_DescriptionBullet2");
            this.m_DescriptionBullet2.Name = "m_DescriptionBullet2";
            this.m_DescriptionBullet2.ReadOnly = true;
            this.m_DescriptionBullet2.TabStop = false;
            this.m_DescriptionBullet2.Text = ReconcileIdentifyResource.String1;
            // 
            // m_DescriptionBullet1
            // 
            this.m_DescriptionBullet1.BackColor = System.Drawing.Color.White;
            this.m_DescriptionBullet1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_DescriptionBullet1, "m_DescriptionBullet1");
            this.m_DescriptionBullet1.Name = "m_DescriptionBullet1";
            this.m_DescriptionBullet1.ReadOnly = true;
            this.m_DescriptionBullet1.TabStop = false;
            this.m_DescriptionBullet1.Text = ReconcileIdentifyResource.String1;
            // 
            // m_DescriptionBullet3
            // 
            this.m_DescriptionBullet3.BackColor = System.Drawing.Color.White;
            this.m_DescriptionBullet3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_DescriptionBullet3, "m_DescriptionBullet3");
            this.m_DescriptionBullet3.Name = "m_DescriptionBullet3";
            this.m_DescriptionBullet3.ReadOnly = true;
            this.m_DescriptionBullet3.TabStop = false;
            this.m_DescriptionBullet3.Text = ReconcileIdentifyResource.String1;
            // 
            // m_ReportLabel2
            // 
            resources.ApplyResources(this.m_ReportLabel2, "m_ReportLabel2");
            this.m_ReportLabel2.BackColor = System.Drawing.Color.White;
            this.m_ReportLabel2.ForeColor = System.Drawing.Color.Black;
            this.m_ReportLabel2.Name = "m_ReportLabel2";
            // 
            // m_VideoLabel2
            // 
            resources.ApplyResources(this.m_VideoLabel2, "m_VideoLabel2");
            this.m_VideoLabel2.BackColor = System.Drawing.Color.White;
            this.m_VideoLabel2.ForeColor = System.Drawing.Color.Black;
            this.m_VideoLabel2.Name = "m_VideoLabel2";
            // 
            // m_ReportLabel
            // 
            resources.ApplyResources(this.m_ReportLabel, "m_ReportLabel");
            this.m_ReportLabel.BackColor = System.Drawing.Color.White;
            this.m_ReportLabel.ForeColor = System.Drawing.Color.Black;
            this.m_ReportLabel.Name = "m_ReportLabel";
            // 
            // m_VideoLabel
            // 
            resources.ApplyResources(this.m_VideoLabel, "m_VideoLabel");
            this.m_VideoLabel.BackColor = System.Drawing.Color.White;
            this.m_VideoLabel.ForeColor = System.Drawing.Color.Black;
            this.m_VideoLabel.Name = "m_VideoLabel";
            // 
            // m_ReportLinklabel
            // 
            resources.ApplyResources(this.m_ReportLinklabel, "m_ReportLinklabel");
            this.m_ReportLinklabel.BackColor = System.Drawing.Color.White;
            this.m_ReportLinklabel.Name = "m_ReportLinklabel";
            this.m_ReportLinklabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_ReportLinklabel_LinkClicked);
            // 
            // m_Watch_VideoLinklabel
            // 
            resources.ApplyResources(this.m_Watch_VideoLinklabel, "m_Watch_VideoLinklabel");
            this.m_Watch_VideoLinklabel.BackColor = System.Drawing.Color.White;
            this.m_Watch_VideoLinklabel.Name = "m_Watch_VideoLinklabel";
            this.m_Watch_VideoLinklabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_Watch_VideoLinklabel_LinkClicked);
            // 
            // m_Report_ImageBox
            // 
            this.m_Report_ImageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_Report_ImageBox, "m_Report_ImageBox");
            this.m_Report_ImageBox.Name = "m_Report_ImageBox";
            this.m_Report_ImageBox.TabStop = false;
            // 
            // m_Video_ImageBox
            // 
            this.m_Video_ImageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_Video_ImageBox, "m_Video_ImageBox");
            this.m_Video_ImageBox.Name = "m_Video_ImageBox";
            this.m_Video_ImageBox.TabStop = false;
            // 
            // m_SubHeaderlbl3
            // 
            resources.ApplyResources(this.m_SubHeaderlbl3, "m_SubHeaderlbl3");
            this.m_SubHeaderlbl3.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl3.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl3.Name = "m_SubHeaderlbl3";
            // 
            // m_fenriVexupportlinkLabel
            // 
            resources.ApplyResources(this.m_fenriVexupportlinkLabel, "m_fenriVexupportlinkLabel");
            this.m_fenriVexupportlinkLabel.BackColor = System.Drawing.Color.White;
            this.m_fenriVexupportlinkLabel.Name = "m_fenriVexupportlinkLabel";
            this.m_fenriVexupportlinkLabel.TabStop = true;
            this.m_fenriVexupportlinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_fenriVexupportlinkLabel_LinkClicked);
            // 
            // m_findadvisorLabel
            // 
            resources.ApplyResources(this.m_findadvisorLabel, "m_findadvisorLabel");
            this.m_findadvisorLabel.BackColor = System.Drawing.Color.White;
            this.m_findadvisorLabel.Name = "m_findadvisorLabel";
            this.m_findadvisorLabel.TabStop = true;
            this.m_findadvisorLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_findadvisorLabel_LinkClicked);
            // 
            // m_howtolinkLabel
            // 
            resources.ApplyResources(this.m_howtolinkLabel, "m_howtolinkLabel");
            this.m_howtolinkLabel.BackColor = System.Drawing.Color.White;
            this.m_howtolinkLabel.Name = "m_howtolinkLabel";
            this.m_howtolinkLabel.TabStop = true;
            this.m_howtolinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_howtolinkLabel_LinkClicked);
            // 
            // m_DescriptionTextLabel11
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel11, "m_DescriptionTextLabel11");
            this.m_DescriptionTextLabel11.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.m_DescriptionTextLabel11.Name = "m_DescriptionTextLabel11";
            // 
            // m_SubHeaderlbl2
            // 
            resources.ApplyResources(this.m_SubHeaderlbl2, "m_SubHeaderlbl2");
            this.m_SubHeaderlbl2.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl2.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl2.Name = "m_SubHeaderlbl2";
            // 
            // m_DescriptionTextLabel9
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel9, "m_DescriptionTextLabel9");
            this.m_DescriptionTextLabel9.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel9.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel9.Name = "m_DescriptionTextLabel9";
            // 
            // m_DescriptionTextLabel8
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel8, "m_DescriptionTextLabel8");
            this.m_DescriptionTextLabel8.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel8.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel8.Name = "m_DescriptionTextLabel8";
            // 
            // m_DescriptionTextLabel7
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel7, "m_DescriptionTextLabel7");
            this.m_DescriptionTextLabel7.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel7.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel7.Name = "m_DescriptionTextLabel7";
            // 
            // m_DescriptionTextLabel6
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel6, "m_DescriptionTextLabel6");
            this.m_DescriptionTextLabel6.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel6.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel6.Name = "m_DescriptionTextLabel6";
            // 
            // m_DescriptionTextLabel5
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel5, "m_DescriptionTextLabel5");
            this.m_DescriptionTextLabel5.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(79)))), ((int)(((byte)(107)))));
            this.m_DescriptionTextLabel5.Name = "m_DescriptionTextLabel5";
            // 
            // m_DescriptionTextLabel4
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel4, "m_DescriptionTextLabel4");
            this.m_DescriptionTextLabel4.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel4.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel4.Name = "m_DescriptionTextLabel4";
            // 
            // m_DescriptionTextLabel3
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel3, "m_DescriptionTextLabel3");
            this.m_DescriptionTextLabel3.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel3.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel3.Name = "m_DescriptionTextLabel3";
            // 
            // m_DescriptionTextLabel2
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel2, "m_DescriptionTextLabel2");
            this.m_DescriptionTextLabel2.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel2.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel2.Name = "m_DescriptionTextLabel2";
            // 
            // m_DescriptionTextLabel1
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel1, "m_DescriptionTextLabel1");
            this.m_DescriptionTextLabel1.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(79)))), ((int)(((byte)(107)))));
            this.m_DescriptionTextLabel1.Name = "m_DescriptionTextLabel1";
            // 
            // m_SubHeaderlbl
            // 
            resources.ApplyResources(this.m_SubHeaderlbl, "m_SubHeaderlbl");
            this.m_SubHeaderlbl.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl.Name = "m_SubHeaderlbl";
            // 
            // m_Headerlbl
            // 
            resources.ApplyResources(this.m_Headerlbl, "m_Headerlbl");
            this.m_Headerlbl.BackColor = System.Drawing.Color.White;
            this.m_Headerlbl.ForeColor = System.Drawing.Color.Black;
            this.m_Headerlbl.Name = "m_Headerlbl";
            // 
            // m_OuterPanel
            // 
            this.m_OuterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_OuterPanel.Controls.Add(this.m_HowToReconcilePanel);
            this.m_OuterPanel.Controls.Add(this.m_HowToReconcileButton);
            this.m_OuterPanel.Controls.Add(this.m_TaxDiscrepancyPanel);
            this.m_OuterPanel.Controls.Add(this.m_TaxDiscrepancyButton);
            this.m_OuterPanel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_OuterPanel, "m_OuterPanel");
            this.m_OuterPanel.Name = "m_OuterPanel";
            this.m_OuterPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OuterPanel_Paint);
            // 
            // m_HowToReconcilePanel
            // 
            this.m_HowToReconcilePanel.BackColor = System.Drawing.Color.White;
            this.m_HowToReconcilePanel.Controls.Add(this.m_HowToReconcileLayout);
            resources.ApplyResources(this.m_HowToReconcilePanel, "m_HowToReconcilePanel");
            this.m_HowToReconcilePanel.Name = "m_HowToReconcilePanel";
            // 
            // m_HowToReconcileLayout
            // 
            this.m_HowToReconcileLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.m_HowToReconcileLayout, "m_HowToReconcileLayout");
            this.m_HowToReconcileLayout.Controls.Add(this.m_HowToReconcilePanelInner, 1, 1);
            this.m_HowToReconcileLayout.Controls.Add(this.RecoImagePictureBox, 0, 1);
            this.m_HowToReconcileLayout.Controls.Add(this.textpanel, 0, 0);
            this.m_HowToReconcileLayout.Name = "m_HowToReconcileLayout";
            // 
            // m_HowToReconcilePanelInner
            // 
            this.m_HowToReconcilePanelInner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_FederalLegislationHelpLink);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_ReconcileOptionRadBtn4Label);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_ReconcileOptionRadBtn4);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_Option3NotePanel);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_WizardOptionLabel);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_Inner2Panel);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_ReconcileOptionRadBtn1);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_Inner1Panel);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_ReconcileOptionRadBtn2);
            this.m_HowToReconcilePanelInner.Controls.Add(this.m_ReconcileOptionRadBtn3);
            resources.ApplyResources(this.m_HowToReconcilePanelInner, "m_HowToReconcilePanelInner");
            this.m_HowToReconcilePanelInner.Name = "m_HowToReconcilePanelInner";
            // 
            // m_FederalLegislationHelpLink
            // 
            resources.ApplyResources(this.m_FederalLegislationHelpLink, "m_FederalLegislationHelpLink");
            this.m_FederalLegislationHelpLink.Name = "m_FederalLegislationHelpLink";
            this.m_FederalLegislationHelpLink.TabStop = true;
            this.m_FederalLegislationHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FederalLegislationHelpLink_LinkClicked);
            // 
            // m_ReconcileOptionRadBtn4Label
            // 
            resources.ApplyResources(this.m_ReconcileOptionRadBtn4Label, "m_ReconcileOptionRadBtn4Label");
            this.m_ReconcileOptionRadBtn4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_ReconcileOptionRadBtn4Label.ForeColor = System.Drawing.Color.Black;
            this.m_ReconcileOptionRadBtn4Label.Name = "m_ReconcileOptionRadBtn4Label";
            // 
            // m_ReconcileOptionRadBtn4
            // 
            resources.ApplyResources(this.m_ReconcileOptionRadBtn4, "m_ReconcileOptionRadBtn4");
            this.m_ReconcileOptionRadBtn4.ForeColor = System.Drawing.Color.Black;
            this.m_ReconcileOptionRadBtn4.Name = "m_ReconcileOptionRadBtn4";
            this.m_ReconcileOptionRadBtn4.TabStop = true;
            this.m_ReconcileOptionRadBtn4.UseVisualStyleBackColor = true;
            this.m_ReconcileOptionRadBtn4.CheckedChanged += new System.EventHandler(this.m_ReconcileOptionRadBtn4_CheckedChanged);
            // 
            // m_Option3NotePanel
            // 
            this.m_Option3NotePanel.Controls.Add(this.m_Option3Note3);
            this.m_Option3NotePanel.Controls.Add(this.m_Option3Note2);
            this.m_Option3NotePanel.Controls.Add(this.m_Option3Note1);
            resources.ApplyResources(this.m_Option3NotePanel, "m_Option3NotePanel");
            this.m_Option3NotePanel.Name = "m_Option3NotePanel";
            // 
            // m_Option3Note3
            // 
            resources.ApplyResources(this.m_Option3Note3, "m_Option3Note3");
            this.m_Option3Note3.Name = "m_Option3Note3";
            // 
            // m_Option3Note2
            // 
            resources.ApplyResources(this.m_Option3Note2, "m_Option3Note2");
            this.m_Option3Note2.Name = "m_Option3Note2";
            // 
            // m_Option3Note1
            // 
            resources.ApplyResources(this.m_Option3Note1, "m_Option3Note1");
            this.m_Option3Note1.Name = "m_Option3Note1";
            // 
            // m_WizardOptionLabel
            // 
            resources.ApplyResources(this.m_WizardOptionLabel, "m_WizardOptionLabel");
            this.m_WizardOptionLabel.ForeColor = System.Drawing.Color.Black;
            this.m_WizardOptionLabel.Name = "m_WizardOptionLabel";
            // 
            // m_Inner2Panel
            // 
            this.m_Inner2Panel.Controls.Add(this.m_ExpenseAccountList);
            this.m_Inner2Panel.Controls.Add(this.m_IncomeAccountList);
            this.m_Inner2Panel.Controls.Add(this.m_Inner2RadBtn2);
            this.m_Inner2Panel.Controls.Add(this.m_Inner2RadBtn1);
            resources.ApplyResources(this.m_Inner2Panel, "m_Inner2Panel");
            this.m_Inner2Panel.Name = "m_Inner2Panel";
            // 
            // m_ExpenseAccountList
            // 
            this.m_ExpenseAccountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ExpenseAccountList.DropDownWidth = 160;
            resources.ApplyResources(this.m_ExpenseAccountList, "m_ExpenseAccountList");
            this.m_ExpenseAccountList.FormattingEnabled = true;
            this.m_ExpenseAccountList.Name = "m_ExpenseAccountList";
            this.m_ExpenseAccountList.SelectedIndexChanged += new System.EventHandler(this.m_Inner2RadBtn2_CheckedChanged);
            // 
            // m_IncomeAccountList
            // 
            this.m_IncomeAccountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_IncomeAccountList.DropDownWidth = 160;
            resources.ApplyResources(this.m_IncomeAccountList, "m_IncomeAccountList");
            this.m_IncomeAccountList.FormattingEnabled = true;
            this.m_IncomeAccountList.Name = "m_IncomeAccountList";
            this.m_IncomeAccountList.SelectedIndexChanged += new System.EventHandler(this.m_Inner2RadBtn1_CheckedChanged);
            // 
            // m_Inner2RadBtn2
            // 
            resources.ApplyResources(this.m_Inner2RadBtn2, "m_Inner2RadBtn2");
            this.m_Inner2RadBtn2.ForeColor = System.Drawing.Color.Black;
            this.m_Inner2RadBtn2.Name = "m_Inner2RadBtn2";
            this.m_Inner2RadBtn2.TabStop = true;
            this.m_Inner2RadBtn2.UseVisualStyleBackColor = true;
            this.m_Inner2RadBtn2.CheckedChanged += new System.EventHandler(this.m_Inner2RadBtn2_CheckedChanged);
            // 
            // m_Inner2RadBtn1
            // 
            resources.ApplyResources(this.m_Inner2RadBtn1, "m_Inner2RadBtn1");
            this.m_Inner2RadBtn1.ForeColor = System.Drawing.Color.Black;
            this.m_Inner2RadBtn1.Name = "m_Inner2RadBtn1";
            this.m_Inner2RadBtn1.TabStop = true;
            this.m_Inner2RadBtn1.UseVisualStyleBackColor = true;
            this.m_Inner2RadBtn1.CheckedChanged += new System.EventHandler(this.m_Inner2RadBtn1_CheckedChanged);
            // 
            // m_ReconcileOptionRadBtn1
            // 
            resources.ApplyResources(this.m_ReconcileOptionRadBtn1, "m_ReconcileOptionRadBtn1");
            this.m_ReconcileOptionRadBtn1.ForeColor = System.Drawing.Color.Black;
            this.m_ReconcileOptionRadBtn1.Name = "m_ReconcileOptionRadBtn1";
            this.m_ReconcileOptionRadBtn1.TabStop = true;
            this.m_ReconcileOptionRadBtn1.UseVisualStyleBackColor = true;
            this.m_ReconcileOptionRadBtn1.CheckedChanged += new System.EventHandler(this.ReconcileOptionRadBtn1_CheckedChanged);
            // 
            // m_Inner1Panel
            // 
            this.m_Inner1Panel.Controls.Add(this.m_NoteText);
            this.m_Inner1Panel.Controls.Add(this.m_Inner1RadBtn2);
            this.m_Inner1Panel.Controls.Add(this.m_Inner1RadBtn1);
            resources.ApplyResources(this.m_Inner1Panel, "m_Inner1Panel");
            this.m_Inner1Panel.Name = "m_Inner1Panel";
            // 
            // m_NoteText
            // 
            this.m_NoteText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_NoteText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_NoteText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_NoteText, "m_NoteText");
            this.m_NoteText.Name = "m_NoteText";
            this.m_NoteText.ReadOnly = true;
            this.m_NoteText.Text = ReconcileIdentifyResource.String1;
            // 
            // m_Inner1RadBtn2
            // 
            resources.ApplyResources(this.m_Inner1RadBtn2, "m_Inner1RadBtn2");
            this.m_Inner1RadBtn2.ForeColor = System.Drawing.Color.Black;
            this.m_Inner1RadBtn2.Name = "m_Inner1RadBtn2";
            this.m_Inner1RadBtn2.TabStop = true;
            this.m_Inner1RadBtn2.UseVisualStyleBackColor = true;
            this.m_Inner1RadBtn2.CheckedChanged += new System.EventHandler(this.m_Inner1RadBtn2_CheckedChanged);
            // 
            // m_Inner1RadBtn1
            // 
            resources.ApplyResources(this.m_Inner1RadBtn1, "m_Inner1RadBtn1");
            this.m_Inner1RadBtn1.ForeColor = System.Drawing.Color.Black;
            this.m_Inner1RadBtn1.Name = "m_Inner1RadBtn1";
            this.m_Inner1RadBtn1.TabStop = true;
            this.m_Inner1RadBtn1.UseVisualStyleBackColor = true;
            this.m_Inner1RadBtn1.CheckedChanged += new System.EventHandler(this.m_Inner1RadBtn1_CheckedChanged);
            // 
            // m_ReconcileOptionRadBtn2
            // 
            resources.ApplyResources(this.m_ReconcileOptionRadBtn2, "m_ReconcileOptionRadBtn2");
            this.m_ReconcileOptionRadBtn2.ForeColor = System.Drawing.Color.Black;
            this.m_ReconcileOptionRadBtn2.Name = "m_ReconcileOptionRadBtn2";
            this.m_ReconcileOptionRadBtn2.TabStop = true;
            this.m_ReconcileOptionRadBtn2.UseVisualStyleBackColor = true;
            this.m_ReconcileOptionRadBtn2.CheckedChanged += new System.EventHandler(this.ReconcileOptionRadBtn2_CheckedChanged);
            // 
            // m_ReconcileOptionRadBtn3
            // 
            resources.ApplyResources(this.m_ReconcileOptionRadBtn3, "m_ReconcileOptionRadBtn3");
            this.m_ReconcileOptionRadBtn3.ForeColor = System.Drawing.Color.Black;
            this.m_ReconcileOptionRadBtn3.Name = "m_ReconcileOptionRadBtn3";
            this.m_ReconcileOptionRadBtn3.TabStop = true;
            this.m_ReconcileOptionRadBtn3.UseVisualStyleBackColor = true;
            this.m_ReconcileOptionRadBtn3.CheckedChanged += new System.EventHandler(this.ReconcileOptionRadBtn3_CheckedChanged);
            // 
            // RecoImagePictureBox
            // 
            this.RecoImagePictureBox.Image = ReconcileTaxAgencySelectionResource.Recommended;
            resources.ApplyResources(this.RecoImagePictureBox, "RecoImagePictureBox");
            this.RecoImagePictureBox.Name = "RecoImagePictureBox";
            this.RecoImagePictureBox.TabStop = false;
            // 
            // textpanel
            // 
            this.textpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_HowToReconcileLayout.SetColumnSpan(this.textpanel, 2);
            this.textpanel.Controls.Add(this.m_Info_richTextBox);
            resources.ApplyResources(this.textpanel, "textpanel");
            this.textpanel.Name = "textpanel";
            // 
            // m_Info_richTextBox
            // 
            this.m_Info_richTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_Info_richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_Info_richTextBox, "m_Info_richTextBox");
            this.m_Info_richTextBox.Name = "m_Info_richTextBox";
            this.m_Info_richTextBox.ReadOnly = true;
            this.m_Info_richTextBox.Text = ReconcileIdentifyResource.String1;
            // 
            // m_HowToReconcileButton
            // 
            this.m_HowToReconcileButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.m_HowToReconcileButton, "m_HowToReconcileButton");
            this.m_HowToReconcileButton.ForeColor = System.Drawing.Color.Black;
            this.m_HowToReconcileButton.Image = ReconcileTaxAgencySelectionResource.ClosedImage;
            this.m_HowToReconcileButton.Name = "m_HowToReconcileButton";
            this.m_HowToReconcileButton.UseVisualStyleBackColor = false;
            this.m_HowToReconcileButton.Click += new System.EventHandler(this.HowToRecocileBtn_Click);
            // 
            // m_TaxDiscrepancyPanel
            // 
            this.m_TaxDiscrepancyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_TaxDiscrepancysubLabel);
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_HowToReconcileRadBtn2);
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_HowToReconcileRadBtn1);
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_TaxOwingDisplayControlRight);
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_TaxOwingDisplayControlLeft);
            this.m_TaxDiscrepancyPanel.Controls.Add(this.m_TaxDiscrepancyLabel);
            resources.ApplyResources(this.m_TaxDiscrepancyPanel, "m_TaxDiscrepancyPanel");
            this.m_TaxDiscrepancyPanel.Name = "m_TaxDiscrepancyPanel";
            // 
            // m_TaxDiscrepancysubLabel
            // 
            resources.ApplyResources(this.m_TaxDiscrepancysubLabel, "m_TaxDiscrepancysubLabel");
            this.m_TaxDiscrepancysubLabel.ForeColor = System.Drawing.Color.Black;
            this.m_TaxDiscrepancysubLabel.Name = "m_TaxDiscrepancysubLabel";
            // 
            // m_HowToReconcileRadBtn2
            // 
            resources.ApplyResources(this.m_HowToReconcileRadBtn2, "m_HowToReconcileRadBtn2");
            this.m_HowToReconcileRadBtn2.ForeColor = System.Drawing.Color.Black;
            this.m_HowToReconcileRadBtn2.Name = "m_HowToReconcileRadBtn2";
            this.m_HowToReconcileRadBtn2.TabStop = true;
            this.m_HowToReconcileRadBtn2.UseVisualStyleBackColor = true;
            this.m_HowToReconcileRadBtn2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // m_HowToReconcileRadBtn1
            // 
            resources.ApplyResources(this.m_HowToReconcileRadBtn1, "m_HowToReconcileRadBtn1");
            this.m_HowToReconcileRadBtn1.ForeColor = System.Drawing.Color.Black;
            this.m_HowToReconcileRadBtn1.Name = "m_HowToReconcileRadBtn1";
            this.m_HowToReconcileRadBtn1.TabStop = true;
            this.m_HowToReconcileRadBtn1.UseVisualStyleBackColor = true;
            this.m_HowToReconcileRadBtn1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // m_TaxOwingDisplayControlRight
            // 
            this.m_TaxOwingDisplayControlRight.AgencyType = 0;
            this.m_TaxOwingDisplayControlRight.BackColor = System.Drawing.Color.White;
            this.m_TaxOwingDisplayControlRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_TaxOwingDisplayControlRight, "m_TaxOwingDisplayControlRight");
            this.m_TaxOwingDisplayControlRight.Name = "m_TaxOwingDisplayControlRight";
            // 
            // m_TaxOwingDisplayControlLeft
            // 
            this.m_TaxOwingDisplayControlLeft.AgencyType = 0;
            this.m_TaxOwingDisplayControlLeft.BackColor = System.Drawing.Color.White;
            this.m_TaxOwingDisplayControlLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_TaxOwingDisplayControlLeft, "m_TaxOwingDisplayControlLeft");
            this.m_TaxOwingDisplayControlLeft.Name = "m_TaxOwingDisplayControlLeft";
            // 
            // m_TaxDiscrepancyLabel
            // 
            resources.ApplyResources(this.m_TaxDiscrepancyLabel, "m_TaxDiscrepancyLabel");
            this.m_TaxDiscrepancyLabel.ForeColor = System.Drawing.Color.Black;
            this.m_TaxDiscrepancyLabel.Name = "m_TaxDiscrepancyLabel";
            // 
            // m_TaxDiscrepancyButton
            // 
            this.m_TaxDiscrepancyButton.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.m_TaxDiscrepancyButton, "m_TaxDiscrepancyButton");
            this.m_TaxDiscrepancyButton.ForeColor = System.Drawing.Color.White;
            this.m_TaxDiscrepancyButton.Image = ReconcileTaxAgencySelectionResource.SelectedImage;
            this.m_TaxDiscrepancyButton.Name = "m_TaxDiscrepancyButton";
            this.m_TaxDiscrepancyButton.UseVisualStyleBackColor = false;
            this.m_TaxDiscrepancyButton.Click += new System.EventHandler(this.TaxDiscrepancyBtn_Click);
            // 
            // RoundEdgePanel
            // 
            this.RoundEdgePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.RoundEdgePanel.Controls.Add(this.m_DescriptionTextLabel10);
            resources.ApplyResources(this.RoundEdgePanel, "RoundEdgePanel");
            this.RoundEdgePanel.ForeColor = System.Drawing.Color.Black;
            this.RoundEdgePanel.Name = "RoundEdgePanel";
            // 
            // m_DescriptionTextLabel10
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel10, "m_DescriptionTextLabel10");
            this.m_DescriptionTextLabel10.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel10.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel10.Name = "m_DescriptionTextLabel10";
            // 
            // ReconcileTaxAgencySelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.m_DescriptionBullet2);
            this.Controls.Add(this.m_DescriptionBullet1);
            this.Controls.Add(this.m_DescriptionBullet3);
            this.Controls.Add(this.m_ReportLabel2);
            this.Controls.Add(this.m_VideoLabel2);
            this.Controls.Add(this.m_ReportLabel);
            this.Controls.Add(this.m_VideoLabel);
            this.Controls.Add(this.m_ReportLinklabel);
            this.Controls.Add(this.m_Watch_VideoLinklabel);
            this.Controls.Add(this.m_Report_ImageBox);
            this.Controls.Add(this.m_Video_ImageBox);
            this.Controls.Add(this.m_SubHeaderlbl3);
            this.Controls.Add(this.m_fenriVexupportlinkLabel);
            this.Controls.Add(this.m_findadvisorLabel);
            this.Controls.Add(this.m_howtolinkLabel);
            this.Controls.Add(this.m_DescriptionTextLabel11);
            this.Controls.Add(this.m_SubHeaderlbl2);
            this.Controls.Add(this.m_DescriptionTextLabel9);
            this.Controls.Add(this.m_DescriptionTextLabel8);
            this.Controls.Add(this.m_DescriptionTextLabel7);
            this.Controls.Add(this.m_DescriptionTextLabel6);
            this.Controls.Add(this.m_DescriptionTextLabel5);
            this.Controls.Add(this.m_DescriptionTextLabel4);
            this.Controls.Add(this.m_DescriptionTextLabel3);
            this.Controls.Add(this.m_DescriptionTextLabel2);
            this.Controls.Add(this.m_DescriptionTextLabel1);
            this.Controls.Add(this.m_SubHeaderlbl);
            this.Controls.Add(this.m_Headerlbl);
            this.Controls.Add(this.m_OuterPanel);
            this.Controls.Add(this.RoundEdgePanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ReconcileTaxAgencySelection";
            ((System.ComponentModel.ISupportInitialize)(this.m_Report_ImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Video_ImageBox)).EndInit();
            this.m_OuterPanel.ResumeLayout(false);
            this.m_HowToReconcilePanel.ResumeLayout(false);
            this.m_HowToReconcileLayout.ResumeLayout(false);
            this.m_HowToReconcilePanelInner.ResumeLayout(false);
            this.m_HowToReconcilePanelInner.PerformLayout();
            this.m_Option3NotePanel.ResumeLayout(false);
            this.m_Option3NotePanel.PerformLayout();
            this.m_Inner2Panel.ResumeLayout(false);
            this.m_Inner2Panel.PerformLayout();
            this.m_Inner1Panel.ResumeLayout(false);
            this.m_Inner1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecoImagePictureBox)).EndInit();
            this.textpanel.ResumeLayout(false);
            this.m_TaxDiscrepancyPanel.ResumeLayout(false);
            this.m_TaxDiscrepancyPanel.PerformLayout();
            this.RoundEdgePanel.ResumeLayout(false);
            this.RoundEdgePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
