namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    partial class ReconcileIdentifyControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileIdentifyControl));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_DateRangeLabel = new System.Windows.Forms.Label();
            this.m_BoxLabel = new System.Windows.Forms.Label();
            this.m_TaxDescriptionLabel = new System.Windows.Forms.Label();
            this.nextPrecBtnTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_PrevButton = new System.Windows.Forms.Button();
            this.m_NextButton = new System.Windows.Forms.Button();
            this.enterNumbersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_DateRange3Label = new System.Windows.Forms.Label();
            this.m_DateRange4Label = new System.Windows.Forms.Label();
            this.m_DateRange1Label = new System.Windows.Forms.Label();
            this.m_DateRange2Label = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel.SuspendLayout();
            this.nextPrecBtnTableLayoutPanel.SuspendLayout();
            this.enterNumbersTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.m_DateRangeLabel, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.m_BoxLabel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.m_TaxDescriptionLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.nextPrecBtnTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.enterNumbersTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.mainTableLayoutPanel_CellPaint);
            // 
            // m_DateRangeLabel
            // 
            resources.ApplyResources(this.m_DateRangeLabel, "m_DateRangeLabel");
            this.m_DateRangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRangeLabel.Name = "m_DateRangeLabel";
            // 
            // m_BoxLabel
            // 
            resources.ApplyResources(this.m_BoxLabel, "m_BoxLabel");
            this.m_BoxLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_BoxLabel.Name = "m_BoxLabel";
            // 
            // m_TaxDescriptionLabel
            // 
            resources.ApplyResources(this.m_TaxDescriptionLabel, "m_TaxDescriptionLabel");
            this.m_TaxDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_TaxDescriptionLabel.Name = "m_TaxDescriptionLabel";
            // 
            // nextPrecBtnTableLayoutPanel
            // 
            resources.ApplyResources(this.nextPrecBtnTableLayoutPanel, "nextPrecBtnTableLayoutPanel");
            this.mainTableLayoutPanel.SetColumnSpan(this.nextPrecBtnTableLayoutPanel, 3);
            this.nextPrecBtnTableLayoutPanel.Controls.Add(this.m_PrevButton, 1, 0);
            this.nextPrecBtnTableLayoutPanel.Controls.Add(this.m_NextButton, 2, 0);
            this.nextPrecBtnTableLayoutPanel.Name = "nextPrecBtnTableLayoutPanel";
            this.nextPrecBtnTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.nextPrecBtnTableLayoutPanel_CellPaint);
            // 
            // m_PrevButton
            // 
            resources.ApplyResources(this.m_PrevButton, "m_PrevButton");
            this.m_PrevButton.Name = "m_PrevButton";
            this.m_PrevButton.UseVisualStyleBackColor = true;
            this.m_PrevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // m_NextButton
            // 
            resources.ApplyResources(this.m_NextButton, "m_NextButton");
            this.m_NextButton.Name = "m_NextButton";
            this.m_NextButton.UseVisualStyleBackColor = true;
            this.m_NextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // enterNumbersTableLayoutPanel
            // 
            resources.ApplyResources(this.enterNumbersTableLayoutPanel, "enterNumbersTableLayoutPanel");
            this.mainTableLayoutPanel.SetColumnSpan(this.enterNumbersTableLayoutPanel, 3);
            this.enterNumbersTableLayoutPanel.Controls.Add(this.m_DateRange3Label, 2, 0);
            this.enterNumbersTableLayoutPanel.Controls.Add(this.m_DateRange4Label, 3, 0);
            this.enterNumbersTableLayoutPanel.Controls.Add(this.m_DateRange1Label, 4, 0);
            this.enterNumbersTableLayoutPanel.Controls.Add(this.m_DateRange2Label, 5, 0);
            this.enterNumbersTableLayoutPanel.Name = "enterNumbersTableLayoutPanel";
            this.enterNumbersTableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.enterNumbersTableLayoutPanel_Paint);
            this.enterNumbersTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.dateRangeTableLayoutPanel_CellPaint);
            // 
            // m_DateRange3Label
            // 
            resources.ApplyResources(this.m_DateRange3Label, "m_DateRange3Label");
            this.m_DateRange3Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRange3Label.Name = "m_DateRange3Label";
            // 
            // m_DateRange4Label
            // 
            resources.ApplyResources(this.m_DateRange4Label, "m_DateRange4Label");
            this.m_DateRange4Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRange4Label.Name = "m_DateRange4Label";
            // 
            // m_DateRange1Label
            // 
            resources.ApplyResources(this.m_DateRange1Label, "m_DateRange1Label");
            this.m_DateRange1Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRange1Label.Name = "m_DateRange1Label";
            // 
            // m_DateRange2Label
            // 
            resources.ApplyResources(this.m_DateRange2Label, "m_DateRange2Label");
            this.m_DateRange2Label.BackColor = System.Drawing.Color.Transparent;
            this.m_DateRange2Label.Name = "m_DateRange2Label";
            // 
            // ReconcileIdentifyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "ReconcileIdentifyControl";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.nextPrecBtnTableLayoutPanel.ResumeLayout(false);
            this.enterNumbersTableLayoutPanel.ResumeLayout(false);
            this.enterNumbersTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label m_DateRangeLabel;
        private System.Windows.Forms.Label m_BoxLabel;
        private System.Windows.Forms.Label m_TaxDescriptionLabel;
        private System.Windows.Forms.TableLayoutPanel nextPrecBtnTableLayoutPanel;
        private System.Windows.Forms.Button m_PrevButton;
        private System.Windows.Forms.Button m_NextButton;
        private System.Windows.Forms.TableLayoutPanel enterNumbersTableLayoutPanel;
        private System.Windows.Forms.Label m_DateRange3Label;
        private System.Windows.Forms.Label m_DateRange4Label;
        private System.Windows.Forms.Label m_DateRange1Label;
        private System.Windows.Forms.Label m_DateRange2Label;
    }
}
