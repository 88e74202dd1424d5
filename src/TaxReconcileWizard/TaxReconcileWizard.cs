using System;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls;

namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
	using Intuit.FenriVex.UI.CustomControls.Wizard;
	using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;
	using Intuit.FenriVex.Features.TaxReconcileWizard.res;
	using Intuit.FenriVex.UI.InterOpUtils;

	public class TaxReconcileWizard : Intuit.FenriVex.UI.CustomControls.Wizard.Wizard
	
	{
		public const string ATOM_SKU = "ATOM";
		public const string PRO_OR_ABOVE_SKU = "PRO*"; // * represents any pro or above product

		#region Constructors and Public methods

		/// <summary>
		/// The handlers are attached before ManageFlows runs. The explicit OnActiveFlowChanged call
		/// below then builds the panes for whichever flow is active, since only the selection step
		/// has been added at that point.
		/// </summary>
		public TaxReconcileWizard()
		{
			InitializeComponent();

			// We dont want progress bar to be seen at this point.
			DisplayProgressInfoPanel(false);

			// Initialize the wizard controller and all the wizard panes.
			m_ReconcileTaxAgencySelection = new ReconcileTaxAgencySelection();
			// Subscribe to change events in this pane.
			m_ReconcileTaxAgencySelection.ActiveFlowChanged += new EventHandler(OnActiveFlowChanged);
			m_ReconcileTaxAgencySelection.WizardStateChanged += new EventHandler(OnWizardStateChanged);
			m_ReconcileTaxAgencySelection.ManageFlows();

			// Add the intro step (welcome /tax agency selection).
			AddStep(m_ReconcileTaxAgencySelection);

			// Set up wizard specific help topic.
			HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_OVERVIEW_INTL";
            // Invoke the OnActiveFlowChanged()
			OnActiveFlowChanged(m_ReconcileTaxAgencySelection, null);

			// "show" is used on open and from ShowHelp(); navigation passes "update".
			ShowHelp("show");
		}

		// Note: sender is the pane raising the event. Hence, we can cast the sender to its 
		// type & get the appropriate flowID.
		void OnActiveFlowChanged(object sender, EventArgs e)
		{
			// Suspend efficient layout.
			SuspendLayout();

			// Welcome/Overview screen.
			if (sender is ReconcileTaxAgencySelection)
			{
				// Remove all steps except the welcome/Taxagency selection screen.
				RemoveAllStepsExcept(m_ReconcileTaxAgencySelection);

				// We dont want progress bar to be seen at this point.
				DisplayProgressInfoPanel(false);

				// Add the panes we need.
				if (m_ReconcileTaxAgencySelection.ActiveFlow == WizardFlows.TaxReconcile_NotSalesTax)
				{
					// The "not sales tax" pane...
					m_ReconcileConfirm = new ReconcileConfirm();
					m_ReconcileConfirm.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					m_ReconcileConfirm.PrintTextChanged += new EventHandler(OnPrintTextChanged);
					m_ReconcileConfirm.TOPTOSErrorGotoPreviousScreen += new EventHandler(OnErrorGotoPreviousScreen);
					AddStep(m_ReconcileConfirm);
				}
				else
				{
					// Identify return pane.
					m_ReconcileIdentify = new ReconcileIdentify();
					m_ReconcileIdentify.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					AddStep(m_ReconcileIdentify);

					// Review & Modify pane.
					m_ReconcileReview = new ReconcileReview();
					m_ReconcileReview.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					m_ReconcileReview.PrintTextChanged += new EventHandler(OnPrintTextChanged); 
					AddStep(m_ReconcileReview);

					// Adjust confirm pane.
					m_ReconcileAdjust = new ReconcileAdjust();
					// Besides the selection pane, only the adjust pane reports flow changes; its
					// flows add or remove the additional balance step.
					m_ReconcileAdjust.ActiveFlowChanged += new EventHandler(OnActiveFlowChanged);
					m_ReconcileAdjust.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					AddStep(m_ReconcileAdjust);

					// Confirm pane for the adjustment confirmation.
					m_ReconcileConfirm = new ReconcileConfirm();
					m_ReconcileConfirm.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					m_ReconcileConfirm.PrintTextChanged += new EventHandler(OnPrintTextChanged);
					m_ReconcileConfirm.TOPTOSErrorGotoPreviousScreen += new EventHandler(OnErrorGotoPreviousScreen);
					AddStep(m_ReconcileConfirm);
				}
			}
			// Adjust screen.
			else if (sender is ReconcileAdjust)
			{
				// Balance doesnt match up case.
				if (m_ReconcileAdjust.ActiveFlow == WizardFlows.TaxReconcile_AdjustmentsNotMatching)
				{
					// Confirm is taken out and a fresh one added after the balance pane, so the
					// balance pane comes before confirm in the step sequence.
					RemoveStep(m_ReconcileConfirm);
					m_ReconcileAdjustAdditionalBalance = new ReconcileAdjustAdditionalBalance();
					m_ReconcileAdjustAdditionalBalance.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					AddStep(m_ReconcileAdjustAdditionalBalance);
					m_ReconcileConfirm = new ReconcileConfirm();
					m_ReconcileConfirm.WizardStateChanged += new EventHandler(OnWizardStateChanged);
					m_ReconcileConfirm.PrintTextChanged += new EventHandler(OnPrintTextChanged);
					m_ReconcileConfirm.TOPTOSErrorGotoPreviousScreen += new EventHandler(OnErrorGotoPreviousScreen);
					AddStep(m_ReconcileConfirm);
				}
				//End of balance doesnt match up case
				else if (m_ReconcileAdjust.ActiveFlow == WizardFlows.TaxReconcile_EnterPreviousReturns)
				{
					// Remove the balance adjust step (if Present).
					RemoveStep(m_ReconcileAdjustAdditionalBalance);
				}
			}

			//resume efficient layout.
			ResumeLayout();
		}

		void OnWizardStateChanged(object sender, EventArgs e)
		{
			// Only a ModernNavPanel is notified. CurrentStep is passed as a TRWStepPanel and may
			// be null if the step is of another type.
			if (NavigationPanel is ModernNavPanel)
			{
				(NavigationPanel as ModernNavPanel).HostWizardModified(CurrentStep as TRWStepPanel, null);
			}
		}

		void OnPrintTextChanged(object sender, EventArgs e)
		{
			// Print text is set only for review and confirm panes, and only with a ModernNavPanel.
			// Other senders are ignored.
			if (sender is ReconcileReview)
			{
				if (NavigationPanel is ModernNavPanel)
				{
					SetPrintText(ReconcileReviewResource.PRINT_TEXT, 18);
				}
			}
			else if (sender is ReconcileConfirm)
			{
				if (NavigationPanel is ModernNavPanel)
				{
					SetPrintText(ReconcileConfirmResource.PRINT_TEXT, 18);
				}
			}
		}

		void OnErrorGotoPreviousScreen(object sender, EventArgs e)
		{
			// Navigating back first runs the previous pane's LoadDataOnPrevClick and help update
			// before the error message is raised.
			GotoPreviousStep();
			Operations.Manager.ERROR_MSG(ReconcileWizardUIResource.NOT_TAX_LIABILITY_ACCOUNT);
		}
		#endregion

		#region Private methods

		private void RemoveAllStepsExcept(StepPanel stepToKeep)
		{
			// Layout suspension nests, so when this is called from OnActiveFlowChanged, layout
			// resumes only at that method's final ResumeLayout.
			SuspendLayout();

			// Remove all the steps which are not "stepToKeep"
			StepPanel existingStep = FirstStep;
			while (existingStep != null)
			{
				if (existingStep != stepToKeep)
				{
					RemoveStep(existingStep);
				}
				// NextStep is read after the step has been removed, so RemoveStep must leave the
				// removed panel's NextStep link in place; if it cleared it, the loop would stop
				// after the first removal.
				existingStep = existingStep.NextStep;
			}

			ResumeLayout();
		}

		private void DisplayProgressInfoPanel(bool display)
		{
			// Display the progress panel/hide the progress panel.
			m_ProgressInfoPanel.Visible = display;
		}
		#endregion

		#region Overriden methods

		public override void GotoNextStep()
		{
			// Propogate the next click event to the current pane.
			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			// Every step must be a TRWStepPanel; the 'as' cast would otherwise yield null and this
			// line would throw.
			if (currentStep.PropogateNextClick)
			{
				currentStep.HandleNextClick();
			}

			// Navigate to next only if its not last step.
			if (currentStep.StepId != (int)ReconcileWizardStepIds.ReconcileConfirm) // were not going to the last step.
			{
				base.GotoNextStep();
            
				// Invoke the data load sequence post navigation.
				currentStep = CurrentStep as TRWStepPanel;
				// Data is loaded into the step that has just become current, not the one that was
				// left.
				currentStep.LoadData();
			}

			ShowHelp("update");
		}

		public override void GotoPreviousStep()
		{
			// Propogate the prev click event to the current pane.
			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			if (currentStep.PropogatePrevClick)
			{
				currentStep.HandlePrevClick();
			}

			// Navigate to previous.
			base.GotoPreviousStep();

			// Invoke the data load sequence post navigation(if its available).
			currentStep = CurrentStep as TRWStepPanel;
			currentStep.LoadDataOnPrevClick();

			// Display/remove the progress bar.
			DisplayProgressInfoPanel(currentStep.StepId != (int)ReconcileWizardStepIds.ReconcileTaxAgencySelection);

			ShowHelp("update");
		}

		public override void Finished()
		{
			// Propogate the save and close click event to the current pane.
			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			if (currentStep.PropogateSaveAndCloseClick)
			{
				currentStep.HandleSaveAndCloseClick();
			}

			base.Finished();
		}

		public override void PrintContent()
		{
			// The wizard's own print runs first, then the pane's print handler if the pane asks
			// for it.
			base.PrintContent();

			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			if (currentStep.PropogatePrintClick)
			{
				currentStep.HandlePrintClick();
			}
		}

		public override void SaveProgressAndClose()
		{
			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			// Unlike Finished, this calls the pane's save handler without checking
			// PropogateSaveAndCloseClick.
			currentStep.HandleSaveAndCloseClick();
			
			base.SaveProgressAndClose();
		}

		public void Save()
		{
			TRWStepPanel currentStep = CurrentStep as TRWStepPanel;
			currentStep.HandleSave();
		}

		public void SetPrintText(string printText, int increment)
		{
			m_NavPanel.SetPrintText(printText,increment);
		}

		public override void ShowHelp()
		{
			ShowHelp("show");
		}

		public void ShowHelp(string action)
		{
			// The step's own help ID takes precedence over the wizard-level one. If neither is
			// set, no help is shown.
			if (Operations.Manager.VERIFY_MSG(null != CurrentStep, "Help topic cannot be displayed as no current step is defined."))
			{
				// Check if there is any helpid set for the wizard step. If so, use it.
				if (!String.IsNullOrEmpty(CurrentStep.HelpAccessPointId))
				{
					ReconcileWizardController.ShowHelp(CurrentStep.HelpAccessPointId, action);
				}
                else if (!String.IsNullOrEmpty(HelpAccessPointId))
				{
					ReconcileWizardController.ShowHelp(HelpAccessPointId, action);
				}
			}
		}
		#endregion

		#region Public properties

		public static class ReconcileStep
		{
			public const int REVIEW_ADJUSTMENT = (int)ReconcileWizardStepIds.ReconcileAdjust;
		}

		public enum WizardFlows
		{
			TaxReconcile_NotSalesTax,
			TaxReconcile_EnterPreviousReturns,
			TaxReconcile_AdjustmentsNotMatching,
			TaxReconcile_PrintText,
		}

		/// <summary>
		/// Static, so the value is shared by every wizard instance.
		/// </summary>
		private static string currentSKU;
		/// <summary>
		/// This attribute affects only designer and serialization defaults. The field itself starts
		/// as null until it is set.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(PRO_OR_ABOVE_SKU)]
		public static string CurrentSKU
		{
			get { return currentSKU; }
            set { currentSKU = value; }
		}
        
        /// <summary>
        /// Static, so the selected agency persists across wizard instances until it is reassigned.
        /// </summary>
        private static TaxAgencyDetails selectedTaxAgencyDetails;
        public static TaxAgencyDetails SelectedTaxAgencyDetails
        {
            get { return selectedTaxAgencyDetails; }
            set { selectedTaxAgencyDetails = value; }
        }

        #endregion

        #region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxReconcileWizard));
			this.m_NavPanel = new Intuit.FenriVex.UI.CustomControls.ModernNavPanel();
			this.m_ProgressInfoPanel = new Intuit.FenriVex.UI.CustomControls.Wizard.ModernProgressInfoPanel();
			this.SuspendLayout();
			// 
			// m_NavPanel
			// 
			this.m_NavPanel.BackColor = System.Drawing.Color.FromArgb(229, 240, 243);
			resources.ApplyResources(this.m_NavPanel, "m_NavPanel");
			this.m_NavPanel.MaximumSize = new System.Drawing.Size(950, 40);
			this.m_NavPanel.MinimumSize = new System.Drawing.Size(405, 40);
			this.m_NavPanel.Name = "m_NavPanel";
			// 
			// m_ProgressInfoPanel
			// 
			resources.ApplyResources(this.m_ProgressInfoPanel, "m_ProgressInfoPanel");
			this.m_ProgressInfoPanel.BackColor = System.Drawing.Color.FromArgb(229, 240, 243);
			this.m_ProgressInfoPanel.Name = "m_ProgressInfoPanel";
			this.m_ProgressInfoPanel.StepSeperator = ReconcileIdentifyResource.String1;
            this.m_ProgressInfoPanel.TabStop = false;
			// 
			// TaxReconcileWizard
			// 
			this.BackColor = System.Drawing.Color.FromArgb(229, 240, 243);
			this.Controls.Add(this.m_ProgressInfoPanel);
			this.Controls.Add(this.m_NavPanel);
			resources.ApplyResources(this, "$this");
			this.InfoPanelDocking = System.Windows.Forms.DockStyle.Top;
			this.InformationPanel = this.m_ProgressInfoPanel;
			this.Name = "TaxReconcileWizard";
			this.NavigationPanel = this.m_NavPanel;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion

		#region Private Fields

		private Intuit.FenriVex.UI.CustomControls.ModernNavPanel m_NavPanel;
		private Intuit.FenriVex.UI.CustomControls.Wizard.ModernProgressInfoPanel m_ProgressInfoPanel; 
		private System.ComponentModel.IContainer components; 

        // Tax Agency/General options Panel.
		private ReconcileTaxAgencySelection m_ReconcileTaxAgencySelection;
		// Adjust Return Panel
		private ReconcileAdjust m_ReconcileAdjust;
		// Confirm Return Panel.
		private ReconcileConfirm m_ReconcileConfirm;
		// Identify Return Panel
		private ReconcileIdentify m_ReconcileIdentify;
		// Review Return Panel
		private ReconcileReview m_ReconcileReview;
		// Adjust Return Panel for balance that doesn't match up
		private ReconcileAdjustAdditionalBalance m_ReconcileAdjustAdditionalBalance;
        #endregion

    }
}
