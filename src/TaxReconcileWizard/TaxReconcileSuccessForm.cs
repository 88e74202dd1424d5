/*
 * Shows a fixed dialog holding a ReconcileSuccess control and two buttons that hand control to
 * ReconcileWizardController: one hides this window and relaunches the wizard, the other closes it.
 */
using System;
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;

namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
	// The window the host opens once the wizard has finished: what is still owed and the next steps.
	public class TaxReconcileSuccessForm : Form
	{
		public TaxReconcileSuccessForm()
		{
			// Must run first, because it creates m_ReconcileSuccess and m_RepeatButton, which the
			// next line uses.
			InitializeComponent();

			// The other agency can be reconciled only if it still has an amount and is active.
			m_RepeatButton.Visible = m_ReconcileSuccess.CanRepeatforOtherAgency();
		}

		#region Event Handlers

		private void RepeatButton_Click(object sender, EventArgs e)
		{
			ReconcileWizardController.HideSuccessFormWindow();
			ReconcileWizardController.LaunchWizardWindow();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			ReconcileWizardController.CloseSuccessFormWindow();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Buttons at y 370 with height 25 end at 395, inside the 405-pixel client height.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ReconcileSuccess = new ReconcileSuccess();
			this.m_RepeatButton = new System.Windows.Forms.Button();
			this.m_CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_ReconcileSuccess
			// 
			this.m_ReconcileSuccess.Location = new System.Drawing.Point(0, 0);
			this.m_ReconcileSuccess.Name = "m_ReconcileSuccess";
			this.m_ReconcileSuccess.TabIndex = 0;
			// 
			// m_RepeatButton
			// 
			this.m_RepeatButton.Location = new System.Drawing.Point(390, 370);
			this.m_RepeatButton.Name = "m_RepeatButton";
			this.m_RepeatButton.Size = new System.Drawing.Size(170, 25);
			this.m_RepeatButton.TabIndex = 1;
			this.m_RepeatButton.Text = "Reconcile other agency";
			this.m_RepeatButton.Click += new System.EventHandler(this.RepeatButton_Click);
			// 
			// m_CloseButton
			// 
			this.m_CloseButton.Location = new System.Drawing.Point(570, 370);
			this.m_CloseButton.Name = "m_CloseButton";
			this.m_CloseButton.Size = new System.Drawing.Size(75, 25);
			this.m_CloseButton.TabIndex = 2;
			this.m_CloseButton.Text = "Close";
			this.m_CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// TaxReconcileSuccessForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(229, 240, 243);
			this.ClientSize = new System.Drawing.Size(655, 405);
			this.Controls.Add(this.m_ReconcileSuccess);
			this.Controls.Add(this.m_RepeatButton);
			this.Controls.Add(this.m_CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TaxReconcileSuccessForm";
			this.Text = "Sales Tax Reconcile";
			this.ResumeLayout(false);
		}

		#endregion

		#region Private Fields

		private ReconcileSuccess m_ReconcileSuccess;
		private System.Windows.Forms.Button m_RepeatButton;
		private System.Windows.Forms.Button m_CloseButton;

		#endregion
	}
}
