namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    partial class ReconcileBackup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileBackup));
            this.m_ConfirmText = new System.Windows.Forms.RichTextBox();
            this.m_BackupHeading = new System.Windows.Forms.RichTextBox();
            this.m_taxAgencyControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl();
            this.SuspendLayout();
            // 
            // m_ConfirmText
            // 
            resources.ApplyResources(this.m_ConfirmText, "m_ConfirmText");
            this.m_ConfirmText.BackColor = System.Drawing.Color.White;
            this.m_ConfirmText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ConfirmText.Name = "m_ConfirmText";
            this.m_ConfirmText.ReadOnly = true;
            // 
            // m_BackupHeading
            // 
            resources.ApplyResources(this.m_BackupHeading, "m_BackupHeading");
            this.m_BackupHeading.BackColor = System.Drawing.Color.White;
            this.m_BackupHeading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_BackupHeading.Name = "m_BackupHeading";
            this.m_BackupHeading.ReadOnly = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_taxAgencyControl);
            this.Controls.Add(this.m_ConfirmText);
            this.Controls.Add(this.m_BackupHeading);
            this.Name = "ReconcileBackup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox m_BackupHeading;
        private System.Windows.Forms.RichTextBox m_ConfirmText;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl m_taxAgencyControl;
    }
}
