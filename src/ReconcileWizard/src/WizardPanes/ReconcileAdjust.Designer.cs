namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    partial class ReconcileAdjust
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
            System.Windows.Forms.Label tipLabel4;
            System.Windows.Forms.Label tipLabel3;
            System.Windows.Forms.Label tipLabel2;
            System.Windows.Forms.Label tipLabel1;
            System.Windows.Forms.Label resolveVATLabel;
            System.Windows.Forms.Label headerLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileAdjust));
            this.m_TaxAgencyControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl();
            this.m_IndividualAdjustmentControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.Adjust_IndividualAdjustmentControl();
            this.m_LumpsumAdjustmentControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.Adjust_LumpsumAdjustmentControl();
            this.m_ResolveVATIndividualPeriodLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_ResolveVATLumpsumPeriodLink = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_ResolveVATIndividualPeriodRadio = new System.Windows.Forms.RadioButton();
            this.m_ResolveVATLumpsumPeriodRadio = new System.Windows.Forms.RadioButton();
            this.m_ExplanationRichText = new System.Windows.Forms.RichTextBox();
            tipLabel4 = new System.Windows.Forms.Label();
            tipLabel3 = new System.Windows.Forms.LinkLabel();
            tipLabel2 = new System.Windows.Forms.Label();
            tipLabel1 = new System.Windows.Forms.Label();
            resolveVATLabel = new System.Windows.Forms.Label();
            headerLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tipLabel4
            // 
            resources.ApplyResources(tipLabel4, "tipLabel4");
            tipLabel4.Name = "tipLabel4";
            // 
            // tipLabel3
            // 
            resources.ApplyResources(tipLabel3, "tipLabel3");
            tipLabel3.Name = "tipLabel3";
            tipLabel3.TabStop = true;
            ((System.Windows.Forms.LinkLabel)(tipLabel3)).LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tipLabel3_LinkClicked);
            // 
            // tipLabel2
            // 
            resources.ApplyResources(tipLabel2, "tipLabel2");
            tipLabel2.Name = "tipLabel2";
            // 
            // tipLabel1
            // 
            resources.ApplyResources(tipLabel1, "tipLabel1");
            tipLabel1.Name = "tipLabel1";
            // 
            // resolveVATLabel
            // 
            resources.ApplyResources(resolveVATLabel, "resolveVATLabel");
            resolveVATLabel.Name = "resolveVATLabel";
            // 
            // headerLabel
            // 
            resources.ApplyResources(headerLabel, "headerLabel");
            headerLabel.Name = "headerLabel";
            // 
            // m_TaxAgencyControl
            // 
            this.m_TaxAgencyControl.AgencyId = null;
            this.m_TaxAgencyControl.AgencyName = null;
            this.m_TaxAgencyControl.BackColor = System.Drawing.Color.Transparent;
            this.m_TaxAgencyControl.Edge = 10;
            this.m_TaxAgencyControl.FileDate = null;
            resources.ApplyResources(this.m_TaxAgencyControl, "m_TaxAgencyControl");
            this.m_TaxAgencyControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_TaxAgencyControl.IsInActive = "0";
            this.m_TaxAgencyControl.Name = "m_TaxAgencyControl";
            this.m_TaxAgencyControl.RoundedBorderColor = System.Drawing.Color.Black;
            // 
            // m_IndividualAdjustmentControl
            // 
            this.m_IndividualAdjustmentControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_IndividualAdjustmentControl, "m_IndividualAdjustmentControl");
            this.m_IndividualAdjustmentControl.Name = "m_IndividualAdjustmentControl";
            // 
            // m_LumpsumAdjustmentControl
            // 
            this.m_LumpsumAdjustmentControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_LumpsumAdjustmentControl, "m_LumpsumAdjustmentControl");
            this.m_LumpsumAdjustmentControl.Name = "m_LumpsumAdjustmentControl";
            // 
            // m_ResolveVATIndividualPeriodLink
            // 
            resources.ApplyResources(this.m_ResolveVATIndividualPeriodLink, "m_ResolveVATIndividualPeriodLink");
            this.m_ResolveVATIndividualPeriodLink.Name = "m_ResolveVATIndividualPeriodLink";
            this.m_ResolveVATIndividualPeriodLink.TabStop = true;
            this.m_ResolveVATIndividualPeriodLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_ResolveVATIndividualPeriodLink_LinkClicked);
            // 
            // m_ResolveVATLumpsumPeriodLink
            // 
            resources.ApplyResources(this.m_ResolveVATLumpsumPeriodLink, "m_ResolveVATLumpsumPeriodLink");
            this.m_ResolveVATLumpsumPeriodLink.Name = "m_ResolveVATLumpsumPeriodLink";
            this.m_ResolveVATLumpsumPeriodLink.TabStop = true;
            this.m_ResolveVATLumpsumPeriodLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_ResolveVATLumpsumPeriodLink_LinkClicked);
            // 
            // m_ResolveVATIndividualPeriodRadio
            // 
            resources.ApplyResources(this.m_ResolveVATIndividualPeriodRadio, "m_ResolveVATIndividualPeriodRadio");
            this.m_ResolveVATIndividualPeriodRadio.Name = "m_ResolveVATIndividualPeriodRadio";
            this.m_ResolveVATIndividualPeriodRadio.TabStop = true;
            this.m_ResolveVATIndividualPeriodRadio.UseVisualStyleBackColor = true;
            this.m_ResolveVATIndividualPeriodRadio.CheckedChanged += new System.EventHandler(this.ResolveVATIndividualPeriodRadio_CheckedChanged);
            // 
            // m_ResolveVATLumpsumPeriodRadio
            // 
            resources.ApplyResources(this.m_ResolveVATLumpsumPeriodRadio, "m_ResolveVATLumpsumPeriodRadio");
            this.m_ResolveVATLumpsumPeriodRadio.Name = "m_ResolveVATLumpsumPeriodRadio";
            this.m_ResolveVATLumpsumPeriodRadio.TabStop = true;
            this.m_ResolveVATLumpsumPeriodRadio.UseVisualStyleBackColor = true;
            this.m_ResolveVATLumpsumPeriodRadio.CheckedChanged += new System.EventHandler(this.ResolveVATLumpsumPeriodRadio_CheckedChanged);
            // 
            // m_ExplanationRichText
            // 
            this.m_ExplanationRichText.BackColor = System.Drawing.Color.White;
            this.m_ExplanationRichText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ExplanationRichText.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_ExplanationRichText, "m_ExplanationRichText");
            this.m_ExplanationRichText.Name = "m_ExplanationRichText";
            this.m_ExplanationRichText.ReadOnly = true;
            this.m_ExplanationRichText.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_TaxAgencyControl);
            this.Controls.Add(this.m_IndividualAdjustmentControl);
            this.Controls.Add(this.m_LumpsumAdjustmentControl);
            this.Controls.Add(tipLabel4);
            this.Controls.Add(tipLabel3);
            this.Controls.Add(tipLabel2);
            this.Controls.Add(tipLabel1);
            this.Controls.Add(this.m_ResolveVATIndividualPeriodLink);
            this.Controls.Add(this.m_ResolveVATLumpsumPeriodLink);
            this.Controls.Add(this.m_ResolveVATIndividualPeriodRadio);
            this.Controls.Add(this.m_ResolveVATLumpsumPeriodRadio);
            this.Controls.Add(resolveVATLabel);
            this.Controls.Add(this.m_ExplanationRichText);
            this.Controls.Add(headerLabel);
            this.Name = "ReconcileAdjust";
            this.RequiredFieldsSet = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxAgencyControl m_TaxAgencyControl;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_ResolveVATIndividualPeriodLink;
        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_ResolveVATLumpsumPeriodLink;
        private System.Windows.Forms.RadioButton m_ResolveVATIndividualPeriodRadio;
        private System.Windows.Forms.RadioButton m_ResolveVATLumpsumPeriodRadio;
        private System.Windows.Forms.RichTextBox m_ExplanationRichText;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.Adjust_LumpsumAdjustmentControl m_LumpsumAdjustmentControl;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.Adjust_IndividualAdjustmentControl m_IndividualAdjustmentControl;
    }
}
