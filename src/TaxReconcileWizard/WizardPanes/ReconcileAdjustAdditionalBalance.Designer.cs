namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    partial class ReconcileAdjustAdditionalBalance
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_AddToTaxPanel = new System.Windows.Forms.Panel();
            this.m_NoteLabel_4 = new System.Windows.Forms.Label();
            this.m_NoteLabel_3 = new System.Windows.Forms.Label();
            this.m_NoteLabel_2 = new System.Windows.Forms.Label();
            this.m_NoteLabel_1 = new System.Windows.Forms.Label();
            this.choiceRadio6 = new System.Windows.Forms.RadioButton();
            this.choiceRadio5 = new System.Windows.Forms.RadioButton();
            this.m_MoveToAccountPanel = new System.Windows.Forms.Panel();
            this.choiceRadio3 = new System.Windows.Forms.RadioButton();
            this.m_ExpenseAccountList = new System.Windows.Forms.ComboBox();
            this.m_IncomeAccountList = new System.Windows.Forms.ComboBox();
            this.moveToLabel = new System.Windows.Forms.Label();
            this.choiceRadio4 = new System.Windows.Forms.RadioButton();
            this.m_choiceRadio1 = new System.Windows.Forms.RadioButton();
            this.m_choiceRadio2 = new System.Windows.Forms.RadioButton();
            this.taxOwingDisplayControl = new Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl();
            this.m_PleaseChoose_Label = new System.Windows.Forms.Label();
            this.m_InfoLine3_Label = new System.Windows.Forms.Label();
            this.m_InfoLine2_Label = new System.Windows.Forms.Label();
            this.m_InfoLine1_Label = new System.Windows.Forms.Label();
            this.m_TitleLabel1 = new System.Windows.Forms.Label();
            this.m_WarningImage = new System.Windows.Forms.Label();
            this.m_TitleLabel2 = new System.Windows.Forms.Label();
            this.m_TitleLabel3 = new System.Windows.Forms.Label();
            this.m_TitleLabel4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.m_AddToTaxPanel.SuspendLayout();
            this.m_MoveToAccountPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_AddToTaxPanel);
            this.panel1.Controls.Add(this.m_MoveToAccountPanel);
            this.panel1.Controls.Add(this.m_choiceRadio1);
            this.panel1.Controls.Add(this.m_choiceRadio2);
            this.panel1.Location = new System.Drawing.Point(119, 214);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(565, 304);
            this.panel1.TabIndex = 24;
            // 
            // m_AddToTaxPanel
            // 
            this.m_AddToTaxPanel.Controls.Add(this.m_NoteLabel_4);
            this.m_AddToTaxPanel.Controls.Add(this.m_NoteLabel_3);
            this.m_AddToTaxPanel.Controls.Add(this.m_NoteLabel_2);
            this.m_AddToTaxPanel.Controls.Add(this.m_NoteLabel_1);
            this.m_AddToTaxPanel.Controls.Add(this.choiceRadio6);
            this.m_AddToTaxPanel.Controls.Add(this.choiceRadio5);
            this.m_AddToTaxPanel.Location = new System.Drawing.Point(32, 185);
            this.m_AddToTaxPanel.Name = "m_AddToTaxPanel";
            this.m_AddToTaxPanel.Size = new System.Drawing.Size(502, 101);
            this.m_AddToTaxPanel.TabIndex = 24;
            this.m_AddToTaxPanel.Visible = false;
            // 
            // m_NoteLabel_4
            // 
            this.m_NoteLabel_4.AutoSize = true;
            this.m_NoteLabel_4.Location = new System.Drawing.Point(276, 82);
            this.m_NoteLabel_4.Name = "m_NoteLabel_4";
            this.m_NoteLabel_4.Size = new System.Drawing.Size(74, 13);
            this.m_NoteLabel_4.TabIndex = 18;
            this.m_NoteLabel_4.Text = "screen below.";
            // 
            // m_NoteLabel_3
            // 
            this.m_NoteLabel_3.AutoSize = true;
            this.m_NoteLabel_3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_NoteLabel_3.Location = new System.Drawing.Point(206, 82);
            this.m_NoteLabel_3.Name = "m_NoteLabel_3";
            this.m_NoteLabel_3.Size = new System.Drawing.Size(71, 13);
            this.m_NoteLabel_3.TabIndex = 17;
            this.m_NoteLabel_3.Text = "Help with this";
            // 
            // m_NoteLabel_2
            // 
            this.m_NoteLabel_2.AutoSize = true;
            this.m_NoteLabel_2.Location = new System.Drawing.Point(15, 82);
            this.m_NoteLabel_2.Name = "m_NoteLabel_2";
            this.m_NoteLabel_2.Size = new System.Drawing.Size(195, 13);
            this.m_NoteLabel_2.TabIndex = 16;
            this.m_NoteLabel_2.Text = "For more info, refer to the Help topic in";
            // 
            // m_NoteLabel_1
            // 
            this.m_NoteLabel_1.AutoSize = true;
            this.m_NoteLabel_1.Location = new System.Drawing.Point(15, 69);
            this.m_NoteLabel_1.Name = "m_NoteLabel_1";
            this.m_NoteLabel_1.Size = new System.Drawing.Size(480, 13);
            this.m_NoteLabel_1.TabIndex = 15;
            this.m_NoteLabel_1.Text = "Note:You should refer to legislative requirements before adding amounts to your s" +
                "ales tax return. ";
            // 
            // choiceRadio6
            // 
            this.choiceRadio6.AutoSize = true;
            this.choiceRadio6.Location = new System.Drawing.Point(13, 39);
            this.choiceRadio6.Name = "choiceRadio6";
            this.choiceRadio6.Size = new System.Drawing.Size(159, 17);
            this.choiceRadio6.TabIndex = 14;
            this.choiceRadio6.TabStop = true;
            this.choiceRadio6.Text = "Decrease tax on purchases ";
            this.choiceRadio6.UseVisualStyleBackColor = true;
            this.choiceRadio6.CheckedChanged += new System.EventHandler(this.ChoiceRadio6_CheckedChanged);
            // 
            // choiceRadio5
            // 
            this.choiceRadio5.AutoSize = true;
            this.choiceRadio5.Location = new System.Drawing.Point(13, 11);
            this.choiceRadio5.Name = "choiceRadio5";
            this.choiceRadio5.Size = new System.Drawing.Size(131, 17);
            this.choiceRadio5.TabIndex = 14;
            this.choiceRadio5.TabStop = true;
            this.choiceRadio5.Text = "Increase tax on sales ";
            this.choiceRadio5.UseVisualStyleBackColor = true;
            this.choiceRadio5.CheckedChanged += new System.EventHandler(this.ChoiceRadio5_CheckedChanged);
            // 
            // m_MoveToAccountPanel
            // 
            this.m_MoveToAccountPanel.Controls.Add(this.choiceRadio3);
            this.m_MoveToAccountPanel.Controls.Add(this.m_ExpenseAccountList);
            this.m_MoveToAccountPanel.Controls.Add(this.m_IncomeAccountList);
            this.m_MoveToAccountPanel.Controls.Add(this.moveToLabel);
            this.m_MoveToAccountPanel.Controls.Add(this.choiceRadio4);
            this.m_MoveToAccountPanel.Location = new System.Drawing.Point(30, 40);
            this.m_MoveToAccountPanel.Name = "m_MoveToAccountPanel";
            this.m_MoveToAccountPanel.Size = new System.Drawing.Size(504, 91);
            this.m_MoveToAccountPanel.TabIndex = 23;
            // 
            // choiceRadio3
            // 
            this.choiceRadio3.AutoSize = true;
            this.choiceRadio3.Location = new System.Drawing.Point(15, 20);
            this.choiceRadio3.Name = "choiceRadio3";
            this.choiceRadio3.Size = new System.Drawing.Size(146, 17);
            this.choiceRadio3.TabIndex = 10;
            this.choiceRadio3.TabStop = true;
            this.choiceRadio3.Text = "Increase Income account";
            this.choiceRadio3.UseVisualStyleBackColor = true;
            this.choiceRadio3.CheckedChanged += new System.EventHandler(this.ChoiceRadio3_CheckedChanged);
            // 
            // m_ExpenseAccountList
            // 
            this.m_ExpenseAccountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ExpenseAccountList.DropDownWidth = 160;
            this.m_ExpenseAccountList.Enabled = false;
            this.m_ExpenseAccountList.FormattingEnabled = true;
            this.m_ExpenseAccountList.Location = new System.Drawing.Point(183, 50);
            this.m_ExpenseAccountList.Name = "m_ExpenseAccountList";
            this.m_ExpenseAccountList.Size = new System.Drawing.Size(160, 21);
            this.m_ExpenseAccountList.TabIndex = 13;
            this.m_ExpenseAccountList.SelectedIndexChanged += new System.EventHandler(this.expenseAccountList_SelectedIndexChanged);
            // 
            // m_IncomeAccountList
            // 
            this.m_IncomeAccountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_IncomeAccountList.DropDownWidth = 160;
            this.m_IncomeAccountList.Enabled = false;
            this.m_IncomeAccountList.FormattingEnabled = true;
            this.m_IncomeAccountList.Location = new System.Drawing.Point(182, 20);
            this.m_IncomeAccountList.Name = "m_IncomeAccountList";
            this.m_IncomeAccountList.Size = new System.Drawing.Size(160, 21);
            this.m_IncomeAccountList.TabIndex = 12;
            this.m_IncomeAccountList.SelectedIndexChanged += new System.EventHandler(this.incomeAccountList_SelectedIndexChanged);
            // 
            // moveToLabel
            // 
            this.moveToLabel.AutoSize = true;
            this.moveToLabel.Location = new System.Drawing.Point(15, 4);
            this.moveToLabel.Name = "moveToLabel";
            this.moveToLabel.Size = new System.Drawing.Size(0, 13);
            this.moveToLabel.TabIndex = 9;
            // 
            // choiceRadio4
            // 
            this.choiceRadio4.AutoSize = true;
            this.choiceRadio4.Location = new System.Drawing.Point(15, 51);
            this.choiceRadio4.Name = "choiceRadio4";
            this.choiceRadio4.Size = new System.Drawing.Size(158, 17);
            this.choiceRadio4.TabIndex = 11;
            this.choiceRadio4.TabStop = true;
            this.choiceRadio4.Text = "Decrease Expense account ";
            this.choiceRadio4.UseVisualStyleBackColor = true;
            this.choiceRadio4.CheckedChanged += new System.EventHandler(this.ChoiceRadio4_CheckedChanged);
            // 
            // m_choiceRadio1
            // 
            this.m_choiceRadio1.AutoSize = true;
            this.m_choiceRadio1.Location = new System.Drawing.Point(13, 17);
            this.m_choiceRadio1.Name = "m_choiceRadio1";
            this.m_choiceRadio1.Size = new System.Drawing.Size(14, 13);
            this.m_choiceRadio1.TabIndex = 8;
            this.m_choiceRadio1.TabStop = true;
            this.m_choiceRadio1.UseVisualStyleBackColor = true;
            this.m_choiceRadio1.CheckedChanged += new System.EventHandler(this.ChoiceRadio1_CheckedChanged);
            // 
            // m_choiceRadio2
            // 
            this.m_choiceRadio2.AutoSize = true;
            this.m_choiceRadio2.Location = new System.Drawing.Point(13, 161);
            this.m_choiceRadio2.Name = "m_choiceRadio2";
            this.m_choiceRadio2.Size = new System.Drawing.Size(14, 13);
            this.m_choiceRadio2.TabIndex = 14;
            this.m_choiceRadio2.TabStop = true;
            this.m_choiceRadio2.UseVisualStyleBackColor = true;
            this.m_choiceRadio2.CheckedChanged += new System.EventHandler(this.ChoiceRadio2_CheckedChanged);
            // 
            // taxOwingDisplayControl
            // 
            this.taxOwingDisplayControl.AgencyType = Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls.TaxOwingDisplayControl.TaxAgencyType.Tax;
            this.taxOwingDisplayControl.BackColor = System.Drawing.Color.White;
            this.taxOwingDisplayControl.Location = new System.Drawing.Point(700, 6);
            this.taxOwingDisplayControl.Name = "taxOwingDisplayControl";
            this.taxOwingDisplayControl.Size = new System.Drawing.Size(205, 112);
            this.taxOwingDisplayControl.TabIndex = 23;
            // 
            // m_PleaseChoose_Label
            // 
            this.m_PleaseChoose_Label.AutoSize = true;
            this.m_PleaseChoose_Label.Location = new System.Drawing.Point(118, 199);
            this.m_PleaseChoose_Label.Name = "m_PleaseChoose_Label";
            this.m_PleaseChoose_Label.Size = new System.Drawing.Size(285, 13);
            this.m_PleaseChoose_Label.TabIndex = 6;
            this.m_PleaseChoose_Label.Text = "Please choose the way you’d like to reconcile this amount:";
            // 
            // m_InfoLine3_Label
            // 
            this.m_InfoLine3_Label.AutoSize = true;
            this.m_InfoLine3_Label.Location = new System.Drawing.Point(118, 132);
            this.m_InfoLine3_Label.Name = "m_InfoLine3_Label";
            this.m_InfoLine3_Label.Size = new System.Drawing.Size(405, 13);
            this.m_InfoLine3_Label.TabIndex = 3;
            this.m_InfoLine3_Label.Text = "outstanding balance, so you still need to reconcile < amount > before proceeding" +
                ". ";
            // 
            // m_InfoLine2_Label
            // 
            this.m_InfoLine2_Label.AutoSize = true;
            this.m_InfoLine2_Label.Location = new System.Drawing.Point(118, 112);
            this.m_InfoLine2_Label.Name = "m_InfoLine2_Label";
            this.m_InfoLine2_Label.Size = new System.Drawing.Size(435, 13);
            this.m_InfoLine2_Label.TabIndex = 2;
            this.m_InfoLine2_Label.Text = "amount doesn’t match the recalculation of < amount >. Your adjustment must match" +
                " the ";
            // 
            // m_InfoLine1_Label
            // 
            this.m_InfoLine1_Label.AutoSize = true;
            this.m_InfoLine1_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_InfoLine1_Label.Location = new System.Drawing.Point(118, 92);
            this.m_InfoLine1_Label.Name = "m_InfoLine1_Label";
            this.m_InfoLine1_Label.Size = new System.Drawing.Size(307, 13);
            this.m_InfoLine1_Label.TabIndex = 1;
            this.m_InfoLine1_Label.Text = "The amount of the adjustment specified is < amount > – but this ";
            // 
            // m_TitleLabel1
            // 
            this.m_TitleLabel1.AutoSize = true;
            this.m_TitleLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_TitleLabel1.Location = new System.Drawing.Point(60, 57);
            this.m_TitleLabel1.Name = "m_TitleLabel1";
            this.m_TitleLabel1.Size = new System.Drawing.Size(167, 17);
            this.m_TitleLabel1.TabIndex = 0;
            this.m_TitleLabel1.Text = "Adjust the differences";
            // 
            // m_WarningImage
            // 
            this.m_WarningImage.AutoSize = true;
            this.m_WarningImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_WarningImage.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_WarningImage.Location = new System.Drawing.Point(34, 88);
            this.m_WarningImage.Name = "m_WarningImage";
            this.m_WarningImage.Size = new System.Drawing.Size(79, 36);
            this.m_WarningImage.TabIndex = 16;
            this.m_WarningImage.Text = "        ";
            // 
            // m_TitleLabel2
            // 
            this.m_TitleLabel2.AutoSize = true;
            this.m_TitleLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_TitleLabel2.Location = new System.Drawing.Point(205, 58);
            this.m_TitleLabel2.Name = "m_TitleLabel2";
            this.m_TitleLabel2.Size = new System.Drawing.Size(200, 16);
            this.m_TitleLabel2.TabIndex = 25;
            this.m_TitleLabel2.Text = "by selecting an option, and click ";
            // 
            // m_TitleLabel3
            // 
            this.m_TitleLabel3.AutoSize = true;
            this.m_TitleLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_TitleLabel3.Location = new System.Drawing.Point(403, 57);
            this.m_TitleLabel3.Name = "m_TitleLabel3";
            this.m_TitleLabel3.Size = new System.Drawing.Size(39, 16);
            this.m_TitleLabel3.TabIndex = 26;
            this.m_TitleLabel3.Text = "Next";
            // 
            // m_TitleLabel4
            // 
            this.m_TitleLabel4.AutoSize = true;
            this.m_TitleLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_TitleLabel4.Location = new System.Drawing.Point(439, 57);
            this.m_TitleLabel4.Name = "m_TitleLabel4";
            this.m_TitleLabel4.Size = new System.Drawing.Size(68, 16);
            this.m_TitleLabel4.TabIndex = 27;
            this.m_TitleLabel4.Text = "to confirm.";
            // 
            // ReconcileAdjustAdditionalBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_TitleLabel4);
            this.Controls.Add(this.m_TitleLabel3);
            this.Controls.Add(this.m_TitleLabel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.taxOwingDisplayControl);
            this.Controls.Add(this.m_WarningImage);
            this.Controls.Add(this.m_PleaseChoose_Label);
            this.Controls.Add(this.m_InfoLine3_Label);
            this.Controls.Add(this.m_InfoLine2_Label);
            this.Controls.Add(this.m_InfoLine1_Label);
            this.Controls.Add(this.m_TitleLabel1);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Name = "ReconcileAdjustAdditionalBalance";
            this.Size = new System.Drawing.Size(912, 550);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_AddToTaxPanel.ResumeLayout(false);
            this.m_AddToTaxPanel.PerformLayout();
            this.m_MoveToAccountPanel.ResumeLayout(false);
            this.m_MoveToAccountPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel m_MoveToAccountPanel;
        private System.Windows.Forms.Panel m_AddToTaxPanel;
        private System.Windows.Forms.Label m_TitleLabel1;
        private System.Windows.Forms.Label m_InfoLine1_Label;
        private System.Windows.Forms.Label m_InfoLine2_Label;
        private System.Windows.Forms.Label m_InfoLine3_Label;
        private System.Windows.Forms.Label m_PleaseChoose_Label;
        private System.Windows.Forms.RadioButton m_choiceRadio1;
        private System.Windows.Forms.Label moveToLabel;
        private System.Windows.Forms.RadioButton choiceRadio3;
        private System.Windows.Forms.RadioButton choiceRadio4;
        private System.Windows.Forms.ComboBox m_IncomeAccountList;
        private System.Windows.Forms.ComboBox m_ExpenseAccountList;
        private System.Windows.Forms.RadioButton m_choiceRadio2;
        private WizardControls.TaxOwingDisplayControl taxOwingDisplayControl;
        private System.Windows.Forms.RadioButton choiceRadio6;
        private System.Windows.Forms.RadioButton choiceRadio5;
        private System.Windows.Forms.Label m_NoteLabel_1;
        private System.Windows.Forms.Label m_WarningImage;
        private System.Windows.Forms.Label m_TitleLabel2;
        private System.Windows.Forms.Label m_TitleLabel3;
        private System.Windows.Forms.Label m_TitleLabel4;
        private System.Windows.Forms.Label m_NoteLabel_2;
        private System.Windows.Forms.Label m_NoteLabel_4;
        private System.Windows.Forms.Label m_NoteLabel_3;

    }
}
