namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    partial class ReconcileIdentify
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileIdentify));
            this.m_AlertPicture = new System.Windows.Forms.PictureBox();
            this.taxOwingDisplayControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
            this.m_ScreenInfo3RichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_ScreenInfo2RichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_ReconcileIdentifyControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ReconcileIdentifyControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_AlertPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_AlertPicture
            // 
            resources.ApplyResources(this.m_AlertPicture, "m_AlertPicture");
            this.m_AlertPicture.Name = "m_AlertPicture";
            this.m_AlertPicture.TabStop = false;
            // 
            // taxOwingDisplayControl
            // 
            this.taxOwingDisplayControl.AgencyType = 0;
            this.taxOwingDisplayControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.taxOwingDisplayControl, "taxOwingDisplayControl");
            this.taxOwingDisplayControl.Name = "taxOwingDisplayControl";
            // 
            // m_ScreenInfo3RichTextBox
            // 
            this.m_ScreenInfo3RichTextBox.BackColor = System.Drawing.Color.White;
            this.m_ScreenInfo3RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ScreenInfo3RichTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_ScreenInfo3RichTextBox, "m_ScreenInfo3RichTextBox");
            this.m_ScreenInfo3RichTextBox.Name = "m_ScreenInfo3RichTextBox";
            this.m_ScreenInfo3RichTextBox.ReadOnly = true;
            // 
            // m_ScreenInfo2RichTextBox
            // 
            this.m_ScreenInfo2RichTextBox.BackColor = System.Drawing.Color.White;
            this.m_ScreenInfo2RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ScreenInfo2RichTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_ScreenInfo2RichTextBox, "m_ScreenInfo2RichTextBox");
            this.m_ScreenInfo2RichTextBox.Name = "m_ScreenInfo2RichTextBox";
            this.m_ScreenInfo2RichTextBox.ReadOnly = true;
            // 
            // m_ReconcileIdentifyControl
            // 
            resources.ApplyResources(this.m_ReconcileIdentifyControl, "m_ReconcileIdentifyControl");
            this.m_ReconcileIdentifyControl.Name = "m_ReconcileIdentifyControl";
            // 
            // ReconcileIdentify
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_ReconcileIdentifyControl);
            this.Controls.Add(this.taxOwingDisplayControl);
            this.Controls.Add(this.m_ScreenInfo3RichTextBox);
            this.Controls.Add(this.m_ScreenInfo2RichTextBox);
            this.Controls.Add(this.m_AlertPicture);
            this.Name = "ReconcileIdentify";
            ((System.ComponentModel.ISupportInitialize)(this.m_AlertPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox m_ScreenInfo2RichTextBox;
        private System.Windows.Forms.RichTextBox m_ScreenInfo3RichTextBox;
        private System.Windows.Forms.Label m_TotaldueLabel;
        private System.Windows.Forms.PictureBox m_AlertPicture;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl taxOwingDisplayControl;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.ReconcileIdentifyControl m_ReconcileIdentifyControl;
    }
}
