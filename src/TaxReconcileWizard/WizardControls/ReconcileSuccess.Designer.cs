namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    partial class ReconcileSuccess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileSuccess));
            this.m_PictureBox = new System.Windows.Forms.PictureBox();
            this.yourNextSteps_Panel = new System.Windows.Forms.Panel();
            this.m_RepeateForAnotherAgency_Label = new Intuit.FenriVex.UI.CustomControls.Label();
            this.yourNextStepsLabel = new System.Windows.Forms.Label();
            this.m_FileSaleTaxButton = new System.Windows.Forms.Button();
            this.m_PayBillsButton = new System.Windows.Forms.Button();
            this.m_ExplainLlinkLabel = new System.Windows.Forms.LinkLabel();
            this.m_SendAnExplanationLabel = new System.Windows.Forms.Label();
            this.m_FileYourSalesTaxLabel = new System.Windows.Forms.Label();
            this.taxOwingDisplayControl1 = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
            this.m_ScreenInfo_Label = new System.Windows.Forms.Label();
            this.roundEdgePanel1 = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
            this.yourNextSteps_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PictureBox
            // 
            this.m_PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("m_PictureBox.Image")));
            this.m_PictureBox.Location = new System.Drawing.Point(21, 13);
            this.m_PictureBox.Name = "m_PictureBox";
            this.m_PictureBox.Size = new System.Drawing.Size(32, 26);
            this.m_PictureBox.TabIndex = 1;
            this.m_PictureBox.TabStop = false;
            // 
            // yourNextSteps_Panel
            // 
            this.yourNextSteps_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.yourNextSteps_Panel.Controls.Add(this.m_RepeateForAnotherAgency_Label);
            this.yourNextSteps_Panel.Controls.Add(this.yourNextStepsLabel);
            this.yourNextSteps_Panel.Controls.Add(this.m_FileSaleTaxButton);
            this.yourNextSteps_Panel.Controls.Add(this.m_PayBillsButton);
            this.yourNextSteps_Panel.Controls.Add(this.m_ExplainLlinkLabel);
            this.yourNextSteps_Panel.Controls.Add(this.m_SendAnExplanationLabel);
            this.yourNextSteps_Panel.Controls.Add(this.m_FileYourSalesTaxLabel);
            this.yourNextSteps_Panel.Location = new System.Drawing.Point(6, 199);
            this.yourNextSteps_Panel.Name = "yourNextSteps_Panel";
            this.yourNextSteps_Panel.Size = new System.Drawing.Size(638, 127);
            this.yourNextSteps_Panel.TabIndex = 2;
            // 
            // m_RepeateForAnotherAgency_Label
            // 
            this.m_RepeateForAnotherAgency_Label.AutoSize = true;
            this.m_RepeateForAnotherAgency_Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_RepeateForAnotherAgency_Label.Location = new System.Drawing.Point(228, 72);
            this.m_RepeateForAnotherAgency_Label.Name = "m_RepeateForAnotherAgency_Label";
            this.m_RepeateForAnotherAgency_Label.Size = new System.Drawing.Size(0, 16);
            this.m_RepeateForAnotherAgency_Label.TabIndex = 8;
            // 
            // yourNextStepsLabel
            // 
            this.yourNextStepsLabel.AutoSize = true;
            this.yourNextStepsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.yourNextStepsLabel.Location = new System.Drawing.Point(5, 8);
            this.yourNextStepsLabel.Name = "yourNextStepsLabel";
            this.yourNextStepsLabel.Size = new System.Drawing.Size(0, 16);
            this.yourNextStepsLabel.TabIndex = 7;
            // 
            // m_FileSaleTaxButton
            // 
            this.m_FileSaleTaxButton.Location = new System.Drawing.Point(481, 32);
            this.m_FileSaleTaxButton.Name = "m_FileSaleTaxButton";
            this.m_FileSaleTaxButton.Size = new System.Drawing.Size(88, 23);
            this.m_FileSaleTaxButton.TabIndex = 6;
            this.m_FileSaleTaxButton.Text = "File Sales tax";
            this.m_FileSaleTaxButton.UseVisualStyleBackColor = true;
            this.m_FileSaleTaxButton.Visible = false;
            this.m_FileSaleTaxButton.Click += new System.EventHandler(this.FileSaleTaxButton_Click);
            // 
            // m_PayBillsButton
            // 
            this.m_PayBillsButton.Location = new System.Drawing.Point(481, 62);
            this.m_PayBillsButton.Name = "m_PayBillsButton";
            this.m_PayBillsButton.Size = new System.Drawing.Size(88, 23);
            this.m_PayBillsButton.TabIndex = 4;
            this.m_PayBillsButton.Text = "Pay Bills";
            this.m_PayBillsButton.UseVisualStyleBackColor = true;
            this.m_PayBillsButton.Visible = false;
            this.m_PayBillsButton.Click += new System.EventHandler(this.PayBillsButton_Click);
            // 
            // m_ExplainLlinkLabel
            // 
            this.m_ExplainLlinkLabel.AutoSize = true;
            this.m_ExplainLlinkLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_ExplainLlinkLabel.Location = new System.Drawing.Point(14, 89);
            this.m_ExplainLlinkLabel.Name = "m_ExplainLlinkLabel";
            this.m_ExplainLlinkLabel.Size = new System.Drawing.Size(64, 16);
            this.m_ExplainLlinkLabel.TabIndex = 3;
            this.m_ExplainLlinkLabel.TabStop = true;
            this.m_ExplainLlinkLabel.Text = "linkLabel1";
            this.m_ExplainLlinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_ExplainLlinkLabel_LinkClicked);
            // 
            // m_SendAnExplanationLabel
            // 
            this.m_SendAnExplanationLabel.AutoSize = true;
            this.m_SendAnExplanationLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_SendAnExplanationLabel.Location = new System.Drawing.Point(15, 69);
            this.m_SendAnExplanationLabel.Name = "m_SendAnExplanationLabel";
            this.m_SendAnExplanationLabel.Size = new System.Drawing.Size(0, 16);
            this.m_SendAnExplanationLabel.TabIndex = 2;
            // 
            // m_FileYourSalesTaxLabel
            // 
            this.m_FileYourSalesTaxLabel.AutoSize = true;
            this.m_FileYourSalesTaxLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_FileYourSalesTaxLabel.Location = new System.Drawing.Point(14, 39);
            this.m_FileYourSalesTaxLabel.Name = "m_FileYourSalesTaxLabel";
            this.m_FileYourSalesTaxLabel.Size = new System.Drawing.Size(0, 16);
            this.m_FileYourSalesTaxLabel.TabIndex = 1;
            // 
            // taxOwingDisplayControl1
            // 
            this.taxOwingDisplayControl1.AgencyType = 0;
            this.taxOwingDisplayControl1.BackColor = System.Drawing.Color.White;
            this.taxOwingDisplayControl1.Location = new System.Drawing.Point(217, 76);
            this.taxOwingDisplayControl1.Name = "taxOwingDisplayControl1";
            this.taxOwingDisplayControl1.Size = new System.Drawing.Size(198, 100);
            this.taxOwingDisplayControl1.TabIndex = 3;
            // 
            // m_ScreenInfo_Label
            // 
            this.m_ScreenInfo_Label.AutoSize = true;
            this.m_ScreenInfo_Label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_ScreenInfo_Label.Location = new System.Drawing.Point(59, 17);
            this.m_ScreenInfo_Label.Name = "m_ScreenInfo_Label";
            this.m_ScreenInfo_Label.Size = new System.Drawing.Size(0, 19);
            this.m_ScreenInfo_Label.TabIndex = 4;
            // 
            // roundEdgePanel1
            // 
            this.roundEdgePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.roundEdgePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundEdgePanel1.Location = new System.Drawing.Point(-1, -1);
            this.roundEdgePanel1.Name = "roundEdgePanel1";
            this.roundEdgePanel1.PanelFillColor = System.Drawing.Color.White;
            this.roundEdgePanel1.Size = new System.Drawing.Size(655, 362);
            this.roundEdgePanel1.TabIndex = 5;
            // 
            // ReconcileSuccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_ScreenInfo_Label);
            this.Controls.Add(this.taxOwingDisplayControl1);
            this.Controls.Add(this.yourNextSteps_Panel);
            this.Controls.Add(this.m_PictureBox);
            this.Controls.Add(this.roundEdgePanel1);
            this.Name = "ReconcileSuccess";
            this.Size = new System.Drawing.Size(655, 362);
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
            this.yourNextSteps_Panel.ResumeLayout(false);
            this.yourNextSteps_Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox m_PictureBox;
        private System.Windows.Forms.Panel yourNextSteps_Panel;
        private System.Windows.Forms.LinkLabel m_ExplainLlinkLabel;
        private System.Windows.Forms.Label m_SendAnExplanationLabel;
        private System.Windows.Forms.Label m_FileYourSalesTaxLabel;
        private System.Windows.Forms.Button m_PayBillsButton;
        private TaxOwingDisplayControl taxOwingDisplayControl1;
        private System.Windows.Forms.Button m_FileSaleTaxButton;
        private System.Windows.Forms.Label yourNextStepsLabel;
        private System.Windows.Forms.Label m_ScreenInfo_Label;
        private Intuit.FenriVex.UI.CustomControls.Label m_RepeateForAnotherAgency_Label;
        private Intuit.FenriVex.UI.CustomControls.RoundEdgePanel roundEdgePanel1;
    }
}
