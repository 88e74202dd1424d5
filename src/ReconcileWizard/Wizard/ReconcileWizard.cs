/*
 * Builds a six-step wizard form (overview, investigate, adjust, confirm, backup, summary) on the
 * shared Wizard base. Panel events are wired to navigation, and Next, Previous, Finish, Print and
 * Save clicks are routed to the current TRWStepPanel before or after the base moves. Moving
 * forward from the step with StepId 3 runs a backup command through ReconcileWizardController and
 * goes on past the backup pane only when that command returns 1. Static state (CurrentSKU,
 * SelectedTaxAgencyDetails, BackupSuccessful, s_GotonextStep) is shared by every instance and by
 * the panels. WndProc adds Tab and Shift+Tab focus movement.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using Intuit.FenriVex.SDK.Connection;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.UI.CustomControls.Dialog;
using Intuit.FenriVex.SDK;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;



namespace Intuit.FenriVex.Features.TaxReconcileWizard.Wizard
{
    public class ReconcileWizard : Intuit.FenriVex.UI.CustomControls.Wizard.Wizard
    {
        public const string ATOM_SKU = "ATOM"; //Atom
        /// <summary>
        /// Used by the controller as the SKU when the metadata has none; it is also the
        /// DefaultValue declared on CurrentSKU.
        /// </summary>
        public const string PRO_OR_ABOVE_SKU = "PRO*"; //"PRO*";
        private const int TAXAGENCYINDEX = 1;

        /// <summary>
        /// The button events to catch (in this case, TAB and SHIFT+TAB).
        /// </summary>
        private const int _VK_TAB = 0x09;	// TAB
        private const int _VK_SHIFT = 0x10;	// SHIFT
        private const int WM_KEYDOWN = 0x0100;	// The keystate method for catching Windows buttons...
        /// <summary>
        /// ShowVideo appends the target address to this prefix and sends the whole string as the
        /// argument of ExecuteCommand with command id 7.
        /// </summary>
        private const string browserCommand = "qbw:browser?HideURL=y&unique=y&Showtoolbar=n&browserSize=fullClient&modal=y&url=";

        private Intuit.FenriVex.UI.CustomControls.Wizard.ModernProgressInfoPanel m_ProgressInfoPanel = null;

        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes.ReconcileOverview m_ReconcileOverview
            = null;
        private Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes.ReconcileInvestigate m_ReconcileInvestigate
            = null;
        private Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileAdjust m_ReconcileAdjust
            = null;
        private Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileConfirm m_ReconcileConfirm
            = null;
        private Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileSummary m_ReconcileSummary
            = null;

        /// <summary>
        /// Static, so every wizard instance and panel sees the same value; it is null until the
        /// controller or another caller sets CurrentSKU.
        /// </summary>
        private static string currentSKU;
        /// <summary>
        /// Written by GotoNextStep from the backup command's result: true only when that command
        /// returns 1.
        /// </summary>
        private static bool backupSuccessful = false;

        /// <summary>
        /// Gate for forward moves. While it is false, GotoNextStep still runs the current panel's
        /// next handler but stays on the same step. It is set to true in the constructor and after
        /// each forward move unless the new step has StepId 5.
        /// </summary>
        internal static bool s_GotonextStep;

        private static TaxAgencyDetails selectedTaxAgencyDetails;

        internal static int m_InvalidTaxAgency = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ModernNavPanel m_NavPanel = null;

        public ReconcileWizard()
        {
            InitializeComponent();

            // These run after InitializeComponent so they replace its designer values (header
            // hidden, DisabledImageIndex 1).
            m_ProgressInfoPanel.ShowHeaderInInitialScreen = true;
            m_ProgressInfoPanel.DisabledImageIndex = 2;
            m_NavPanel.SetPrintText(ReconcileWizardUIResource.PRINT_TEXT, 18);

            m_ReconcileOverview = new ReconcileOverview();
            m_ReconcileOverview.WizardStateChanged += this.OnWizardStateChanged;
            // Only the overview pane subscribes to NavigateWizard, so it is the only pane that can
            // ask the wizard to jump ahead.
            m_ReconcileOverview.NavigateWizard += this.OnNavigateWizard;
            // Steps are ordered by these AddStep calls; the StepId checks below depend on this
            // sequence.
            base.AddStep(m_ReconcileOverview);

            m_ReconcileInvestigate = new ReconcileInvestigate();
            m_ReconcileInvestigate.WizardStateChanged += OnWizardStateChanged;
            base.AddStep(m_ReconcileInvestigate);

            m_ReconcileAdjust = new Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileAdjust();
            m_ReconcileAdjust.WizardStateChanged += OnWizardStateChanged;
            base.AddStep(m_ReconcileAdjust);

            m_ReconcileConfirm = new Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileConfirm();
            m_ReconcileConfirm.WizardStateChanged += OnWizardStateChanged;
            base.AddStep(m_ReconcileConfirm);

            // The backup pane gets no WizardStateChanged handler and is kept in no field;
            // GotoNextStep reaches it only as the base's current step.
            Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileBackup backUpCheck = new Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileBackup();
            base.AddStep(backUpCheck);

            m_ReconcileSummary = new Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes.ReconcileSummary();
            m_ReconcileSummary.WizardStateChanged += this.OnWizardStateChanged;

            base.AddStep(m_ReconcileSummary);
            // Clearing PreviousStep detaches the summary from the backup step added just before
            // it.
            m_ReconcileSummary.PreviousStep = null;
            this.HelpAccessPointId = "HAP_ST_RECONCILE_WIZ_OVERVIEW_INTL";
            // In ShowHelp the current step's own help id wins; this wizard-level id is used only
            // when the step has none.
            this.ShowHelp("show");

            s_GotonextStep = true;
            m_NavPanel.SetVideoLinkVisibility(true);
        }

        private void OnWizardStateChanged(object sender, EventArgs e)
        {
            //This in tern forwards the wizardchanged event (in this case raised in one of the panels) to the nav panel , to manipulate the navigations buttons
            if (base.NavigationPanel is ModernNavPanel)
            {
                // Every step is expected to derive from TRWStepPanel; currentStep is dereferenced
                // without a null check.
                TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
                ((ModernNavPanel)base.NavigationPanel).HostWizardModified(currentStep, null);
                // The step with StepId 5 relabels the nav button to Close; every other step shows
                // Save and Close.
                if (currentStep.StepId == 5)
                {
                    this.ChangeSaveAndCloseText(ReconcileWizardUIResource.CLOSE);
                }
                else
                {
                    this.ChangeSaveAndCloseText(ReconcileWizardUIResource.SAVE_AND_CLOSE);
                }
            }
        }

        private void OnErrorGotoPreviousScreen(Object sender, EventArgs e)
        {
            this.GotoPreviousStep();
        }

        /// <summary>
        /// Changes the Save And Close text to the desired name
        /// for e.g. for the last wizard screen it has to be close and for rest of them Save And Close
        /// </summary>
        /// <param name="displayText"></param>
        public void ChangeSaveAndCloseText(string displayText)
        {
            m_NavPanel.ChangeSaveButtonText(displayText);
        }

        private void OnNavigateWizard(object sender, EventArgs e)
        {

            if (e is StepPanelEventArgs)
            {
                // Id 1 moves one step and id 2 moves two. Each move goes through the overridden
                // GotoNextStep, so the gate and the backup logic apply every time. Any other id is
                // ignored.
                int StepPanelId = (e as StepPanelEventArgs).StepPanelId;
                if (StepPanelId == 1)
                {
                    this.GotoNextStep();
                }
                else if (StepPanelId == 2)
                {
                    this.GotoNextStep();
                    this.GotoNextStep();
                }
            }

        }

        public override void GotoNextStep()
        {
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            // The panel's next handler runs before any move, even when the gate blocks the move.
            if (currentStep.PropogateNextClick)
            {
                currentStep.HandleNextClick();
            }


            // From StepId 3 the base first moves onto the backup pane without calling its
            // LoadData, then runs the backup. On a result of 1 it stores the success flag, calls
            // SetData(0, 1, ""), advances again and loads that step. Any other result leaves the
            // wizard on the backup pane with BackupSuccessful false.
            if (currentStep.StepId == 3 && s_GotonextStep == true)
            {
                base.GotoNextStep();
       
                currentStep = base.CurrentStep as TRWStepPanel;
                // The int result is widened to long, and only the value 1 counts as a successful
                // backup.
                long retVal = ReconcileWizardController.ExecuteCommand(4, 0, "backup");
              
                if (retVal == 1)
                {
                    ReconcileWizard.BackupSuccessful = true;
                    ReconcileWizardController.SetData(0, 1, "");
                    base.GotoNextStep();
                    currentStep = base.CurrentStep as TRWStepPanel;
                    currentStep.LoadData();
                }
                else
                {
                    ReconcileWizard.BackupSuccessful = false;
                }
            }
            else if (s_GotonextStep == true)
            {
                base.GotoNextStep();
                currentStep = base.CurrentStep as TRWStepPanel;
                currentStep.LoadData();
            }
           

            // Once the step with StepId 5 is reached the gate is left as it is, so whatever value
            // it holds decides the next forward attempt.
            if (currentStep.StepId != 5)
            {
                s_GotonextStep = true;

            }
            this.ShowHelp("update");

            // The video link is hidden on StepId 4 and 5 and shown on every other step;
            // GotoPreviousStep repeats this rule.
            if ((currentStep.StepId == 5) || (currentStep.StepId == 4))
            {

                m_NavPanel.SetVideoLinkVisibility(false);

            }
            else
            {

                m_NavPanel.SetVideoLinkVisibility(true);
            }
        }

        public override void GotoPreviousStep()
        {
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            if (currentStep.PropogatePrevClick)
            {
                // The panel's previous handler runs before the base moves back. The step that is
                // reached then reloads through LoadDataOnPrevClick rather than LoadData.
                currentStep.HandlePrevClick();
            }

            base.GotoPreviousStep();
            currentStep = base.CurrentStep as TRWStepPanel;
            currentStep.LoadDataOnPrevClick();
            this.ShowHelp("update");


            if ((currentStep.StepId == 5) || (currentStep.StepId == 4))
            {

                m_NavPanel.SetVideoLinkVisibility(false);

            }
            else
            {

                m_NavPanel.SetVideoLinkVisibility(true);
            }
        }

        public override void Finished()
        {
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            if (currentStep.PropogateSaveAndCloseClick)
            {
                // The panel's save-and-close handler runs only when the panel asks for it, and
                // always before the base finishes.
                currentStep.HandleSaveAndCloseClick();
            }

            base.Finished();
        }

        public override void PrintContent()
        {
            // Unlike the other overrides, the base prints first and the panel's handler runs
            // afterwards.
            base.PrintContent();
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            if (currentStep.PropogatePrintClick)
            {
                currentStep.HandlePrintClick();
            }
        }

        public override void SaveProgressAndClose()
        {
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            // Path.GetTempPath ends with a separator, so simple concatenation yields a full file
            // name. The temporary file is removed before the panel's save handler runs.
            DeleteFile(System.IO.Path.GetTempPath() + "ReconcileConfirm.xml");
            // Called here whatever the PropogateSaveAndCloseClick flag says, unlike in Finished.
            currentStep.HandleSaveAndCloseClick();
            base.SaveProgressAndClose();
        }

        public void Save()
        {
            TRWStepPanel currentStep = base.CurrentStep as TRWStepPanel;
            // Saves through the panel and then shows its close warning; the form itself is not
            // closed here.
            currentStep.HandleSave();
            currentStep.ShowCloseWarning();
            return;
        }

        public void SetPrintText(string printText, int increment)
        {
            m_NavPanel.SetPrintText(printText, increment);
            return;
        }

        public void SetVideoLinkVisible(bool visible)
        {
            m_NavPanel.SetVideoLinkVisibility(visible);
            return;
        }

        public override void ShowHelp()
        {
            this.ShowHelp("show");
        }

        public override void ShowVideo()
        {
            String videoLink = "http://tutorials.example/reconcile_wizard";
            ReconcileWizardController.ExecuteCommand(7, 0, browserCommand + videoLink);
        }

        public void ShowHelp(String action)
        {
            // The lookup goes ahead only when VERIFY_MSG returns true for the non-null current
            // step check. If both the step id and the wizard id are null or empty, no help call is
            // made.
            if (Operations.Manager.VERIFY_MSG(!(null == base.CurrentStep), "Help topic cannot be displayed as no current step is defined."))
            {
                if (null != base.CurrentStep.HelpAccessPointId && String.Empty != base.CurrentStep.HelpAccessPointId)
                {
                    ReconcileWizardController.ShowHelp(base.CurrentStep.HelpAccessPointId, action);
                }
                else if (null != base.HelpAccessPointId && String.Empty != base.HelpAccessPointId)
                {
                    ReconcileWizardController.ShowHelp(base.HelpAccessPointId, action);
                }
            }
        }


        private void DeleteFile(string filename)
        {
            // An empty name returns at once; a null name throws here, outside the try block.
            if (filename.Length == 0)
            {
                return;
            }

            try
            {
                // FileInfo.Delete raises no error when the file is missing. Other failures, such
                // as access errors, are logged as warnings and not rethrown.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
                fileInfo.Delete();
            }
            catch (Exception er)
            {
                Operations.Manager.WARNING_MSG(er.Message);
            }
        }

        /// <summary>
        /// This function provides the ability to jump from one control to another by using the Tab and Shift+Tab keys. Since the default implementation does not support that, this function will handle that behaviour.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            if (WM_KEYDOWN == msg.Msg)
            {
               
                if (_VK_TAB == (int)msg.WParam)
                {
                    // Tab moves forward; Shift held at the moment the message is handled reverses
                    // the direction.
                    bool forward = ((Control.ModifierKeys & Keys.Shift) != Keys.Shift);

                    Control currentControl = FenriVex.UI.CustomControls.Util.FindActiveControl(this);

                    // Moves only through tab stops, includes nested controls and wraps at the
                    // ends. A Result of 1 marks the key as handled.
                    if (currentControl != null && SelectNextControl(currentControl, forward, true, true, true))
                    {
                        msg.Result = new System.IntPtr(1);
                    }
                }
            }

            // A Tab that moved focus is kept from the base handler; all other messages reach it
            // with their Result still zero.
            if (msg.Result == new System.IntPtr(0))
            {
                base.WndProc(ref msg);
            }
        }



        /// <summary>
        /// DefaultValue only informs designers and serializers; it does not initialize currentSKU,
        /// which stays null until set.
        /// </summary>
        [System.ComponentModel.DefaultValue(PRO_OR_ABOVE_SKU)]
        public static string CurrentSKU
        {
            get
            {
                return currentSKU;
            }
            set
            {
                currentSKU = value;
            }
        }


        public static TaxAgencyDetails SelectedTaxAgencyDetails
        {
            get
            {
                return selectedTaxAgencyDetails;
            }
            set
            {
                selectedTaxAgencyDetails = value;
            }
        }

        public static bool BackupSuccessful
        {
            get
            {
                return backupSuccessful;
            }
            set
            {
                backupSuccessful = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the step panels are left to the base
            // Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileWizard));
            this.m_NavPanel = new Intuit.FenriVex.UI.CustomControls.ModernNavPanel();
            this.m_ProgressInfoPanel = new Intuit.FenriVex.UI.CustomControls.Wizard.ModernProgressInfoPanel();
            this.SuspendLayout();
            // 
            // m_NavPanel
            // 
            this.m_NavPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.m_NavPanel, "m_NavPanel");
            this.m_NavPanel.MaximumSize = new System.Drawing.Size(950, 40);
            this.m_NavPanel.MinimumSize = new System.Drawing.Size(405, 40);
            this.m_NavPanel.Name = "m_NavPanel";
            // 
            // m_ProgressInfoPanel
            // 
            resources.ApplyResources(this.m_ProgressInfoPanel, "m_ProgressInfoPanel");
            this.m_ProgressInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.m_ProgressInfoPanel.DisabledImageIndex = 1;
            this.m_ProgressInfoPanel.Name = "m_ProgressInfoPanel";
            this.m_ProgressInfoPanel.ShowHeaderInInitialScreen = false;
            this.m_ProgressInfoPanel.TabStop = false;
            // 
            // ReconcileWizard
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.m_ProgressInfoPanel);
            this.Controls.Add(this.m_NavPanel);
            resources.ApplyResources(this, "$this");
            this.InfoPanelDocking = System.Windows.Forms.DockStyle.Top;
            this.InformationPanel = this.m_ProgressInfoPanel;
            this.Name = "ReconcileWizard";
            this.NavigationPanel = this.m_NavPanel;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    #region Helper Class

    /// <summary>
    /// Carries the jump target read by OnNavigateWizard; the field's default of 1 is always
    /// overwritten by the constructor argument.
    /// </summary>
    internal class StepPanelEventArgs : System.EventArgs
    {
        private int m_StepPanelId = 1;

        public StepPanelEventArgs(int arg)
        {
            StepPanelId = arg;
        }

        public int StepPanelId
        {
            get
            {
                return m_StepPanelId;
            }
            set
            {
                m_StepPanelId = value;
            }
        }
    }


    #endregion
}
