/*
 * Runs a wizard step where the user picks how to absorb the difference between a tax agency's
 * amount and ReconcileAdjust.s_DifferencesBalance: either move it to an income or expense account,
 * or add it to the sales tax return. The constructor fills the labels and account lists, restores
 * any earlier choice from the controller's saved XML, and then lays out the panels. Radio and
 * combo handlers keep RequiredFieldsSet current through ChangeWizardState, which raises
 * WizardStateChanged. LoadData refreshes the text and amounts, and Next or Previous serialise the
 * choice back to the controller under this step id and agency id.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using Intuit.FenriVex.UI.CustomControls;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    public partial class ReconcileAdjustAdditionalBalance : TRWStepPanel
    {
        /// <summary>
        /// Records the most recent sub-option handler that ran (1 to 4). It starts at -1.
        /// </summary>
        private int OptionSelected;

        #region public methods

        /// <summary>
        /// The order matters: the owing control gets its strings before SetStrings reads them back,
        /// and LoadAccounts fills the combos before ResetToSavedState restores a SelectedIndex into
        /// them.
        /// </summary>
        public ReconcileAdjustAdditionalBalance()
        {
            InitializeComponent();

            OptionSelected = -1;
            StepId = (int)ReconcileWizardStepIds.ReconcileAdjustAdditionalBalance;
            StepName = ReconcileAdjustAdditionalBalanceResource.STEPNAME;

            // The step starts not ready. Restoring a saved choice below fires the radio handlers,
            // which can set it to true.
            RequiredFieldsSet = false;
            taxOwingDisplayControl.SetStrings(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(),
                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, TaxReconcileWizard.SelectedTaxAgencyDetails.amount,
                TaxReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);
            m_WarningImage.Image = ReconcileAdjustAdditionalBalanceResource.RIA_Alert_16x16_N;
            SetStrings();
            LoadAccounts();

            ResetToSavedState();

            // ManagePanels runs last so the layout matches any radio state that ResetToSavedState
            // restored.
            ManagePanels();
        }

        /// <summary>
        /// Labels receive the raw resource templates here. Their %1 placeholders are filled only
        /// later, by SetAmountStrings from LoadData.
        /// </summary>
        private void SetStrings()
        {
            m_TitleLabel1.Text = ReconcileAdjustAdditionalBalanceResource.THEAMOUNTOF;
            m_TitleLabel2.Text = ReconcileAdjustAdditionalBalanceResource.TITLELABEL2;
            m_TitleLabel3.Text = ReconcileAdjustAdditionalBalanceResource.TITLELABEL3;
            m_TitleLabel4.Text = ReconcileAdjustAdditionalBalanceResource.TITLELABEL4;
            m_PleaseChoose_Label.Text = ReconcileAdjustAdditionalBalanceResource.TOCONTINUE;
            m_InfoLine1_Label.Text = ReconcileAdjustAdditionalBalanceResource.RECALCULATIONOF;
            m_InfoLine2_Label.Text = ReconcileAdjustAdditionalBalanceResource.TOCONTINUEAND;
            m_InfoLine3_Label.Text = ReconcileAdjustAdditionalBalanceResource.BALANCEDUE;
                       
            // The third string from the owing control is parsed as the agency amount. If parsing
            // fails, the amount stays 0.
            string[] taxInfo = taxOwingDisplayControl.GetStrings();
            double amount = 0;
            double.TryParse(taxInfo[2], out amount);
            amount -= ReconcileAdjust.s_DifferencesBalance;

            // Zero counts as non-negative. For example, with 100 owing and a differences balance
            // of 30, the remainder is 70, so choiceRadio3 and choiceRadio5 read INCREASE. With 20
            // and 30 the remainder is -10, and the wording swaps.
            if(amount >= 0)
            {
                choiceRadio3.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO3.Replace("%1", ReconcileAdjustAdditionalBalanceResource.INCREASE);
                choiceRadio4.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO4.Replace("%1", ReconcileAdjustAdditionalBalanceResource.DECREASE);
                choiceRadio5.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO5.Replace("%1", ReconcileAdjustAdditionalBalanceResource.INCREASE);
                choiceRadio6.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO6.Replace("%1", ReconcileAdjustAdditionalBalanceResource.DECREASE);
            }
            else
            {
                choiceRadio3.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO3.Replace("%1", ReconcileAdjustAdditionalBalanceResource.DECREASE);
                choiceRadio4.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO4.Replace("%1", ReconcileAdjustAdditionalBalanceResource.INCREASE);
                choiceRadio5.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO5.Replace("%1", ReconcileAdjustAdditionalBalanceResource.DECREASE);
                choiceRadio6.Text = ReconcileAdjustAdditionalBalanceResource.CHOICERADIO6.Replace("%1", ReconcileAdjustAdditionalBalanceResource.INCREASE);
            }                         

            m_NoteLabel_1.Text = ReconcileAdjustAdditionalBalanceResource.NOTELABEL1;
            m_NoteLabel_2.Text = ReconcileAdjustAdditionalBalanceResource.NOTELABEL2;
            m_NoteLabel_3.Text = ReconcileAdjustAdditionalBalanceResource.NOTELABEL3;
            m_NoteLabel_4.Text = ReconcileAdjustAdditionalBalanceResource.NOTELABEL4;
        }

        /// <summary>
        /// Restores the radio and combo choices from the XML that SaveState stored for this step
        /// and agency. If nothing was stored, the designer defaults stay.
        /// </summary>
        private void ResetToSavedState()
        {
            string savedXML = ReconcileWizardController.GetState(StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);
            if (string.IsNullOrEmpty(savedXML))
            {
                return;
            }

            XmlDocument stepInfo = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs.
            stepInfo.XmlResolver = null;
            stepInfo.LoadXml(savedXML);

            XmlNodeList optionSelectedList = stepInfo.GetElementsByTagName("OptionSelected");
            if (optionSelectedList != null && optionSelectedList.Count > 0)
            {
                // The codes match those written by BuildStateXML. Setting Checked fires each
                // button's CheckedChanged handler, so wizard readiness and panel visibility update
                // as a side effect.
                if (optionSelectedList[0].InnerText == "1")
                {
                    m_choiceRadio1.Checked = true;
                    choiceRadio3.Checked = true;

                    //Find, and set the account settings
                    XmlNodeList accountList = stepInfo.GetElementsByTagName("AccountSelected");
                    int account;
                    // AccountSelected holds a list position, not an account name. A stored -1 or
                    // any non-number leaves or clears the selection, depending on TryParse.
                    if (int.TryParse(accountList[0].InnerText, out account))
                    {
                        m_IncomeAccountList.SelectedIndex = account;
                    }
                }
                else if (optionSelectedList[0].InnerText == "2")
                {
                    m_choiceRadio1.Checked = true;
                    choiceRadio4.Checked = true;

                    //Find, and set the account settings
                    XmlNodeList accountList = stepInfo.GetElementsByTagName("AccountSelected");
                    int account;
                    if (int.TryParse(accountList[0].InnerText, out account))
                    {
                        m_ExpenseAccountList.SelectedIndex = account;
                    }
                }
                else if (optionSelectedList[0].InnerText == "3")
                {
                    m_choiceRadio2.Checked = true;
                    choiceRadio5.Checked = true; 
                }
                else
                {
                    m_choiceRadio2.Checked = true;
                    choiceRadio6.Checked = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the static text first and then overwrites the info and top-level radio labels
        /// with the current amounts, so the order of these two calls must stay as it is.
        /// </summary>
        public override void LoadData()
        {
            SetStrings();
            SetAmountStrings();
            ManagePanels();            
        }

        #endregion

        #region private methods

        /// <summary>
        /// Combo items follow the order of the shared lists, so the saved indices stay meaningful
        /// only while those lists keep the same order.
        /// </summary>
        private void LoadAccounts()
        {
            m_IncomeAccountList.Items.Clear();
            foreach (String account in ReconcileTaxAgencySelection.IncomeAccountsList)
            {
                m_IncomeAccountList.Items.Add(account);
            }

            m_ExpenseAccountList.Items.Clear();
            foreach (String account in ReconcileTaxAgencySelection.ExpenseAccountsList)
            {
                m_ExpenseAccountList.Items.Add(account);
            }
        }

        #endregion

        #region implementation of TRWStepPanel methods

        /// <summary>
        /// Both directions save, so returning to this step restores the user's choice.
        /// </summary>
        public override void HandleNextClick()
        {
            SaveState();
        }

        public override void HandlePrevClick()
        {
            SaveState();
        }
       
        protected override void SaveState()
        {
            // The state is keyed by step id and agency id, the same keys ResetToSavedState reads
            // with.
            string stepInfo = BuildStateXML();
            ReconcileWizardController.SetState(this.StepId, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, stepInfo);
        }

        /// <summary>
        /// Writes a root ReconcileAdjustAdditionalBalance element with an OptionSelected code: 1
        /// for income, 2 for expense, 3 for choiceRadio5, 4 for choiceRadio6. Codes 1 and 2 also
        /// carry AccountSelected with the combo's SelectedIndex. If no top-level radio, or no
        /// sub-option under it, is checked, the root stays empty and restoring changes nothing.
        /// </summary>
        protected string BuildStateXML()
        {
            XmlDocument stepInfo = new XmlDocument();

            // Create the XML declaration
            XmlNode declaration = stepInfo.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            stepInfo.AppendChild(declaration);

            XmlElement root = stepInfo.CreateElement("", "ReconcileAdjustAdditionalBalance", "");
            stepInfo.AppendChild(root);
            XmlElement elem;
            XmlText elemValue;
            if (m_choiceRadio1.Checked)
            {
                if (choiceRadio3.Checked)
                {
                    elem = stepInfo.CreateElement("", "OptionSelected", "");
                    elemValue = stepInfo.CreateTextNode("1");
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);

                    elem = stepInfo.CreateElement("", "AccountSelected", "");
                    // An unselected combo saves -1.
                    elemValue = stepInfo.CreateTextNode(m_IncomeAccountList.SelectedIndex.ToString());
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);
                }
                else if (choiceRadio4.Checked) 
                {
                    elem = stepInfo.CreateElement("", "OptionSelected", "");
                    elemValue = stepInfo.CreateTextNode("2");
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);

                    elem = stepInfo.CreateElement("", "AccountSelected", "");
                    elemValue = stepInfo.CreateTextNode(m_ExpenseAccountList.SelectedIndex.ToString());
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);
                }
            }
            else if (m_choiceRadio2.Checked)
            {
                if (choiceRadio5.Checked)
                {
                    elem = stepInfo.CreateElement("", "OptionSelected", "");
                    elemValue = stepInfo.CreateTextNode("3");
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);
                }
                else if (choiceRadio6.Checked)
                {
                    elem = stepInfo.CreateElement("", "OptionSelected", "");
                    elemValue = stepInfo.CreateTextNode("4");
                    elem.AppendChild(elemValue);
                    root.AppendChild(elem);
                }
            }

            // Get XML values
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            stepInfo.WriteTo(xmlWriter);

            return sw.ToString();
        }

        private void SetAmountStrings()
        {
            string[] taxInfo = taxOwingDisplayControl.GetStrings();
            
            string sDifferencesBalance = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, ReconcileAdjust.s_DifferencesBalance);
            m_InfoLine1_Label.Text = ReconcileAdjustAdditionalBalanceResource.RECALCULATIONOF.Replace("%1", sDifferencesBalance);
            m_InfoLine2_Label.Text = ReconcileAdjustAdditionalBalanceResource.TOCONTINUEAND.Replace("%1",taxInfo[2]);
            double amount = 0;
            double.TryParse(taxInfo[2], out amount);
            amount -= ReconcileAdjust.s_DifferencesBalance;
            string sOwingAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, amount); 
            m_InfoLine3_Label.Text = ReconcileAdjustAdditionalBalanceResource.BALANCEDUE.Replace("%1", sOwingAmount);

            m_choiceRadio1.Text = ReconcileAdjustAdditionalBalanceResource.AMOUNT1CHOICE.Replace("%1", sOwingAmount);
            m_choiceRadio2.Text = ReconcileAdjustAdditionalBalanceResource.AMOUNT2CHOICE.Replace("%1", sOwingAmount);
        }

        /// <summary>
        /// Only the panel under the checked top-level radio is shown, and m_choiceRadio2 moves so
        /// it sits 5 pixels below whatever is visible above it. With the designer bounds, the
        /// account panel spans 40 to 131, so m_choiceRadio2 moves to 136 when m_choiceRadio1 is
        /// checked.
        /// </summary>
        private void ManagePanels()
        {
            if (m_choiceRadio1.Checked)
            {
                m_AddToTaxPanel.Visible = false;
                m_MoveToAccountPanel.Visible = true;
                m_choiceRadio2.Top = m_MoveToAccountPanel.Bottom + 5;
            }
            else if (m_choiceRadio2.Checked)
            {
                m_MoveToAccountPanel.Visible = false;
                m_AddToTaxPanel.Visible = true;
                m_choiceRadio2.Top = m_choiceRadio1.Bottom + 5;
                // The tax panel follows m_choiceRadio2, so it must be placed after m_choiceRadio2
                // has moved.
                m_AddToTaxPanel.Top = m_choiceRadio2.Bottom + 5;
            }
            else
            {
                m_MoveToAccountPanel.Visible = false;
                m_AddToTaxPanel.Visible = false;
                m_choiceRadio2.Top = m_choiceRadio1.Bottom + 5;
            }
        }

        public event EventHandler WizardStateChanged;

        /// <summary>
        /// Stores readiness before raising the event, so subscribers read the new
        /// RequiredFieldsSet. Without subscribers, nothing is raised.
        /// </summary>
        public void ChangeWizardState(bool requiredFieldsSetFlag)
        {
            RequiredFieldsSet = requiredFieldsSetFlag;
            if (WizardStateChanged != null)
            {
                WizardStateChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking. This handler judges readiness only
        /// from the sub-options and their combos, whatever m_choiceRadio1's own state.
        /// </summary>
        private void ChoiceRadio1_CheckedChanged(object sender, EventArgs e)
        {           
            // The income or expense route counts as complete only once a matching account is
            // selected.
            if (choiceRadio3.Checked && (m_IncomeAccountList.SelectedIndex != -1))
            {
                ChangeWizardState(true);
            }
            else if (choiceRadio4.Checked && (m_ExpenseAccountList.SelectedIndex != -1))
            {
                ChangeWizardState(true);
            }
            else
            {
                ChangeWizardState(false);
            }
            ManagePanels();
        }

        /// <summary>
        /// Either tax adjustment option is enough to make the step ready. It needs no account.
        /// </summary>
        private void ChoiceRadio2_CheckedChanged(object sender, EventArgs e)
        {
            if (choiceRadio5.Checked)
            {
                ChangeWizardState(true);
            }
            else if (choiceRadio6.Checked)
            {
                ChangeWizardState(true);
            }
            else
            {
                ChangeWizardState(false);
            }
            ManagePanels();
        }

        /// <summary>
        /// This also runs when choiceRadio3 is unchecked, so OptionSelected and the enabled states
        /// change in that case too.
        /// </summary>
        private void ChoiceRadio3_CheckedChanged(object sender, EventArgs e)
        {
            OptionSelected = 1;
            m_IncomeAccountList.Enabled = true;
            m_ExpenseAccountList.Enabled = false;

            if (choiceRadio3.Checked && (m_IncomeAccountList.SelectedIndex != -1))
            {
                ChangeWizardState(true);
            }
            else
            {
                ChangeWizardState(false);
            }
        }

        /// <summary>
        /// This mirrors choiceRadio3: it enables only the expense combo, and readiness needs an
        /// expense account selected.
        /// </summary>
        private void ChoiceRadio4_CheckedChanged(object sender, EventArgs e)
        {
            OptionSelected = 2;
            m_IncomeAccountList.Enabled = false;
            m_ExpenseAccountList.Enabled = true;

            if (choiceRadio4.Checked && (m_ExpenseAccountList.SelectedIndex != -1))
            {
                ChangeWizardState(true);
            }
            else
            {
                ChangeWizardState(false);
            }
            
        }

        /// <summary>
        /// When unchecked, this leaves readiness unchanged rather than clearing it.
        /// </summary>
        private void ChoiceRadio5_CheckedChanged(object sender, EventArgs e)
        {
            OptionSelected = 3;
            if (choiceRadio5.Checked )
            {
                ChangeWizardState(true);
            }
        }

        private void ChoiceRadio6_CheckedChanged(object sender, EventArgs e)
        {
            OptionSelected = 4;
            
            if (choiceRadio6.Checked)
            {
                ChangeWizardState(true);
            }
        }
        
        /// <summary>
        /// Any change of selection marks the step ready if it was not already, including changes
        /// caused by restoring saved state.
        /// </summary>
        private void incomeAccountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!RequiredFieldsSet)
            {
                ChangeWizardState(true);   
            }
            // Choosing the ADD_NEW_ACCOUNT entry passes the shared income list and this combo to
            // AddNewAccountSelected.
            if (m_IncomeAccountList.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT)
            {
                AddNewAccountSelected(INCOME_ACCOUNT, ReconcileTaxAgencySelection.IncomeAccountsList, m_IncomeAccountList);
            }
        }

        /// <summary>
        /// This mirrors the income handler for the expense combo and the shared expense list.
        /// </summary>
        private void expenseAccountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!RequiredFieldsSet)
            {
                ChangeWizardState(true);
            }
            if (m_ExpenseAccountList.Text == ReconcileWizardUIResource.ADD_NEW_ACCOUNT)
            {
                AddNewAccountSelected(EXPENSE_ACCOUNT, ReconcileTaxAgencySelection.ExpenseAccountsList, m_ExpenseAccountList);
            }
        }

        #endregion
    }
}
