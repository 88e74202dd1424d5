/*
 * Shows the reconcile summary as step 5 of the wizard: a confirm table, help text and the tax
 * agency box. LoadData sizes the table by whether the lump-sum control was shown in
 * ReconcileAdjust, loads it, and raises WizardStateChanged. It then writes a zero amount into the
 * shared SelectedTaxAgencyDetails and refreshes the agency box so that box shows the zero.
 * Printing goes to the confirm table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Common.Data.TRW;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.WebBrowserControl;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    /// <summary>
    /// Summary of the reconcile Display
    /// </summary>
    public class ReconcileSummary : TRWStepPanel
    {
        #region Object Variables
        public event EventHandler WizardStateChanged;

        protected DataGridView dataGridView;

        private RoundBorderPanel m_roundBorderPanel;
        private System.Windows.Forms.Label m_summaryLabel;
        private System.Windows.Forms.PictureBox m_SummaryPictureBox;
        private System.Windows.Forms.Label m_WhatLabel;
        private System.Windows.Forms.Label m_SummaryLable;
        private System.Windows.Forms.RichTextBox m_printSummaryText;
        private System.Windows.Forms.RichTextBox m_ExplainText;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_explainLink;
        private System.Windows.Forms.Label m_TableLabel;
        private ConfirmTable m_confirmTable;
        private TaxAgencyControl m_taxAgencyControl;
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public ReconcileSummary()
        {
            this.InitializeComponent();

            //Control Display
            this.m_taxAgencyControl.SetStrings();
            this.m_printSummaryText.SelectionBullet = true;
            this.m_ExplainText.SelectionBullet = true;

            //Current step ID
            StepId = 5;
        }

        public override void HandlePrintClick()
        {
            this.m_confirmTable.PrintSummary();
        }

        public override void LoadData()
        {
            // A value of 1 gives the short layout: grid 50, table 118, footer at y 83. Any other
            // value gives the tall layout: grid 250, table 318, footer at y 283. In both layouts
            // the footer sits 35 pixels above the table's bottom edge, and the grid is 68 pixels
            // shorter than the table.
            if (ReconcileAdjust.s_LumpsumControlDisplayed == 1)
            {
                this.m_confirmTable.m_dataGridView.Height = 50;
                this.m_confirmTable.Height = 118;
                this.m_confirmTable.m_tableFooterControl.Location = new Point(m_confirmTable.m_tableFooterControl.Location.X, 83);
            }
            else
            {
                this.m_confirmTable.m_dataGridView.Height = 250;
                this.m_confirmTable.Height = 318;
                this.m_confirmTable.m_tableFooterControl.Location = new Point(m_confirmTable.m_tableFooterControl.Location.X, 283);
            }
            // The sizes are set before loading, so the table fills a grid that already has its
            // final height.
            this.m_confirmTable.LoadData();
            // Listeners are told about the new state only after the table has its data.
            ChangeWizardState();
            //Changing it to 0.00. A patch Just to show the 0.00 amount in the Summary page.
            TaxAgencyDetails temp = ReconcileWizard.SelectedTaxAgencyDetails;
            temp.amount = ReconcileWizardUIResource.ZERO_AMOUNT_STRING;
            ReconcileWizard.SelectedTaxAgencyDetails = temp;
            //Resetting
            this.m_taxAgencyControl.SetStrings();
        }

        public void ChangeWizardState()
        {
            // The check covers the case where no handler is subscribed, so raising the event does
            // not fail.
            if (WizardStateChanged != null)
                WizardStateChanged(this, EventArgs.Empty);
        }

        #region EventHandlers
        private void m_explainLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the link's own command together with "show" to the controller's help display.
            ReconcileWizardController.ShowHelp(m_explainLink.LinkCommand,"show");
        }

        #endregion 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileSummary));
            this.m_roundBorderPanel = new Intuit.FenriVex.UI.CustomControls.RoundBorderPanel();
            this.m_taxAgencyControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl();
            this.m_confirmTable = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ConfirmTable();
            this.m_TableLabel = new System.Windows.Forms.Label();
            this.m_explainLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_ExplainText = new System.Windows.Forms.RichTextBox();
            this.m_printSummaryText = new System.Windows.Forms.RichTextBox();
            this.m_WhatLabel = new System.Windows.Forms.Label();
            this.m_SummaryLable = new System.Windows.Forms.Label();
            this.m_SummaryPictureBox = new System.Windows.Forms.PictureBox();
            this.m_summaryLabel = new System.Windows.Forms.Label();
            this.m_roundBorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SummaryPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_roundBorderPanel
            // 
            this.m_roundBorderPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_roundBorderPanel.Controls.Add(this.m_taxAgencyControl);
            this.m_roundBorderPanel.Controls.Add(this.m_confirmTable);
            this.m_roundBorderPanel.Controls.Add(this.m_TableLabel);
            this.m_roundBorderPanel.Controls.Add(this.m_explainLink);
            this.m_roundBorderPanel.Controls.Add(this.m_ExplainText);
            this.m_roundBorderPanel.Controls.Add(this.m_printSummaryText);
            this.m_roundBorderPanel.Controls.Add(this.m_WhatLabel);
            this.m_roundBorderPanel.Controls.Add(this.m_SummaryLable);
            this.m_roundBorderPanel.Controls.Add(this.m_SummaryPictureBox);
            this.m_roundBorderPanel.Controls.Add(this.m_summaryLabel);
            this.m_roundBorderPanel.Edge = 10;
            resources.ApplyResources(this.m_roundBorderPanel, "m_roundBorderPanel");
            this.m_roundBorderPanel.ForeColor = System.Drawing.Color.Black;
            this.m_roundBorderPanel.Name = "m_roundBorderPanel";
            this.m_roundBorderPanel.RoundedBorderColor = System.Drawing.Color.White;
            // 
            // m_taxAgencyControl
            // 
            this.m_taxAgencyControl.AgencyId = null;
            this.m_taxAgencyControl.AgencyName = null;
            this.m_taxAgencyControl.BackColor = System.Drawing.Color.White;
            this.m_taxAgencyControl.Edge = 10;
            this.m_taxAgencyControl.FileDate = null;
            resources.ApplyResources(this.m_taxAgencyControl, "m_taxAgencyControl");
            this.m_taxAgencyControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_taxAgencyControl.IsInActive = "";
            this.m_taxAgencyControl.Name = "m_taxAgencyControl";
            this.m_taxAgencyControl.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // m_confirmTable
            // 
            this.m_confirmTable.BackColor = System.Drawing.Color.White;
            this.m_confirmTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_confirmTable, "m_confirmTable");
            this.m_confirmTable.Name = "m_confirmTable";
            // 
            // m_TableLabel
            // 
            resources.ApplyResources(this.m_TableLabel, "m_TableLabel");
            this.m_TableLabel.Name = "m_TableLabel";
            // 
            // m_explainLink
            // 
            this.m_explainLink.ActiveLinkColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.m_explainLink, "m_explainLink");
            this.m_explainLink.Name = "m_explainLink";
            this.m_explainLink.TabStop = true;
            this.m_explainLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_explainLink_LinkClicked);
            // 
            // m_ExplainText
            // 
            this.m_ExplainText.BackColor = System.Drawing.Color.White;
            this.m_ExplainText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_ExplainText, "m_ExplainText");
            this.m_ExplainText.Name = "m_ExplainText";
            this.m_ExplainText.ReadOnly = true;
            // 
            // m_printSummaryText
            // 
            this.m_printSummaryText.BackColor = System.Drawing.Color.White;
            this.m_printSummaryText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_printSummaryText, "m_printSummaryText");
            this.m_printSummaryText.Name = "m_printSummaryText";
            this.m_printSummaryText.ReadOnly = true;
            // 
            // m_WhatLabel
            // 
            resources.ApplyResources(this.m_WhatLabel, "m_WhatLabel");
            this.m_WhatLabel.Name = "m_WhatLabel";
            // 
            // m_SummaryLable
            // 
            resources.ApplyResources(this.m_SummaryLable, "m_SummaryLable");
            this.m_SummaryLable.Name = "m_SummaryLable";
            // 
            // m_SummaryPictureBox
            // 
            resources.ApplyResources(this.m_SummaryPictureBox, "m_SummaryPictureBox");
            this.m_SummaryPictureBox.Image = global::Intuit.FenriVex.Features.TaxReconcileWizard.Properties.Resources.RIA_Checkmark_24x24_N;
            this.m_SummaryPictureBox.Name = "m_SummaryPictureBox";
            this.m_SummaryPictureBox.TabStop = false;
            // 
            // m_summaryLabel
            // 
            resources.ApplyResources(this.m_summaryLabel, "m_summaryLabel");
            this.m_summaryLabel.Name = "m_summaryLabel";
            // 
            // ReconcileSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_roundBorderPanel);
            this.IsPrintable = true;
            this.Name = "ReconcileSummary";
            this.m_roundBorderPanel.ResumeLayout(false);
            this.m_roundBorderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_SummaryPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
