/*
 * A wizard step panel that shows read-only guidance text, icons and links for looking into a tax
 * agency variance, and hands link clicks to the wizard controller. The constructor builds the
 * controls with InitializeComponent, then bolds marked phrases in several rich text boxes and
 * fills the agency summary from the wizard's selected agency, so that selection must be set before
 * the panel is created. The report link asks for a report on that same agency, and the other links
 * pass their own command to the help display. ChangeWizardState records whether required fields
 * are set and raises WizardStateChanged for listeners.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Utilities;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    /// <summary>
    /// This page acts as a guide to the user for correcting the variance in the tax agency details
    /// </summary>
    public class ReconcileInvestigate : TRWStepPanel
    {
        #region private variables

        private RoundEdgePanel m_roundEdgePanel1;
        private Label m_InvestigateHeading;
        private TaxAgencyControl m_taxAgencyControl1; 
        private RichTextBox m_Detail;
        private Label m_InvestigateLabel;        
        private System.Windows.Forms.LinkLabel m_reportLink;  
        private TextBox m_InevtigateDetail;
        private RichTextBox m_InvestigateTip;
        private PictureBox m_imageInvestigate;              
        private Label m_DigdeeperLabel;        
        private PictureBox m_imageDigdeeper;
        private TextBox m_DigdeeoerText;
        private TextBox m_TransDetail;
        private RoundBorderPanel roundBorderPanel1;
        private Label m_HelpLabel;
        private TextBox m_HelpDetail;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_HelpLink;
        private Label m_DataEntryLabel;
        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent never assigns it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox m_HelpIcon;
        private RichTextBox m_CompareText;
        private RichTextBox m_compareTransactionTip;
        private RichTextBox m_TransAuditText;
        private RichTextBox m_TransAuditTip;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_TransAuditLink;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_dataEntryLink;
        private RichTextBox m_dataEntryLine2;
        private RichTextBox m_dataEntryLine1;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_compareTransLink;

        #endregion    

        #region Constructor

        /// <summary>
        /// This is the default constructor
        /// </summary>
        public ReconcileInvestigate()
        {
            InitializeComponent();
            // SelectionBullet applies to the paragraphs covered by the current selection, so this
            // bullets whatever text the selection spans after InitializeComponent has loaded the
            // resource text.
            m_CompareText.SelectionBullet = true;
            // Find selects the first match of the resource phrase, and the next line bolds only
            // that selection, using the box's own font as the base.
            m_Detail.Find(ReconcileInvestigateResource.NEXT_TOBEBOLDED);
            m_Detail.SelectionFont = new Font(m_Detail.Font, FontStyle.Bold);
            // Collapses the selection to the start so the bolded phrase is not left shown as
            // selected.
            m_Detail.Select(0, 0);
            
            m_InvestigateTip.Find(ReconcileInvestigateResource.TIP_TOBEBOLDED);
            m_InvestigateTip.SelectionFont = new Font(m_InvestigateTip.Font, FontStyle.Bold);
            m_InvestigateTip.Select(0, 0);

            m_compareTransactionTip.Find(ReconcileInvestigateResource.TIP_TOBEBOLDED);
            m_compareTransactionTip.SelectionFont = new Font(m_compareTransactionTip.Font, FontStyle.Bold);
            m_compareTransactionTip.Select(0, 0);
            m_TransAuditText.SelectionBullet = true;

            m_TransAuditTip.Find(ReconcileInvestigateResource.TIP_TOBEBOLDED);
            m_TransAuditTip.SelectionFont = new Font(m_TransAuditTip.Font, FontStyle.Bold);
            m_TransAuditTip.Select(0, 0);
            
            m_dataEntryLine1.SelectionBullet = true;
            // Reads the wizard's static selected agency, so this panel reflects whichever agency
            // was chosen before construction.
            m_taxAgencyControl1.SetStrings(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(), ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.amount, ReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);

            this.StepId = 1;

        }

        /// <summary>
        /// this flag indicates whether to enable the next flag
        /// </summary>
        public void ChangeWizardState(bool flag)
        {
            // Stored in the base step so the wizard can decide whether to let the user continue.
            this.RequiredFieldsSet = flag;
            // The null check stops the raise from throwing when no handler is attached.
            if (WizardStateChanged != null)
            {
                WizardStateChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Will invoke the wizard page switch if a new state appears in the state machine
        /// </summary>
        public event EventHandler WizardStateChanged;

        #region events

        private void ReportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the selected agency's id, the same one the agency summary shows.
            ReconcileWizardController.ExecuteCommand(CommandType.GenerateReport, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, "report");
        }

        private void InvestigateLinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the custom LinkLabel type carries LinkCommand; the report link is a standard
            // WinForms LinkLabel and is wired to its own handler.
            if (sender is Intuit.FenriVex.UI.CustomControls.LinkLabel)
            {
                Intuit.FenriVex.UI.CustomControls.LinkLabel investigateLink = sender as Intuit.FenriVex.UI.CustomControls.LinkLabel;  
                ReconcileWizardController.ShowHelp(investigateLink.LinkCommand, "show");
            }
        }
        #endregion


        #region Disposer
        /// <summary>
        /// This is the enforce disposer pattern
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose call, not from
            // finalization.
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 

        #region initialize
        /// <summary>
        /// Text, positions and sizes come from the form's resources through ApplyResources. The
        /// bolded phrases the constructor searches for must therefore appear in that resource text.
        /// The SuspendLayout and BeginInit calls here are matched by ResumeLayout and EndInit at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileInvestigate));
            this.m_roundEdgePanel1 = new RoundEdgePanel();
            this.m_compareTransLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_dataEntryLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_dataEntryLine2 = new System.Windows.Forms.RichTextBox();
            this.m_dataEntryLine1 = new System.Windows.Forms.RichTextBox();
            this.m_TransAuditLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_TransAuditTip = new System.Windows.Forms.RichTextBox();
            this.m_TransAuditText = new System.Windows.Forms.RichTextBox();
            this.m_compareTransactionTip = new System.Windows.Forms.RichTextBox();
            this.m_CompareText = new System.Windows.Forms.RichTextBox();
            this.m_DataEntryLabel = new System.Windows.Forms.Label();
            this.m_HelpLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_HelpDetail = new System.Windows.Forms.TextBox();
            this.m_HelpLabel = new System.Windows.Forms.Label();
            this.roundBorderPanel1 = new RoundBorderPanel();
            this.m_HelpIcon = new System.Windows.Forms.PictureBox();
            this.m_TransDetail = new System.Windows.Forms.TextBox();
            this.m_DigdeeoerText = new System.Windows.Forms.TextBox();
            this.m_DigdeeperLabel = new System.Windows.Forms.Label();
            this.m_imageDigdeeper = new System.Windows.Forms.PictureBox();
            this.m_imageInvestigate = new System.Windows.Forms.PictureBox();
            this.m_InvestigateTip = new System.Windows.Forms.RichTextBox();
            this.m_InevtigateDetail = new System.Windows.Forms.TextBox();
            this.m_reportLink = new System.Windows.Forms.LinkLabel();
            this.m_InvestigateLabel = new System.Windows.Forms.Label();
            this.m_Detail = new System.Windows.Forms.RichTextBox();
            this.m_InvestigateHeading = new System.Windows.Forms.Label();
            this.m_taxAgencyControl1 = new TaxAgencyControl();
            this.m_roundEdgePanel1.SuspendLayout();
            this.roundBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_HelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageDigdeeper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageInvestigate)).BeginInit();
            this.SuspendLayout();
            // 
            // m_roundEdgePanel1
            // 
            this.m_roundEdgePanel1.BackColor = System.Drawing.Color.White;
            this.m_roundEdgePanel1.Controls.Add(this.m_compareTransLink);
            this.m_roundEdgePanel1.Controls.Add(this.m_dataEntryLink);
            this.m_roundEdgePanel1.Controls.Add(this.m_dataEntryLine2);
            this.m_roundEdgePanel1.Controls.Add(this.m_dataEntryLine1);
            this.m_roundEdgePanel1.Controls.Add(this.m_TransAuditLink);
            this.m_roundEdgePanel1.Controls.Add(this.m_TransAuditTip);
            this.m_roundEdgePanel1.Controls.Add(this.m_TransAuditText);
            this.m_roundEdgePanel1.Controls.Add(this.m_compareTransactionTip);
            this.m_roundEdgePanel1.Controls.Add(this.m_CompareText);
            this.m_roundEdgePanel1.Controls.Add(this.m_DataEntryLabel);
            this.m_roundEdgePanel1.Controls.Add(this.m_HelpLink);
            this.m_roundEdgePanel1.Controls.Add(this.m_HelpDetail);
            this.m_roundEdgePanel1.Controls.Add(this.m_HelpLabel);
            this.m_roundEdgePanel1.Controls.Add(this.roundBorderPanel1);
            this.m_roundEdgePanel1.Controls.Add(this.m_TransDetail);
            this.m_roundEdgePanel1.Controls.Add(this.m_DigdeeoerText);
            this.m_roundEdgePanel1.Controls.Add(this.m_DigdeeperLabel);
            this.m_roundEdgePanel1.Controls.Add(this.m_imageDigdeeper);
            this.m_roundEdgePanel1.Controls.Add(this.m_imageInvestigate);
            this.m_roundEdgePanel1.Controls.Add(this.m_InvestigateTip);
            this.m_roundEdgePanel1.Controls.Add(this.m_InevtigateDetail);
            this.m_roundEdgePanel1.Controls.Add(this.m_reportLink);
            this.m_roundEdgePanel1.Controls.Add(this.m_InvestigateLabel);
            this.m_roundEdgePanel1.Controls.Add(this.m_Detail);
            this.m_roundEdgePanel1.Controls.Add(this.m_InvestigateHeading);
            this.m_roundEdgePanel1.Controls.Add(this.m_taxAgencyControl1);
            resources.ApplyResources(this.m_roundEdgePanel1, "m_roundEdgePanel1");
            this.m_roundEdgePanel1.Name = "m_roundEdgePanel1";
            // 
            // m_compareTransLink
            // 
            this.m_compareTransLink.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_compareTransLink, "m_compareTransLink");
            this.m_compareTransLink.Name = "m_compareTransLink";
            this.m_compareTransLink.TabStop = true;
            this.m_compareTransLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InvestigateLinks_LinkClicked);
            // 
            // m_dataEntryLink
            // 
            this.m_dataEntryLink.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_dataEntryLink, "m_dataEntryLink");
            this.m_dataEntryLink.Name = "m_dataEntryLink";
            this.m_dataEntryLink.TabStop = true;
            this.m_dataEntryLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InvestigateLinks_LinkClicked);
            // 
            // m_dataEntryLine2
            // 
            this.m_dataEntryLine2.BackColor = System.Drawing.Color.White;
            this.m_dataEntryLine2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_dataEntryLine2, "m_dataEntryLine2");
            this.m_dataEntryLine2.Name = "m_dataEntryLine2";
            this.m_dataEntryLine2.ReadOnly = true;
            // 
            // m_dataEntryLine1
            // 
            this.m_dataEntryLine1.BackColor = System.Drawing.Color.White;
            this.m_dataEntryLine1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_dataEntryLine1, "m_dataEntryLine1");
            this.m_dataEntryLine1.Name = "m_dataEntryLine1";
            this.m_dataEntryLine1.ReadOnly = true;
            // 
            // m_TransAuditLink
            // 
            this.m_TransAuditLink.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_TransAuditLink, "m_TransAuditLink");
            this.m_TransAuditLink.Name = "m_TransAuditLink";
            this.m_TransAuditLink.TabStop = true;
            this.m_TransAuditLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InvestigateLinks_LinkClicked);
            // 
            // m_TransAuditTip
            // 
            this.m_TransAuditTip.BackColor = System.Drawing.Color.White;
            this.m_TransAuditTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_TransAuditTip, "m_TransAuditTip");
            this.m_TransAuditTip.Name = "m_TransAuditTip";
            this.m_TransAuditTip.ReadOnly = true;
            // 
            // m_TransAuditText
            // 
            this.m_TransAuditText.BackColor = System.Drawing.Color.White;
            this.m_TransAuditText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_TransAuditText, "m_TransAuditText");
            this.m_TransAuditText.Name = "m_TransAuditText";
            this.m_TransAuditText.ReadOnly = true;
            // 
            // m_compareTransactionTip
            // 
            this.m_compareTransactionTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_compareTransactionTip, "m_compareTransactionTip");
            this.m_compareTransactionTip.Name = "m_compareTransactionTip";
            // 
            // m_CompareText
            // 
            this.m_CompareText.BackColor = System.Drawing.Color.White;
            this.m_CompareText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_CompareText, "m_CompareText");
            this.m_CompareText.Name = "m_CompareText";
            this.m_CompareText.ReadOnly = true;
            // 
            // m_DataEntryLabel
            // 
            resources.ApplyResources(this.m_DataEntryLabel, "m_DataEntryLabel");
            this.m_DataEntryLabel.Name = "m_DataEntryLabel";
            // 
            // m_HelpLink
            // 
            this.m_HelpLink.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_HelpLink, "m_HelpLink");
            this.m_HelpLink.Name = "m_HelpLink";
            this.m_HelpLink.TabStop = true;
            this.m_HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InvestigateLinks_LinkClicked);
            // 
            // m_HelpDetail
            // 
            this.m_HelpDetail.BackColor = System.Drawing.Color.White;
            this.m_HelpDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_HelpDetail, "m_HelpDetail");
            this.m_HelpDetail.Name = "m_HelpDetail";
            this.m_HelpDetail.ReadOnly = true;
            // 
            // m_HelpLabel
            // 
            resources.ApplyResources(this.m_HelpLabel, "m_HelpLabel");
            this.m_HelpLabel.BackColor = System.Drawing.Color.White;
            this.m_HelpLabel.Name = "m_HelpLabel";
            // 
            // roundBorderPanel1
            // 
            this.roundBorderPanel1.BackColor = System.Drawing.Color.White;
            this.roundBorderPanel1.Controls.Add(this.m_HelpIcon);
            this.roundBorderPanel1.Edge = 10;
            resources.ApplyResources(this.roundBorderPanel1, "roundBorderPanel1");
            this.roundBorderPanel1.Name = "roundBorderPanel1";
            this.roundBorderPanel1.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // m_HelpIcon
            // 
            this.m_HelpIcon.Image = Intuit.FenriVex.Features.TaxReconcileWizard.Properties.Resources.help;
            resources.ApplyResources(this.m_HelpIcon, "m_HelpIcon");
            this.m_HelpIcon.Name = "m_HelpIcon";
            this.m_HelpIcon.TabStop = false;
            // 
            // m_TransDetail
            // 
            this.m_TransDetail.BackColor = System.Drawing.Color.White;
            this.m_TransDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_TransDetail, "m_TransDetail");
            this.m_TransDetail.Name = "m_TransDetail";
            this.m_TransDetail.ReadOnly = true;
            // 
            // m_DigdeeoerText
            // 
            this.m_DigdeeoerText.BackColor = System.Drawing.Color.White;
            this.m_DigdeeoerText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_DigdeeoerText, "m_DigdeeoerText");
            this.m_DigdeeoerText.Name = "m_DigdeeoerText";
            this.m_DigdeeoerText.ReadOnly = true;
            // 
            // m_DigdeeperLabel
            // 
            resources.ApplyResources(this.m_DigdeeperLabel, "m_DigdeeperLabel");
            this.m_DigdeeperLabel.BackColor = System.Drawing.Color.White;
            this.m_DigdeeperLabel.ForeColor = System.Drawing.Color.Teal;
            this.m_DigdeeperLabel.Name = "m_DigdeeperLabel";
            // 
            // m_imageDigdeeper
            // 
            this.m_imageDigdeeper.BackColor = System.Drawing.Color.White;
            this.m_imageDigdeeper.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_imageDigdeeper.Image = global::Intuit.FenriVex.Features.TaxReconcileWizard.Properties.Resources.Digdeeper;
            resources.ApplyResources(this.m_imageDigdeeper, "m_imageDigdeeper");
            this.m_imageDigdeeper.Name = "m_imageDigdeeper";
            this.m_imageDigdeeper.TabStop = false;
            // 
            // m_imageInvestigate
            // 
            this.m_imageInvestigate.BackColor = System.Drawing.Color.White;
            this.m_imageInvestigate.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_imageInvestigate.Image = global::Intuit.FenriVex.Features.TaxReconcileWizard.Properties.Resources.Investigate;
            resources.ApplyResources(this.m_imageInvestigate, "m_imageInvestigate");
            this.m_imageInvestigate.Name = "m_imageInvestigate";
            this.m_imageInvestigate.TabStop = false;
            // 
            // m_InvestigateTip
            // 
            this.m_InvestigateTip.BackColor = System.Drawing.Color.White;
            this.m_InvestigateTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_InvestigateTip, "m_InvestigateTip");
            this.m_InvestigateTip.Name = "m_InvestigateTip";
            this.m_InvestigateTip.ReadOnly = true;
            // 
            // m_InevtigateDetail
            // 
            this.m_InevtigateDetail.BackColor = System.Drawing.Color.White;
            this.m_InevtigateDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_InevtigateDetail, "m_InevtigateDetail");
            this.m_InevtigateDetail.Name = "m_InevtigateDetail";
            this.m_InevtigateDetail.ReadOnly = true;
            // 
            // m_reportLink
            // 
            this.m_reportLink.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_reportLink, "m_reportLink");
            this.m_reportLink.BackColor = System.Drawing.Color.White;
            this.m_reportLink.LinkColor = System.Drawing.Color.Blue;
            this.m_reportLink.Name = "m_reportLink";
            this.m_reportLink.TabStop = true;
            this.m_reportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ReportLink_LinkClicked);
            // 
            // m_InvestigateLabel
            // 
            resources.ApplyResources(this.m_InvestigateLabel, "m_InvestigateLabel");
            this.m_InvestigateLabel.BackColor = System.Drawing.Color.White;
            this.m_InvestigateLabel.ForeColor = System.Drawing.Color.Teal;
            this.m_InvestigateLabel.Name = "m_InvestigateLabel";
            // 
            // m_Detail
            // 
            this.m_Detail.BackColor = System.Drawing.Color.White;
            this.m_Detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_Detail, "m_Detail");
            this.m_Detail.Name = "m_Detail";
            this.m_Detail.ReadOnly = true;
            // 
            // m_InvestigateHeading
            // 
            resources.ApplyResources(this.m_InvestigateHeading, "m_InvestigateHeading");
            this.m_InvestigateHeading.BackColor = System.Drawing.Color.White;
            this.m_InvestigateHeading.Name = "m_InvestigateHeading";
            // 
            // m_taxAgencyControl1
            // 
            this.m_taxAgencyControl1.AgencyId = null;
            this.m_taxAgencyControl1.AgencyName = null;
            this.m_taxAgencyControl1.BackColor = System.Drawing.Color.White;
            this.m_taxAgencyControl1.Edge = 10;
            this.m_taxAgencyControl1.FileDate = null;
            resources.ApplyResources(this.m_taxAgencyControl1, "m_taxAgencyControl1");
            this.m_taxAgencyControl1.IsInActive = "";
            this.m_taxAgencyControl1.Name = "m_taxAgencyControl1";
            this.m_taxAgencyControl1.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // ReconcileInvestigate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_roundEdgePanel1);
            this.Name = "ReconcileInvestigate";
            this.m_roundEdgePanel1.ResumeLayout(false);
            this.m_roundEdgePanel1.PerformLayout();
            this.roundBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_HelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageDigdeeper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageInvestigate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
