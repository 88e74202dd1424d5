/*
 * Builds the review step of the tax reconcile wizard and fills it from static wizard state and
 * resource strings. The constructor creates the controls, sets the step's id, help point, name and
 * print flags, and passes the selected tax agency's details to the tax-owing display. LoadData has
 * the review control load its data and then assigns PrintButton, whose setter raises
 * PrintTextChanged; next and previous clicks assign it the same way. Print clicks are handed on to
 * the review control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    public class ReconcileReview : TRWStepPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_HeaderLabel1;
        private System.Windows.Forms.Label m_HeaderLabel2;
        private System.Windows.Forms.Label m_HeaderLabel3;
        private System.Windows.Forms.Label m_HeaderLabel4;
        private System.Windows.Forms.Label m_WarningMsgLabel;
        private System.Windows.Forms.RichTextBox m_basedOnText;
        private System.Windows.Forms.TableLayoutPanel nextPrevTableLayoutPanel;
        private System.Windows.Forms.Button m_PrevButton;
        private System.Windows.Forms.Button m_NextButton;
        private System.Windows.Forms.TableLayoutPanel dateRange_TableLayoutPanel;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl taxOwingDisplayControl;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ReconcileReviewControl m_ReconcileReviewControl;
        private System.Windows.Forms.Label m_WarningMsgLabel_1;

        public ReconcileReview()
        {
            // Must run before the lines below, which set text on controls this call creates and
            // would otherwise hit null fields.
            this.InitializeComponent();
          
            this.StepId = (int)ReconcileWizardStepIds.ReconcileReview;
            this.HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_REVIEW_DIFFERENCES_INTL";
            this.StepName = res.ReconcileReviewResource.STEPNAME;
			this.IsPrintable = true;
            this.PropogatePrintClick = true;

            this.RequiredFieldsSet = true;
            // Reads the wizard's static SelectedTaxAgencyDetails, so an agency must already be
            // selected; the id is passed as a string, then name, amount and last filed date.
            taxOwingDisplayControl.SetStrings(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(), TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName,
                TaxReconcileWizard.SelectedTaxAgencyDetails.amount,
                TaxReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);
            // These assignments run after InitializeComponent, so they replace any text that
            // ApplyResources set there.
            m_HeaderLabel1.Text = res.ReconcileReviewResource.HEADER1;
            m_HeaderLabel2.Text = res.ReconcileReviewResource.HEADER2;
            m_HeaderLabel3.Text = res.ReconcileReviewResource.HEADER3;
            m_HeaderLabel4.Text = res.ReconcileReviewResource.HEADER4;
            m_WarningMsgLabel.Text = res.ReconcileReviewResource.WARNINGMSG;
            m_WarningMsgLabel_1.Text = res.ReconcileReviewResource.WARNINGMSG_1;
            m_basedOnText.Text = res.ReconcileReviewResource.BASEDON;
           
        }

        public override void LoadData()
        {
            // The review control loads before PrintButton is assigned, so PrintTextChanged
            // handlers run after that load.
            this.m_ReconcileReviewControl.LoadData();
            PrintButton = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;
        }

        public override void HandleNextClick()
        {
            PrintButton = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;
        }

        public override void LoadDataOnPrevClick()
        {
            PrintButton = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;
        }

        public event EventHandler WizardStateChanged;

        public event EventHandler PrintTextChanged;

        /// <summary>
        /// Backing value that the PrintButton getter returns, starting at TaxReconcile_PrintText.
        /// </summary>
        private TaxReconcileWizard.WizardFlows m_PrintText = TaxReconcileWizard.WizardFlows.TaxReconcile_PrintText;

        public TaxReconcileWizard.WizardFlows PrintButton
        {
            get
            {
                return m_PrintText;
            }

            private set
            {
                // The panel itself is passed as sender, with empty event arguments.
                PrintTextChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Printing is left entirely to the review control.
        /// </summary>
        public override void HandlePrintClick()
        {
            this.m_ReconcileReviewControl.HandlePrintClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Localized positions, sizes and text come from ApplyResources under each control's name.
        /// Layout is suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileReview));
            this.m_HeaderLabel1 = new System.Windows.Forms.Label();
            this.m_HeaderLabel2 = new System.Windows.Forms.Label();
            this.m_HeaderLabel3 = new System.Windows.Forms.Label();
            this.m_HeaderLabel4 = new System.Windows.Forms.Label();
            this.m_basedOnText = new System.Windows.Forms.RichTextBox();
            this.m_WarningMsgLabel = new System.Windows.Forms.Label();
            this.taxOwingDisplayControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
            this.m_ReconcileReviewControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ReconcileReviewControl();
            this.m_WarningMsgLabel_1 = new Intuit.FenriVex.UI.CustomControls.Label();
            this.SuspendLayout();
            // 
            // m_HeaderLabel1
            // 
            resources.ApplyResources(this.m_HeaderLabel1, "m_HeaderLabel1");
            this.m_HeaderLabel1.Name = "m_HeaderLabel1";
            // 
            // m_HeaderLabel2
            // 
            resources.ApplyResources(this.m_HeaderLabel2, "m_HeaderLabel2");
            this.m_HeaderLabel2.Name = "m_HeaderLabel2";
            // 
            // m_HeaderLabel3
            // 
            resources.ApplyResources(this.m_HeaderLabel3, "m_HeaderLabel3");
            this.m_HeaderLabel3.Name = "m_HeaderLabel3";
            // 
            // m_HeaderLabel4
            // 
            resources.ApplyResources(this.m_HeaderLabel4, "m_HeaderLabel4");
            this.m_HeaderLabel4.Name = "m_HeaderLabel4";
            // 
            // m_basedOnText
            // 
            resources.ApplyResources(this.m_basedOnText, "m_basedOnText");
            this.m_basedOnText.BackColor = System.Drawing.Color.White;
            this.m_basedOnText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_basedOnText.Name = "m_basedOnText";
            this.m_basedOnText.ReadOnly = true;
            // 
            // m_WarningMsgLabel
            // 
            resources.ApplyResources(this.m_WarningMsgLabel, "m_WarningMsgLabel");
            this.m_WarningMsgLabel.Image = res.ReconcileReviewResource.RIA_Alert_16x16_N;
            this.m_WarningMsgLabel.Name = "m_WarningMsgLabel";
            // 
            // taxOwingDisplayControl
            // 
            this.taxOwingDisplayControl.AgencyType = 0;
            this.taxOwingDisplayControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.taxOwingDisplayControl, "taxOwingDisplayControl");
            this.taxOwingDisplayControl.Name = "taxOwingDisplayControl";
            // 
            // m_ReconcileReviewControl
            // 
            this.m_ReconcileReviewControl.BackColor = System.Drawing.Color.White;
            this.m_ReconcileReviewControl.CurrentPeriodStartingRange = 0;
            resources.ApplyResources(this.m_ReconcileReviewControl, "m_ReconcileReviewControl");
            this.m_ReconcileReviewControl.Name = "m_ReconcileReviewControl";
            // 
            // m_WarningMsgLabel_1
            // 
            resources.ApplyResources(this.m_WarningMsgLabel_1, "m_WarningMsgLabel_1");
            this.m_WarningMsgLabel_1.Name = "m_WarningMsgLabel_1";
            // 
            // ReconcileReview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_WarningMsgLabel_1);
            this.Controls.Add(this.m_ReconcileReviewControl);
            this.Controls.Add(this.taxOwingDisplayControl);
            this.Controls.Add(this.m_basedOnText);
            this.Controls.Add(this.m_WarningMsgLabel);
            this.Controls.Add(this.m_HeaderLabel4);
            this.Controls.Add(this.m_HeaderLabel3);
            this.Controls.Add(this.m_HeaderLabel2);
            this.Controls.Add(this.m_HeaderLabel1);
            this.Name = "ReconcileReview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
