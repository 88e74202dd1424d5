using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.UI.InterOpUtils;


using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using System.Xml;
using System.Globalization;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    public partial class ReconcileAdjust : TRWStepPanel
    {
        #region Private Members
        #region Static variables to be accessed in child controls

        /// <summary>
        /// Flag to check if the control is displayed for the first time.
        /// </summary>
        internal int s_InitialDisplayFormCount = 0;

        /// <summary>
        /// Flag to check form validations before close button clicked
        /// </summary>
        internal static bool s_SaveAndCloseFlag = false;

        /// <summary>
        /// Store the Period information
        /// </summary>
        private static List<PeriodEntry> s_PeriodEntries = new List<PeriodEntry>();
        /// <summary>
        /// Store the Period information
        /// </summary>
        internal static List<PeriodEntry> PeriodEntries
        {
            // Shared static list, refilled by LoadSalesTaxPeriods. SetUIProperties expects it
            // ordered by ascending start date.
            get 
            {
                return s_PeriodEntries;
            }
            set
            {
                s_PeriodEntries = value;
            }
        }
        /// <summary>
        /// Holds a ReconcileAdjust_Process value cast to short. It is static, so it is shared by
        /// every instance and by the child controls.
        /// </summary>
        internal static short s_LumpsumControlDisplayed = 0; // 2- Individual, 1 - Lumpsum, 0 - None
        internal static int s_PreFourYearsPeriodCount = 0;
        internal static int s_NumberOfRowsDisplayed = 0;
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Default Contructor.Define all the Wizard Page processing based on the required business rule
        /// in each of this page.
        /// </summary>
        public ReconcileAdjust()
        {
            InitializeComponent();

            // Find selects the first match, the bold font is applied to that selection, and
            // Select(0, 0) then collapses the selection back to the start.
            m_ExplanationRichText.Find(ReconcileInvestigateResource.NEXT_TOBEBOLDED);
            m_ExplanationRichText.SelectionFont = new System.Drawing.Font(m_ExplanationRichText.Font, System.Drawing.FontStyle.Bold);
            m_ExplanationRichText.Select(0, 0);
            // Order matters. SetStrings fills FileDate and LoadSalesTaxPeriods fills
            // PeriodEntries, and SetUIProperties reads both.
            m_TaxAgencyControl.SetStrings();

            LoadSalesTaxPeriods();
            SetUIProperties();
            //Step ID
            StepId = 2;
        }
        #endregion
        private void SetUIProperties()
        {
            string dateString = string.Empty;

            try
            {
                // "D" is the long date pattern. Unparsable text is shown as is, and a null
                // FileDate leaves the placeholder empty.
                dateString = DateTime.Parse(m_TaxAgencyControl.FileDate).ToString("D");
            }
            catch (Exception ex)
            {
                dateString = m_TaxAgencyControl.FileDate;
            }

            // The radio texts carry a {0} placeholder. After this first format it is gone, so a
            // second call would change nothing.
            m_ResolveVATLumpsumPeriodRadio.Text = string.Format(m_ResolveVATLumpsumPeriodRadio.Text, dateString);
            m_ResolveVATIndividualPeriodRadio.Text = string.Format(m_ResolveVATIndividualPeriodRadio.Text, dateString);

            // Each help link is placed 40 px to the right of its radio's width, so this must run
            // after the radio text is set.
            m_ResolveVATLumpsumPeriodLink.Location = new System.Drawing.Point(m_ResolveVATLumpsumPeriodRadio.Size.Width + 40, m_ResolveVATLumpsumPeriodLink.Location.Y);
            m_ResolveVATIndividualPeriodLink.Location = new System.Drawing.Point(m_ResolveVATIndividualPeriodRadio.Size.Width + 40, m_ResolveVATIndividualPeriodLink.Location.Y);

            // Render the Lumpsum/Individual Adjustment Control.
            if (PeriodEntries != null && PeriodEntries.Count > 0)
            {
                DateTime firstDate = PeriodEntries[0].StartDate;
                DateTime lastDate = PeriodEntries[PeriodEntries.Count - 1].EndDate;
                // This is four years back from the last period's end, plus one day. For example, a
                // last end date of 31 March in year Y gives a threshold of 1 April in year Y-4.
                DateTime thresholdDate = lastDate.AddYears(-4).AddDays(1);

                PeriodEntry currentPeriodEntry = null;

                s_PreFourYearsPeriodCount = 0;
                // Counts only the leading periods that start before the threshold and stops at the
                // first one on or after it. This relies on the list being sorted.
                foreach (PeriodEntry periodEntry in PeriodEntries)
                {
                    if (periodEntry.StartDate < thresholdDate)
                    {
                        s_PreFourYearsPeriodCount++;
                        continue;
                    }
                    else
                    {
                        currentPeriodEntry = periodEntry;
                        break;
                    }
                }
                // If every period starts before the threshold, neither adjustment control is
                // filled and no state-change handler is attached.
                if (currentPeriodEntry != null)
                {
                    m_LumpsumAdjustmentControl.DisplaySalesTaxPeriods(firstDate, currentPeriodEntry.StartDate, lastDate);
                    m_IndividualAdjustmentControl.DisplaySalesTaxPeriods(PeriodEntries, firstDate, currentPeriodEntry.StartDate);
                    m_LumpsumAdjustmentControl.WizardPaneStateChanged += new EventHandler(OnWizardPaneStateChanged);
                    m_IndividualAdjustmentControl.WizardPaneStateChanged += new EventHandler(OnWizardPaneStateChanged);
                }
            }
        }

        internal static void LoadSalesTaxPeriods()
        {
            // Static, and keyed on the currently selected agency, so that selection must already
            // be made.
            string lstrOutput = ReconcileWizardController.GetData(WizardData.TaxPeriodDates, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);
            
            IOperationsManager operations = Operations.Manager;
            operations.CHECKPOINT_MSG("Periods Date details: {0}", lstrOutput);

            if (!string.IsNullOrEmpty(lstrOutput))
            {
                XmlDocument xmlPeriodDetails = new XmlDocument();
                // With no resolver, the parser does not fetch DTDs or other external resources
                // named in the XML.
                xmlPeriodDetails.XmlResolver = null;
                xmlPeriodDetails.LoadXml(lstrOutput);

                XmlNodeList startDates = xmlPeriodDetails.GetElementsByTagName("StartDate");
                XmlNodeList endDates = xmlPeriodDetails.GetElementsByTagName("EndDate");
                // The list is cleared only when data came back. An empty result leaves the
                // previous entries in place.
                PeriodEntries.Clear();

                // StartDate and EndDate nodes are paired by position. A pair where either text is
                // empty is skipped without logging.
                for (int taxPeriodCount = 0; taxPeriodCount < startDates.Count; taxPeriodCount++)
                {
                    if (!string.IsNullOrEmpty(startDates[taxPeriodCount].InnerText) &&
                        !string.IsNullOrEmpty(endDates[taxPeriodCount].InnerText))
                    {
                        bool isValid = true;
                        DateTime startDate = DateTime.Today;
                        if (isValid)
                        {
                            // The exact format comes from the resource, read with the invariant
                            // culture, so the machine's regional settings do not affect it.
                            isValid = DateTime.TryParseExact(startDates[taxPeriodCount].InnerText, ReconcileAdjustResource.MIGRATION_GJE_DATEFORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate);
                        }
                        DateTime endDate = DateTime.Today;
                        // The end date is parsed only if the start date parsed, so a bad pair is
                        // logged once and left out.
                        if (isValid)
                        {
                            isValid = DateTime.TryParseExact(endDates[taxPeriodCount].InnerText, ReconcileAdjustResource.MIGRATION_GJE_DATEFORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out endDate);
                        }

                        if (isValid)
                        {
                            PeriodEntries.Add(new PeriodEntry(startDate, endDate));
                        }
                        else
                        {
                            operations.SEVERE_ERROR_MSG("Invalid dates : start date: {0}, end date: {1}", startDates[taxPeriodCount].InnerText, endDates[taxPeriodCount].InnerText);
                        }
                    }
                }
            }
        }


        #region public methods

        /// <summary>
        /// Control the state of 'Next' and Finish buttons based on certain condition
        /// </summary>
        /// <param name="flag"></param>
        public void ChangeWizardState(bool flag)
        {
            RequiredFieldsSet = flag; // opt-out wizard step logic
            if (WizardStateChanged != null)
            {
                WizardStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles when the prev button is clicked
        /// </summary>
        public override void HandlePrevClick()
        {
            this.SaveState();
        }

        public override void HandleNextClick()
        {
            // Child controls can set this flag from ShowWarnings. Clearing it first means only
            // this click can trigger the save-and-close below.
            s_SaveAndCloseFlag = false;

            if (m_IndividualAdjustmentControl.Visible)
            {
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.INDIVIDUAL_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
                m_IndividualAdjustmentControl.ShowWarnings();
            }
            else if (m_LumpsumAdjustmentControl.Visible)
            {
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.LUMPSUM_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
                m_LumpsumAdjustmentControl.ShowWarnings();
            }
            else
            {
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.NO_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
            }

            if (s_SaveAndCloseFlag)
            {
                // Calls the base directly, so s_GotonextStep is not forced to true the way the
                // override does.
                base.HandleSaveAndCloseClick();
            }

            // State is saved only when some other code has set s_GotonextStep.
            if (ReconcileWizard.s_GotonextStep)
                this.SaveState();
        }

        /// <summary>
        /// Handles when the save and close event is fired
        /// </summary>
        public override void HandleSaveAndCloseClick()
        {
            // Set before the base call, so the step counts as passed when saving and closing.
            ReconcileWizard.s_GotonextStep = true;
            base.HandleSaveAndCloseClick();
        }

        /// <summary>
        /// Loads the data for this Wizard Step
        /// </summary>
        public override void LoadData()
        {
            ResetToSavedState();
        }

        #endregion
        #region private methods

        /// <summary>
        ///  Reset the controls to the last saved state for this Wizard Step
        /// </summary>
        private void ResetToSavedState()
        {
            string xmlToState = ReconcileWizardController.GetState(this.StepId, ReconcileWizard.m_InvalidTaxAgency);
            // With no saved state, the controls keep their initial state and the wizard state is
            // left unchanged.
            if (string.IsNullOrEmpty(xmlToState))
            {
                return;
            }

            XmlDocument xmlStateSavedtoDoc = new XmlDocument();
            xmlStateSavedtoDoc.XmlResolver = null;
            xmlStateSavedtoDoc.LoadXml(xmlToState);
            XmlNodeList optionSelected = xmlStateSavedtoDoc.GetElementsByTagName("RadioSelected");
            // Expects the RadioSelected element that the adjustment controls' GetXml writes.
            if (optionSelected[0].InnerText == "Individual")
            {
                m_IndividualAdjustmentControl.Visible = true;
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.INDIVIDUAL_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
                m_ResolveVATIndividualPeriodRadio.Checked = true;
                m_IndividualAdjustmentControl.SetState(xmlToState);
            }
            else if (optionSelected[0].InnerText == "Lumpsum")
            {
                m_LumpsumAdjustmentControl.Visible = true;
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.LUMPSUM_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
                m_ResolveVATLumpsumPeriodRadio.Checked = true;
                m_LumpsumAdjustmentControl.SetState(xmlToState);
            }
            else
            {
                // An unknown or missing choice leaves Next/Finish unchanged.
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.NO_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
                return;
            }

            ChangeWizardState(true);
        }

        /// <summary>
        /// Save the state of this Wizard Step through the controller.
        /// </summary>
        /// 
        protected override void SaveState()
        {
            // Returns an empty string when neither control is visible. ResetToSavedState treats
            // that as no saved state.
            string buildStateXml = BuildStateXML();
            ReconcileWizardController.SetState(this.StepId, ReconcileWizard.m_InvalidTaxAgency, buildStateXml);
        }
        protected string BuildStateXML()
        {
            string xmlToSaveState = string.Empty;
            //check which radio button is checked and save data appropriately
            if (m_IndividualAdjustmentControl.Visible)
            {
                // The current mode value is passed along so it is written into the saved XML.
                xmlToSaveState = m_IndividualAdjustmentControl.GetXml(s_LumpsumControlDisplayed);
            }
            else if (m_LumpsumAdjustmentControl.Visible)
            {
                xmlToSaveState = m_LumpsumAdjustmentControl.GetXml(s_LumpsumControlDisplayed);
            }

            return xmlToSaveState;
        }
        #endregion
        /// <summary>
        /// Event fired when the state of the wizard changes
        /// </summary>
        public event EventHandler WizardStateChanged;

        #region Event Handlers
        /// <summary>
        /// Method to handle events when radio button m_ResolveVATLumpsumPeriodRadio is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResolveVATLumpsumPeriodRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Prevent the Radio button from checked at Initial load
            if (s_InitialDisplayFormCount < 2)
            {
                // The first two events are swallowed. The first one unchecks the radio, which
                // raises the second, so no control is shown on initial load.
                s_InitialDisplayFormCount++;

                // For the first time, set to unchecked.Becoz this should not checked at Initial Load
                if (s_InitialDisplayFormCount == 1)
                {
                    m_ResolveVATLumpsumPeriodRadio.Checked = false;
                }
            }
            else
            {
                m_LumpsumAdjustmentControl.Visible = true;
                // Lumpsum mode shows one row per period held by the lumpsum control.
                s_NumberOfRowsDisplayed = m_LumpsumAdjustmentControl.m_PeriodCount; 
                m_IndividualAdjustmentControl.Visible = false;
                s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.LUMPSUM_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
            }
        }

        /// <summary>
        /// Method to handle events when radio button m_ResolveVATIndividualPeriodRadio is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResolveVATIndividualPeriodRadio_CheckedChanged(object sender, EventArgs e)
        {
            m_LumpsumAdjustmentControl.Visible = false;
            if (s_PreFourYearsPeriodCount != 0)
            {
                // The periods before the threshold count as a single row. For example, 10 periods
                // with 3 before the threshold give 10 - 3 + 1 = 8 rows.
                s_NumberOfRowsDisplayed = m_IndividualAdjustmentControl.m_PeriodCount - s_PreFourYearsPeriodCount + 1;
            }
            else
            {
                s_NumberOfRowsDisplayed = m_IndividualAdjustmentControl.m_PeriodCount;
            }
            m_IndividualAdjustmentControl.Visible = true;
            s_LumpsumControlDisplayed = (int)ReconcileAdjust_Process.INDIVIDUAL_ADJUSTMENT_CONTROL; // 2- Individual, 1 - Lumpsum, 0 - None
            // The individual control is moved to a fixed position every time this mode is chosen.
            m_IndividualAdjustmentControl.Location = new System.Drawing.Point(14, 225);
        }

        /// <summary>
        /// Method to check the state of the wizard when the control value is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWizardPaneStateChanged(object sender, EventArgs e)
        {
            ChangeWizardState(true);
        }

        /// <summary>
        /// Method to show help if a link has been clicked on the "Lumpsum button" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ResolveVATLumpsumPeriodLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReconcileWizardController.ShowHelp(m_ResolveVATLumpsumPeriodLink.LinkCommand, ReconcileAdjustResource.CMD_SHOW);
        }

        /// <summary>
        /// Method to show help if a link has been clicked on the "Individual button" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ResolveVATIndividualPeriodLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReconcileWizardController.ShowHelp(m_ResolveVATIndividualPeriodLink.LinkCommand, ReconcileAdjustResource.CMD_SHOW);
        }

        /// <summary>
        /// Method to execute the report by clicking on the appropriate link.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tipLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Runs the report for the currently selected agency.
            ReconcileWizardController.ExecuteCommand((int)ReconcileReportType.ReconcileAdjust, ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, ReconcileAdjustResource.CMD_REPORT);
        }
        
        #endregion
    }
}
