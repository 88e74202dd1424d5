namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    partial class TaxOwingDisplayControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_DisplayPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.amountLabel = new System.Windows.Forms.Label();
            this.lastFileDateStringLabel = new System.Windows.Forms.Label();
            this.labelConatainerPanel = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            this.agencyNamelabel = new System.Windows.Forms.Label();
            this.labelConatainerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.amountLabel.Location = new System.Drawing.Point(63, 40);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(28, 16);
            this.amountLabel.TabIndex = 1;
            this.amountLabel.Text = "0.0";
            // 
            // lastFileDateStringLabel
            // 
            this.lastFileDateStringLabel.AutoSize = true;
            this.lastFileDateStringLabel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lastFileDateStringLabel.Location = new System.Drawing.Point(3, 75);
            this.lastFileDateStringLabel.Name = "lastFileDateStringLabel";
            this.lastFileDateStringLabel.Size = new System.Drawing.Size(10, 13);
            this.lastFileDateStringLabel.TabIndex = 2;
            this.lastFileDateStringLabel.Text = " ";
            // 
            // labelConatainerPanel
            // 
            this.labelConatainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.labelConatainerPanel.Controls.Add(this.agencyNamelabel);
            this.labelConatainerPanel.Font = new System.Drawing.Font("Arial", 8F);
            this.labelConatainerPanel.ForeColor = System.Drawing.Color.Black;
            this.labelConatainerPanel.Location = new System.Drawing.Point(0, 0);
            this.labelConatainerPanel.Name = "labelConatainerPanel";
            this.labelConatainerPanel.PanelFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.labelConatainerPanel.Size = new System.Drawing.Size(193, 25);
            this.labelConatainerPanel.TabIndex = 0;
            // 
            // agencyNamelabel
            // 
            this.agencyNamelabel.AutoSize = true;
            this.agencyNamelabel.BackColor = System.Drawing.Color.Transparent;
            this.agencyNamelabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.agencyNamelabel.Location = new System.Drawing.Point(3, 7);
            this.agencyNamelabel.Name = "agencyNamelabel";
            this.agencyNamelabel.Size = new System.Drawing.Size(10, 14);
            this.agencyNamelabel.TabIndex = 0;
            this.agencyNamelabel.Text = " ";
            // 
            // TaxOwingDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lastFileDateStringLabel);
            this.Controls.Add(this.amountLabel);
            this.Controls.Add(this.labelConatainerPanel);
            this.Name = "TaxOwingDisplayControl";
            this.Size = new System.Drawing.Size(193, 97);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TaxOwingDisplayControl_Paint);
            this.labelConatainerPanel.ResumeLayout(false);
            this.labelConatainerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Intuit.FenriVex.UI.CustomControls.RoundEdgePanel labelConatainerPanel;
        private System.Windows.Forms.Label agencyNamelabel;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.Label lastFileDateStringLabel;
    }
}
