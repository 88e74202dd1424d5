/*
 * Wizard step for the selected tax agency: the constructor fills the agency summary control and
 * builds two read-only rich-text explanations with chosen phrases in bold, while all data work
 * goes to the embedded ReconcileIdentifyControl. Loading calls its LoadData, and Next, Previous
 * and SaveState all call SaveUserEnteredData, so the entries are kept whichever way the user
 * leaves the step.
 */
using System;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using System.Drawing;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    public partial class ReconcileIdentify : TRWStepPanel
    {
        

        public ReconcileIdentify()
        {
            InitializeComponent();

            StepId = (int)ReconcileWizardStepIds.ReconcileIdentify;

            base.HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_ENTER_AMOUNTS_INTL";
            StepName = ReconcileIdentifyResource.STEPNAME;
            taxOwingDisplayControl.SetStrings(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(), 
                TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, TaxReconcileWizard.SelectedTaxAgencyDetails.amount,
                TaxReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);

            // Marks the step complete from the start, replacing the false set by the TRWStepPanel
            // constructor.
            RequiredFieldsSet = true;
            m_AlertPicture.Image = ReconcileIdentifyResource.RIA_Alert_16x16_N;

            m_ScreenInfo2RichTextBox.Text = ReconcileIdentifyResource.ADJUSTPAGEINFO_2;
            // Find selects the first match, SelectionFont then bolds that selection, and Select(0,
            // 0) clears it so no highlighted text is left in the box.
            m_ScreenInfo2RichTextBox.Find(ReconcileIdentifyResource.ADJUSTPAGEINFO_TOBEBOLDED_2);
            m_ScreenInfo2RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo2RichTextBox.Font, FontStyle.Bold);
            m_ScreenInfo2RichTextBox.Select(0, 0);

            string msg = ReconcileIdentifyResource.ADJUSTPAGEINFO_1;
            
            // The %1 placeholder in the resource text is replaced with the agency name before
            // display.
            msg = msg.Replace("%1", TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
            m_ScreenInfo3RichTextBox.Text = msg;

            // The index of the first match is kept so the later passes can search past it.
            int iTaxAgencyNameFound = m_ScreenInfo3RichTextBox.Find(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName);
            m_ScreenInfo3RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo3RichTextBox.Font, FontStyle.Bold);
            m_ScreenInfo3RichTextBox.Find(ReconcileIdentifyResource.ADJUSTPAGEINFO_1_TOBEBOLDED_1);
            m_ScreenInfo3RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo3RichTextBox.Font, FontStyle.Bold);
            // This phrase is searched backward, so its last occurrence is the one made bold.
            m_ScreenInfo3RichTextBox.Find(ReconcileIdentifyResource.ADJUSTPAGEINFO_1_TOBEBOLDED_2, RichTextBoxFinds.Reverse);
            m_ScreenInfo3RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo3RichTextBox.Font, FontStyle.Bold);

            m_ScreenInfo3RichTextBox.Select(0, 0);

            // Two identical passes bold up to two further occurrences of the agency name, each
            // starting one character after the previous match. The check stops once Find returns
            // -1 or the match sits at the last character, where the start plus one would run past
            // the text; with the name three times in the message, all three end up bold.
            if (iTaxAgencyNameFound >= 0 && iTaxAgencyNameFound < m_ScreenInfo3RichTextBox.Text.Length - 1)
            {
                iTaxAgencyNameFound = m_ScreenInfo3RichTextBox.Find(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, iTaxAgencyNameFound + 1, RichTextBoxFinds.None);
                m_ScreenInfo3RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo3RichTextBox.Font, FontStyle.Bold);
                m_ScreenInfo3RichTextBox.Select(0, 0);
            }

            if (iTaxAgencyNameFound >= 0 && iTaxAgencyNameFound < m_ScreenInfo3RichTextBox.Text.Length - 1)
            {
                iTaxAgencyNameFound = m_ScreenInfo3RichTextBox.Find(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, iTaxAgencyNameFound + 1, RichTextBoxFinds.None);
                m_ScreenInfo3RichTextBox.SelectionFont = new System.Drawing.Font(m_ScreenInfo3RichTextBox.Font, FontStyle.Bold);
                m_ScreenInfo3RichTextBox.Select(0, 0);
            }
        }
        public override void LoadData()
        {
            m_ReconcileIdentifyControl.LoadData();
        }

        public event EventHandler WizardStateChanged;

        /// <summary>
        /// Returns the fixed step id whatever value the constructor stored through the base setter.
        /// </summary>
        public override int StepId
        {
            get
            {
                return (int)ReconcileWizardStepIds.ReconcileIdentify;
            }
        }

        /// <summary>
        /// Saves before the wizard leaves the step; HandlePrevClick and SaveState do the same, so
        /// entries survive moving either way and Save and Close through the base class.
        /// </summary>
        public override void HandleNextClick()
        {
            m_ReconcileIdentifyControl.SaveUserEnteredData();
        }

        public override void HandlePrevClick()
        {
            m_ReconcileIdentifyControl.SaveUserEnteredData();
        }

        protected override void SaveState()
        {
            m_ReconcileIdentifyControl.SaveUserEnteredData();

        }
        
    }
}
