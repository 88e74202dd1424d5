/*
 * Base panel for the tax reconcile wizard steps: it gives empty virtual hooks for loading data and
 * for Next, Previous and Print clicks, and routes both Save and Close and plain Save through
 * SaveState, so a step only overrides SaveState to persist its data on both paths. It also offers
 * shared helpers for reading XML node values and for handling the add-new-account choice in an
 * account combo box, which creates the account, reloads the filtered list and reselects the new
 * entry. The button propagation flags all default to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using System.Xml.XPath;
using System.Xml;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    public class TRWStepPanel : StepPanel
    {
        /// <summary>
        /// A new step starts incomplete until a derived step sets RequiredFieldsSet.
        /// </summary>
        public TRWStepPanel()
        {
            PropogateSaveAndCloseClick = true;
            RequiredFieldsSet = false;
        }

        #region Handlers

        public virtual void HandleNextClick()
        {
        }

        public virtual void HandlePrevClick()
        {
            
        }

        /// <summary>
        /// State is saved before the window closes, so the step's data is written while the wizard
        /// is still open.
        /// </summary>
        public virtual void HandleSaveAndCloseClick()
        {
            SaveState();
            ReconcileWizardController.CloseWizardWindow();
        }

        /// <summary>
        /// Saves without closing, through the same SaveState hook as Save and Close.
        /// </summary>
        public virtual void HandleSave()
        {
            SaveState();

        }

        public virtual void HandlePrintClick()
        {
            
        }

        protected virtual void SaveState()
        {
        }
        #endregion

        # region Public Methods

        public virtual void LoadData()
        {
        }

        public virtual void LoadDataOnPrevClick()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Account kinds passed to AddNewAccountSelected and LoadAccounts; they pick the type
        /// filter and the warning text.
        /// </summary>
        protected const int INCOME_ACCOUNT = 1;
        protected const int EXPENSE_ACCOUNT = 2;
        protected const int BANK_ACCOUNT = 3;

        /// <summary>
        /// Returns an empty string for a null navigator, and also when reading Value throws, after
        /// logging the exception, so callers always get a string back.
        /// </summary>
        public static string GetNodeValue(XPathNavigator xpath)
        {
            string nodeValue=string.Empty;
            try
            {
                if (xpath != null)
                {
                    nodeValue = xpath.Value;
                }
            }
            catch (Exception ex)
            {
                Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", new object[] { ex.ToString() });
            }
            return nodeValue;

        }

        /// <summary>
        /// Asks the controller to create an account of the given kind and returns its code
        /// unchanged. On 0 the list and combo box are reloaded and the new name is selected by
        /// position, which works because LoadAccounts fills both in the same order; a missing name
        /// logs an error. On -1 a warning for the kind is logged, and on -1, any other code or a
        /// missing name the first item is selected.
        /// </summary>
        protected int AddNewAccountSelected(int accountType, List<string> accountsList, ComboBox accountComboBox)
        {
            String addedAccountName = string.Empty;
            int retVal = ReconcileWizardController.CreateNewAccount(out addedAccountName, accountType);

            if (retVal == 0)
            {
                this.LoadAccounts(accountType, accountsList, accountComboBox);
                int index = 0;
                bool foundAccount = false;

                foreach (string accountName in accountsList)
                {
                    if (accountName == addedAccountName)
                    {
                        accountComboBox.SelectedIndex = index;
                        foundAccount = true;
                        break;
                    }

                    index++;
                }

                if (!foundAccount)
                {
                    Operations.Manager.ERROR_MSG("Error: Account wasn't retrieved successfully.");
                    accountComboBox.SelectedIndex = 0;
                }
            }
            else if (retVal == -1)
            {
                accountComboBox.SelectedIndex = 0;
                if (accountType == INCOME_ACCOUNT)
                {
                    Operations.Manager.WARNING_MSG("Income account is expected. Please create an Income account.");
                }
                else if (accountType == EXPENSE_ACCOUNT)
                {
                    Operations.Manager.WARNING_MSG("Expense account is expected. Please create an Expense account.");
                }
                else if (accountType == BANK_ACCOUNT)
                {
                    Operations.Manager.WARNING_MSG("Bank account is expected. Please create a Bank account.");
                }
            }
            else
            {
                accountComboBox.SelectedIndex = 0;
            }

            return retVal;
        }

        /// <summary>
        /// Rebuilds the caller's list in place and then the combo box from it, so list positions
        /// match combo indices; the add-new entry is always appended last, even when no account
        /// matches.
        /// </summary>
        private void LoadAccounts(int accntType, List<string> accountsList, ComboBox accountComboBox)
        {
            string accountsListString = ReconcileWizardController.GetData(DataReaders.readAccountsList, TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);
            XmlDocument accountsDoc = new XmlDocument();
            accountsDoc.LoadXml(accountsListString);
            XPathNavigator xpn = accountsDoc.CreateNavigator();
            // Each Row holds Col elements, each with its own Id, Value and Type; Value is kept
            // only when Type matches the requested kind, for example Type 12 or 14 for
            // EXPENSE_ACCOUNT, and an accntType outside the three constants keeps nothing.
            XPathNodeIterator xpni = xpn.Select("/AccountsList/Row");
            accountsList.Clear();
            while (xpni.MoveNext())
            {
                XPathNodeIterator xpni1 = xpni.Current.Select("./Col");
                while (xpni1.MoveNext())
                {
                    int columnId = Convert.ToInt32(GetNodeValue(xpni1.Current.SelectSingleNode("Id")));
                    string columnValue = GetNodeValue(xpni1.Current.SelectSingleNode("Value"));
                    string accountType = GetNodeValue(xpni1.Current.SelectSingleNode("Type"));
                    if (accntType == INCOME_ACCOUNT)
                    {
                        if ((accountType == "10") || (accountType == "13"))
                        {
                            accountsList.Add(columnValue);
                        }
                    }
                    else if (accntType == EXPENSE_ACCOUNT)
                    {
                        if ((accountType == "12") || (accountType == "14"))
                        {
                            accountsList.Add(columnValue);
                        }
                    }
                    else if (accntType == BANK_ACCOUNT)
                    {
                        if (accountType == "0")
                        {
                            accountsList.Add(columnValue);
                        }
                    }
                }
            }
            accountsList.Add(ReconcileWizardUIResource.ADD_NEW_ACCOUNT);
            accountComboBox.Items.Clear();
            foreach (string accountName in accountsList)
            {
                accountComboBox.Items.Add(accountName);
            }
        }

        #endregion
        #region Properties

        private int stepId;

        [Localizable(true)]
        public virtual int StepId
        {
            get { return stepId; }
            set { stepId = value; }
        }

        private bool propogateNextClick = true;

        [Localizable(true)]
        public bool PropogateNextClick
        {
            get { return propogateNextClick; }
            set { propogateNextClick = value; }
        }

        private bool propogatePrevClick = true;

        [Localizable(true)]
        public bool PropogatePrevClick
        {
            get { return propogatePrevClick; }
            set { propogatePrevClick = value; }
        }

        private bool propogateSaveAndCloseClick = true;

        [Localizable(true)]
        public bool PropogateSaveAndCloseClick
        {
            get { return propogateSaveAndCloseClick; }
            set { propogateSaveAndCloseClick = value; }
        }

        private bool propogatePrintClick = true;

        [Localizable(true)]
        public bool PropogatePrintClick
        {
            get { return propogatePrintClick; }
            set { propogatePrintClick = value; }
        }
        #endregion

        private void InitializeComponent() 
        {
            this.SuspendLayout();
            // 
            // TRWStepPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.Name = "TRWStepPanel";
            this.ResumeLayout(false);

        }
    }
}
