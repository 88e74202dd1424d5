/*
 * Sets up the confirmation pane of the reconcile wizard and turns its rows into journal entries.
 * The constructor formats the captions and calls GJEData.InitTOSTOP before anything reads
 * GJEData.TOSTOPVar. LoadData sizes the confirm table according to
 * ReconcileAdjust.s_LumpsumControlDisplayed. On a Next click, GjeData reads the step-2 state XML
 * and fills one GJEList slot per matched adjust option through FillGJEData. BuildGJEData then
 * writes the non-zero entries as a GJEEntries document into this step's GJE state.
 * ChangeWizardState sets RequiredFieldsSet and raises WizardStateChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Features.TaxReconcileWizard.Utility;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    public class ReconcileConfirm : TRWStepPanel
    {
        public ReconcileConfirm()
        {
            // Must run first, because the lines below use the rich text boxes it creates.
            InitializeComponent();
                                    
            // Turns on bullet formatting at each box's current selection, after
            // InitializeComponent has loaded its resource text.
            this.m_AdjustRichTextBox.SelectionBullet = true;
            this.m_NotVATRichTextBox.SelectionBullet = true;
            this.m_PayOrClaimrichTextBox.SelectionBullet = true;

            // Find selects the first match of the resource string, the next line makes that
            // selection bold, and Select(0, 0) collapses it so no text is left highlighted.
            m_ConfirmHeading.Find(ReconcileConfirmResource.CONFIRM_TOBEBOLDED);
            m_ConfirmHeading.SelectionFont = new Font(m_ConfirmHeading.Font, FontStyle.Bold);
            m_ConfirmHeading.Select(0, 0);
            m_ConfirmText.Find(ReconcileConfirmResource.NEXT_TOBEBOLDED);
            m_ConfirmText.SelectionFont = new Font(m_ConfirmText.Font, FontStyle.Bold);
            m_ConfirmText.Select(0, 0);
            // BuildGJEData passes this id to SetState as the step whose GJE state it writes.
            StepId = 3;
            m_taxAgencyControl.SetStrings();
            // GjeData and FillGJEData later read GJEData.TOSTOPVar (item names, return lines and
            // the tax liability account), so this call comes before either of them.
            GJEData.InitTOSTOP();
            GjeCount = 0;
        }

        /// <summary>
        /// Counts the entries filled by the current GjeData run. Entries are packed from index 0,
        /// so an option that matches no case leaves no gap, and BuildGJEData reads only indexes
        /// below this count.
        /// </summary>
        int GjeCount = 0;
        /// <summary>
        /// Reallocated to periodCount on every GjeData call, so entries from an earlier Next click
        /// are discarded.
        /// </summary>
        GJEEntryData[] GJEList;           

        public override void LoadData()
        {
            // A flag value of 1 gives the compact layout. The footer always sits 33 pixels below
            // the grid and 35 above the table's bottom edge: 50 + 33 = 83 and 118 − 35 = 83; 250 +
            // 33 = 283 and 318 − 35 = 283.
            if (ReconcileAdjust.s_LumpsumControlDisplayed == 1)
            {
                this.m_confirmTable.m_dataGridView.Height = 50;
                this.m_confirmTable.Height = 118;
                this.m_confirmTable.m_tableFooterControl.Location = new System.Drawing.Point(this.m_confirmTable.m_tableFooterControl.Location.X, 83);
            }
            else
            {
                this.m_confirmTable.m_dataGridView.Height = 250;
                this.m_confirmTable.Height = 318;
                this.m_confirmTable.m_tableFooterControl.Location = new System.Drawing.Point(this.m_confirmTable.m_tableFooterControl.Location.X, 283);
            }
            // Runs after the sizes are set, so the rows load into the final layout.
            this.m_confirmTable.LoadData();
        }

        /// <summary>
        /// Treats the i-th Amount, AdjustOptions and AdjustDetails elements of the step-2 state as
        /// one row. The XML must hold at least periodCount of each, because the node list indexer
        /// returns null past its end.
        /// </summary>
        public void GjeData(int periodCount)
        {
            GjeCount = 0;
            GJEList = new GJEEntryData[periodCount];                        
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external references in the state string are not fetched while it
            // loads.
            xmlDoc.XmlResolver = null;
            string reconcileAmountString = ReconcileWizardController.GetState(2, ReconcileWizard.m_InvalidTaxAgency);
            xmlDoc.LoadXml(reconcileAmountString);
            // GetElementsByTagName returns matches in document order, which is what lets index i
            // pair the three lists.
            XmlNodeList container = xmlDoc.GetElementsByTagName("Amount");
            XmlNodeList adjustOptionnodes = xmlDoc.GetElementsByTagName("AdjustOptions");
            XmlNodeList adjustOptionDetails = xmlDoc.GetElementsByTagName("AdjustDetails");
            for (int i = 0; i < periodCount; i++)
            {
                string reconcileOption = adjustOptionnodes[i].InnerText;
                string accountType, reconcileAmount, vatName, expenseAccount, incomeAccount;
                XmlNode node;
                string inputTax;
                string outputTax;
                // Matching is exact and case-sensitive on the option text. Any other text adds no
                // entry and leaves GjeCount unchanged.
                switch (reconcileOption)
                {
                    // Debit goes to the TOS account and credit to the account named in the
                    // details, with the agency as the debit name. For an amount of "-12.50",
                    // isAmountPositive returns false, so FillGJEData swaps the sides and stores
                    // 12.50.
                    case "Amount is not VAT - Move to Expense Account":
                    case "Amount is not VAT - Move to Income Account":
                        accountType = adjustOptionDetails[i].InnerText;
                        reconcileAmount = container[i].InnerText;                        
                        FillGJEData(GjeCount, ReconcileWizardController.GetTOSAccountName(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId), accountType, reconcileAmount, 
                            "", "", ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, "", "", "", "", "", 
                            GetDateFromControl(), isAmountPositive(reconcileAmount), BoxAdjustmentStrings.Neither, "");
                        GjeCount++;
                        break;
                    case "Pay or claim now with VAT Form 652":
                        reconcileAmount = container[i].InnerText;
                        accountType = string.Empty;
                        // The string is compared as plain text, so the asterisk is matched
                        // literally. When the SKU equals it, the account is payable for amounts of
                        // zero or more and receivable for negative ones.
                        if (ReconcileWizard.CurrentSKU != "PRO*")
                        {
                            accountType = adjustOptionDetails[i].InnerText;
                        }
                        else
                        {
                            accountType = (isAmountPositive(reconcileAmount)) ? ReconcileConfirmResource.ACCOUNTS_PAYABLE : ReconcileConfirmResource.ACCOUNTS_RECEIVABLE;
                        }
                        // isPositiveAmount is passed as true in both branches, so FillGJEData
                        // never swaps sides here and a negative amount keeps its sign.
                        // Non-negative amounts debit the TOS account; negative ones debit the TOP
                        // account and credit the agency name with the receivable suffix.
                        if (isAmountPositive(reconcileAmount))
                        {
                            FillGJEData(GjeCount, ReconcileWizardController.GetTOSAccountName(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId), accountType, reconcileAmount, 
                                "", "", ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, "", "", "", "",
                                GetDateFromControl(), true, BoxAdjustmentStrings.Neither, "");
                        }
                        else
                        {
                            FillGJEData(GjeCount, ReconcileWizardController.GetTOPAccountName(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId), accountType, reconcileAmount,
                                "", "", ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName + ReconcileConfirmResource.SPACE_HYPEN_SPACE + ReconcileConfirmResource.RECEIVABLE, 
                                "", "", "", "",   GetDateFromControl(), true, BoxAdjustmentStrings.Neither, "");
                        }
                        GjeCount++;
                        break;
                    // Both sides use the TOS account. The credit side also carries the TOS item
                    // and return line, the date is the day after the control's date, and the box
                    // amount comes from the first child of the details element.
                    case "Adjust VAT due on Sales (Box 1)":
                        accountType = ReconcileWizardController.GetTOSAccountName(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);
                        reconcileAmount = container[i].InnerText;
                        node = adjustOptionDetails[i].FirstChild;
                        vatName = node.InnerText;
                        // Drops the first six characters and keeps the rest as the box amount. The
                        // text must be at least six characters long or Substring throws; an
                        // unparseable remainder becomes 0 in FillGJEData.
                        vatName = vatName.Substring(6, vatName.Length - 6);
                        
                        FillGJEData(GjeCount, accountType, accountType, reconcileAmount, "", "", ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, "", 
                            GJEData.TOSTOPVar.TOSItemName, "", GJEData.TOSTOPVar.TOSReturnLine, GetFirstdateOfUnfiledPeriod(), isAmountPositive(reconcileAmount), BoxAdjustmentStrings.TOSAdjustment, vatName);
                        GjeCount++;
                        break;
                    // Mirrors the Box 1 case, but uses the TOP account, item name and return line,
                    // and the TOPAdjustment flag.
                    case "Adjust VAT reclaimed on Purchases (Box 4)":
                        accountType = ReconcileWizardController.GetTOPAccountName(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId);
                        reconcileAmount = container[i].InnerText;
                        node = adjustOptionDetails[i].FirstChild;
                        vatName = node.InnerText;
                        vatName = vatName.Substring(6, vatName.Length - 6);                        
                        FillGJEData(GjeCount, accountType, accountType, reconcileAmount, "", "", ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, "",
                            GJEData.TOSTOPVar.TOPItemName, "", GJEData.TOSTOPVar.TOPReturnLine, GetFirstdateOfUnfiledPeriod(), isAmountPositive(reconcileAmount), BoxAdjustmentStrings.TOPAdjustment, vatName);
                        GjeCount++;
                        break;
                }
            }
            // Serializes only the GjeCount entries filled above.
            BuildGJEData();
        }

        /// <summary>
        /// Gets the date from the control
        /// </summary>
        private string GetDateFromControl()
        {
            // Index 3 of the control's strings is used as the date, so GetStrings must return at
            // least four items.
            string[] taxAgencyDetails = m_taxAgencyControl.GetStrings();
            return taxAgencyDetails[3];
        }

        /// <summary>
        /// Returns the first date of unfiled period
        /// </summary>
        private string GetFirstdateOfUnfiledPeriod()
        {
            // DateTime.Parse uses the current culture and throws on text it cannot read. Adding
            // one day rolls over correctly, so the last day of a month becomes the first of the
            // next. In the format, "/" is the culture's date separator.
            DateTime dt = DateTime.Parse(GetDateFromControl());
            dt = dt.AddDays(1);
            return dt.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// When TryParse fails it leaves amount at 0, so empty or unparseable text counts as
        /// positive, and so does an exact zero.
        /// </summary>
        private bool isAmountPositive(string pszAmount)
        {           
            double amount = 0;
            double.TryParse(pszAmount, out amount);
            return (amount >= 0);
        }

        /// <summary>
        /// Null or empty accounts fall back to the tax liability account. When isPositiveAmount is
        /// false, every debit/credit pair is swapped and the amount negated. For example, debit A,
        /// credit B and "-25" give debit B, credit A and an amount formatted from 25. Unparseable
        /// amount text is stored as 0.
        /// </summary>
        public void FillGJEData(int index, string debitAccount, string creditAccount, string reconcileAmount, string debitMemo, string creditMemo,
                               string pDebitName, string pCreditName, string pDebitTaxItem, string pCreditTaxItem, string pDebitReturnLineId, string pCreditReturnLineId, string date, bool isPositiveAmount, string istostop, string boxAmount)
        {
            if (debitAccount == null || debitAccount == String.Empty)
            {
                debitAccount = GJEData.TOSTOPVar.TaxLiabilityAccnt;
            }
            if (creditAccount == null || creditAccount == String.Empty)
            {
                creditAccount = GJEData.TOSTOPVar.TaxLiabilityAccnt;
            }
            double i64amount = 0;
            double.TryParse(reconcileAmount, out i64amount);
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
                GJEList[index].reconcileAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, i64amount);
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
                GJEList[index].reconcileAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, -(i64amount));
            }
            GJEList[index].date = date;
            // A failed parse stores 0, which is what the Neither cases produce from their empty
            // box text.
            double dBoxAmount = 0;
            double.TryParse(boxAmount, out dBoxAmount);
            GJEList[index].boxAmount = string.Format(ReconcileWizardUIResource.AMOUNT_FORMAT, dBoxAmount);
            GJEList[index].isTosTop = istostop;
        }

        /// <summary>
        /// Entries whose stored amount rounds to 0.00 are skipped; "0.004" would become "0.00" and
        /// be left out. Text that fails to parse also reads as 0 and is skipped.
        /// </summary>
        private void BuildGJEData()
        {
            XmlDocument domDocument = new XmlDocument();
            // Appended before the root element, so the declaration becomes the document's prolog.
            XmlNode node = domDocument.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            domDocument.AppendChild(node);

            XmlElement element = domDocument.CreateElement("", "GJEEntries", "");
            domDocument.AppendChild(element);
            XmlElement child, childElement;            

            for (int i = 0; i < GjeCount; i++)
            {                                
                double amount = 0;
                double.TryParse(GJEList[i].reconcileAmount, out amount);
                string cleaned = string.Format("{0:0.00}", amount);
                if (cleaned == "0.00")
                {
                    continue;
                }
                child = domDocument.CreateElement("", "GJEEntry", "");

                childElement = domDocument.CreateElement("", "DebitAccount", "");
                XmlText domElement = domDocument.CreateTextNode(GJEList[i].debitAccount);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "CreditAccount", "");
                domElement = domDocument.CreateTextNode(GJEList[i].creditAccount);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "ReconcileAmount", "");
                domElement = domDocument.CreateTextNode(GJEList[i].reconcileAmount);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "DebitMemo", "");
                domElement = domDocument.CreateTextNode(GJEList[i].debitMemo);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "CreditMemo", "");
                domElement = domDocument.CreateTextNode(GJEList[i].creditMemo);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PDebitName", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pDebitName);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PCreditName", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pCreditName);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PDebitTaxItem", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pDebitTaxItem);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PCreditTaxItem", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pCreditTaxItem);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PDebitReturnLineId", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pDebitReturnLineId);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "PCreditReturnLineId", "");
                domElement = domDocument.CreateTextNode(GJEList[i].pCreditReturnLineId);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "Date", "");
                domElement = domDocument.CreateTextNode(GJEList[i].date);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                // Taken from the agency selected at build time rather than from GJEList, so every
                // entry carries the same id.
                childElement = domDocument.CreateElement("", "TaxAgencyId", "");
                domElement = domDocument.CreateTextNode(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString());
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "IsTosTop", "");
                domElement = domDocument.CreateTextNode(GJEList[i].isTosTop);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                childElement = domDocument.CreateElement("", "BoxAmount", "");
                domElement = domDocument.CreateTextNode(GJEList[i].boxAmount);
                childElement.AppendChild(domElement);
                child.AppendChild(childElement);

                element.AppendChild(child);
            }
            // The whole document, declaration included, is written to a string and stored as the
            // GJE state of this StepId.
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(stringWriter);
            domDocument.WriteTo(writer);
            ReconcileWizardController.SetState(this.StepId, (int)ReconcileStep.GJE, stringWriter.ToString());
        }

        #region WizardState Changes
        /// <summary>
        /// Backing delegate for the event, read by ChangeWizardState.
        /// </summary>
        private EventHandler m_WizardStateChanged;

        public event EventHandler WizardStateChanged
        {
            // The Synchronized accessors lock for add and remove, so concurrent subscriptions
            // cannot overwrite each other's changes to the delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_WizardStateChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_WizardStateChanged -= value; }
        }

        // Notify the wizard if all the required fields are set
        public void ChangeWizardState(bool flag)
        {
            // The property is set before handlers run, so they see the new value.
            RequiredFieldsSet = flag;
            if (!(null == m_WizardStateChanged))
            {
                m_WizardStateChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Implementations

        /// <summary>
        /// The table's row count sizes GJEList and bounds how many rows of the state XML are read.
        /// </summary>
        public override void HandleNextClick()
        {
            GjeData(this.m_confirmTable.GetRowCount());
        }

        public override void HandlePrintClick()
        {
            m_confirmTable.PrintSummary();
        }

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(true), then lets the base
        /// class release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileConfirm));
            System.Windows.Forms.Label noteLabel;
            this.m_confirmTable = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ConfirmTable();
            this.m_PayOrClaimrichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_NotVATRichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_AdjustRichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_ConfirmText = new System.Windows.Forms.RichTextBox();
            this.m_ConfirmHeading = new System.Windows.Forms.RichTextBox();
            this.m_taxAgencyControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl();
            noteLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // noteLabel
            // 
            resources.ApplyResources(noteLabel, "noteLabel");
            noteLabel.BackColor = System.Drawing.Color.White;
            noteLabel.Name = "noteLabel";
            // 
            // m_confirmTable
            // 
            this.m_confirmTable.BackColor = System.Drawing.Color.White;
            this.m_confirmTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_confirmTable, "m_confirmTable");
            this.m_confirmTable.Name = "m_confirmTable";
            // 
            // m_PayOrClaimrichTextBox
            // 
            this.m_PayOrClaimrichTextBox.BackColor = System.Drawing.Color.White;
            this.m_PayOrClaimrichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_PayOrClaimrichTextBox, "m_PayOrClaimrichTextBox");
            this.m_PayOrClaimrichTextBox.Name = "m_PayOrClaimrichTextBox";
            this.m_PayOrClaimrichTextBox.ReadOnly = true;
            // 
            // m_NotVATRichTextBox
            // 
            this.m_NotVATRichTextBox.BackColor = System.Drawing.Color.White;
            this.m_NotVATRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_NotVATRichTextBox, "m_NotVATRichTextBox");
            this.m_NotVATRichTextBox.Name = "m_NotVATRichTextBox";
            this.m_NotVATRichTextBox.ReadOnly = true;
            // 
            // m_AdjustRichTextBox
            // 
            this.m_AdjustRichTextBox.BackColor = System.Drawing.Color.White;
            this.m_AdjustRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_AdjustRichTextBox, "m_AdjustRichTextBox");
            this.m_AdjustRichTextBox.Name = "m_AdjustRichTextBox";
            this.m_AdjustRichTextBox.ReadOnly = true;
            // 
            // m_ConfirmText
            // 
            resources.ApplyResources(this.m_ConfirmText, "m_ConfirmText");
            this.m_ConfirmText.BackColor = System.Drawing.Color.White;
            this.m_ConfirmText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ConfirmText.Name = "m_ConfirmText";
            this.m_ConfirmText.ReadOnly = true;
            // 
            // m_ConfirmHeading
            // 
            resources.ApplyResources(this.m_ConfirmHeading, "m_ConfirmHeading");
            this.m_ConfirmHeading.BackColor = System.Drawing.Color.White;
            this.m_ConfirmHeading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ConfirmHeading.Name = "m_ConfirmHeading";
            this.m_ConfirmHeading.ReadOnly = true;
            // 
            // m_taxAgencyControl
            // 
            this.m_taxAgencyControl.AgencyId = null;
            this.m_taxAgencyControl.AgencyName = null;
            this.m_taxAgencyControl.BackColor = System.Drawing.Color.White;
            this.m_taxAgencyControl.Edge = 10;
            this.m_taxAgencyControl.FileDate = null;
            resources.ApplyResources(this.m_taxAgencyControl, "m_taxAgencyControl");
            this.m_taxAgencyControl.IsInActive = "";
            this.m_taxAgencyControl.Name = "m_taxAgencyControl";
            this.m_taxAgencyControl.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // ReconcileConfirm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_taxAgencyControl);
            this.Controls.Add(this.m_confirmTable);
            this.Controls.Add(this.m_PayOrClaimrichTextBox);
            this.Controls.Add(this.m_NotVATRichTextBox);
            this.Controls.Add(this.m_AdjustRichTextBox);
            this.Controls.Add(noteLabel);
            this.Controls.Add(this.m_ConfirmText);
            this.Controls.Add(this.m_ConfirmHeading);
            this.IsPrintable = true;
            this.Name = "ReconcileConfirm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Created and laid out in InitializeComponent. m_confirmTable supplies the rows, and
        /// m_taxAgencyControl supplies the date strings.
        /// </summary>
        private ConfirmTable m_confirmTable;
        private RichTextBox m_ConfirmHeading;
        private RichTextBox m_ConfirmText;
        private RichTextBox m_AdjustRichTextBox;
        private RichTextBox m_NotVATRichTextBox;
        private RichTextBox m_PayOrClaimrichTextBox;
        private TaxAgencyControl m_taxAgencyControl;
        #endregion
    }
}
