/*
 * Shows the wizard's first step, a panel with step id 0 that summarises the selected tax agency
 * and offers icon shortcuts to later steps. After building its controls, it formats their text.
 * LoadAgencyInfo then asks ReconcileWizardController for agency XML keyed by the id already in
 * ReconcileWizard.SelectedTaxAgencyDetails, and writes a new details value back there before the
 * agency control is filled from it. Icon clicks do not move the wizard themselves; they raise
 * NavigateWizard with a target step id for the host to act on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.Features.TaxReconcileWizard.Properties;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    public class ReconcileOverview : TRWStepPanel
    {
        const string browserCommand = @"qbw:browser?HideURL=y&unique=y&Showtoolbar=n&browserSize=fullClient&modal=y&url=";

        /// <summary>
        /// Verbatim string, so it is the two characters backslash and n as stored in resource text;
        /// SetUIProperties replaces them with the real line feed in NEWLINE.
        /// </summary>
        private const string RESX_NEWLINE = @"\n";
        private const string NEWLINE      = "\n";
        /// <summary>
        /// InitializeComponent must run first because SetUIProperties and the handler wiring use
        /// the controls it creates; handlers go on each button's IconPictureBox, not on the button.
        /// </summary>
        public ReconcileOverview()
        {
            InitializeComponent();
            SetUIProperties();

            m_InvestigateButton.IconPictureBox.Click += new System.EventHandler(this.Investigate_IconClick);
            m_DigDeeperButton.IconPictureBox.Click   += new System.EventHandler(this.DigDeeper_IconClick);
            m_AdjustButton.IconPictureBox.Click      += new System.EventHandler(this.Adjust_IconClick);

            StepId = 0;
        }

        /// <summary>
        /// Bolds the note phrase by selecting it with Find, applying a bold copy of the font, then
        /// clearing the selection. LoadAgencyInfo runs before SetStrings so the control shows the
        /// freshly loaded values, or the previous ones if loading fails.
        /// </summary>
        private void SetUIProperties()
        {
            m_InvestigateButton.ImageText = m_InvestigateButton.ImageText.Replace(RESX_NEWLINE, NEWLINE);
            m_DigDeeperButton.ImageText = m_DigDeeperButton.ImageText.Replace(RESX_NEWLINE, NEWLINE);
            m_reason2.SelectionBullet = true;
            m_reason3.SelectionBullet = true;
            m_NoteTextBox.Find(ReconcileOverviewResource.NOTE_TOBEBOLDED);
            m_NoteTextBox.SelectionFont = new System.Drawing.Font(m_NoteTextBox.Font, FontStyle.Bold);
            m_NoteTextBox.Select(0, 0);// Deselect all text
            LoadAgencyInfo();
            m_TaxAgencyControl.SetStrings(ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString(), ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName, ReconcileWizard.SelectedTaxAgencyDetails.amount, ReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate);
        }
        /// <summary>
        /// Reads the control strings as id, name, amount and date; an empty id becomes -1 and a
        /// non-numeric one throws from Convert.ToInt32. taxAgencyType and isInActive are not
        /// copied, so they fall back to 0 and false.
        /// </summary>
        private void SetAgencyInfo()
        {
            TaxAgencyDetails taxAgencyDetails = new TaxAgencyDetails();
            string[] taxAgencyInfo = m_TaxAgencyControl.GetStrings();
            if (String.IsNullOrEmpty(taxAgencyInfo[0]))
            {
                taxAgencyDetails.taxAgencyId = -1;
            }
            else
            {
                taxAgencyDetails.taxAgencyId = Convert.ToInt32(taxAgencyInfo[0]);
            }
            taxAgencyDetails.taxAgencyName = taxAgencyInfo[1];
            taxAgencyDetails.amount = taxAgencyInfo[2];
            taxAgencyDetails.lastFiledDate = taxAgencyInfo[3];

            ReconcileWizard.SelectedTaxAgencyDetails = taxAgencyDetails;
        }

        /// <summary>
        /// On malformed XML the error is logged and the method returns, leaving
        /// SelectedTaxAgencyDetails and the control unchanged; only XmlException is caught.
        /// </summary>
        protected void LoadAgencyInfo() //get tax agency name amount and lastFile date
        {
            string strData = ReconcileWizardController.GetData((int)ReconcileWizardDataConstants.ReconcileOverview_AgencyDetails,
                ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId, null);
            // strData parameter will be in the XML format

            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.LoadXml(strData);
            }
            catch (XmlException exception)
            {
                IOperationsManager manager = Operations.Manager;
                manager.SEVERE_ERROR_MSG("Exception loading tax agency info: {0}", exception.ToString());
                return;
            }

            //Parse the Xml
            XmlNodeList agencyId = xmlDocument.GetElementsByTagName("AgencyID");
            XmlNodeList agencyName = xmlDocument.GetElementsByTagName("Agency");
            XmlNodeList amount = xmlDocument.GetElementsByTagName("Amount");
            XmlNodeList lastFiledDate = xmlDocument.GetElementsByTagName("Date");
            XmlNodeList isInactive = xmlDocument.GetElementsByTagName("IsInactive");

            String lastFiledAmt = String.Empty;
            String filedDate    = String.Empty;

            // Without both an AgencyID and an Agency element nothing is updated.
            if (agencyId.Count > 0 && agencyName.Count > 0)
            {
                // Raw amount and date are taken only when every element is present and the date is
                // not "-1". Both lists are non-empty here, so otherwise the fallback always runs:
                // a Date of "-1" gives DATE_NOTENTERED and a missing Amount gives ZEROAMT_DISPLAY.
                if (agencyId[0] != null && agencyName[0] != null && amount.Count > 0 && amount[0] != null &&
                    lastFiledDate.Count > 0 && lastFiledDate[0].InnerText != "-1" &&
                    isInactive.Count > 0 && isInactive[0] != null)
                {
                    lastFiledAmt = amount[0].InnerText;
                    filedDate = lastFiledDate[0].InnerText;
                }
                else if (agencyId[0] != null && agencyName[0] != null)
                {
                    lastFiledAmt = amount.Count < 1 ? ReconcileOverviewResource.ZEROAMT_DISPLAY : amount[0] == null ? ReconcileOverviewResource.ZEROAMT_DISPLAY : amount[0].InnerText;
                    filedDate = lastFiledDate.Count < 1 ? ReconcileOverviewResource.DATE_NOTENTERED : lastFiledDate[0].InnerText == "-1" ? ReconcileOverviewResource.DATE_NOTENTERED : lastFiledDate[0].InnerText;
                }
                // XmlNodeList returns null for an index past the end, so a missing IsInactive
                // gives an empty string; only the exact text "0" maps to false, so empty or "1"
                // both set isInActive true.
                String inActive = isInactive[0] == null ? String.Empty : isInactive[0].InnerText;
                int agencyIdInt;
                // A non-numeric AgencyID leaves agencyIdInt at 0 instead of throwing.
                Int32.TryParse(agencyId[0].InnerText, out agencyIdInt); 
                // taxAgencyType is not set, so the stored value has 0 there.
                ReconcileWizard.SelectedTaxAgencyDetails = new TaxAgencyDetails() { taxAgencyId = agencyIdInt, taxAgencyName = agencyName[0].InnerText, amount = lastFiledAmt, lastFiledDate = filedDate, isInActive = inActive == "0" ? false : true };
                m_TaxAgencyControl.SetStrings();
            }
        }
        /// <summary>
        /// This function triggers an event to enable/disable next button based
        /// on flag value.
        /// </summary>
        /// <param name="flag">value typically true</param>
        public void ChangeWizardState(bool flag)
        {
            RequiredFieldsSet = flag;

            // An event with no subscribers is null; RequiredFieldsSet is set first so handlers
            // read the new value.
            if (null != WizardStateChanged)
            {
                WizardStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Step 1 is ReconcileInvestigate in ReconcileWizardStepIds, the same target as DigDeeper;
        /// Adjust_IconClick uses 2, ReconcileAdjust.
        /// </summary>
        private void Investigate_IconClick(object sender, System.EventArgs e)
        {
            NavigateToOtherStepPanel(1);
        }

        private void DigDeeper_IconClick(object sender, System.EventArgs e)
        {
            NavigateToOtherStepPanel(1);
        }

        private void Adjust_IconClick(object sender, System.EventArgs e)
        {
            NavigateToOtherStepPanel(2);
        }

        /// <summary>
        /// With no NavigateWizard subscriber the click has no effect; the target id travels in
        /// StepPanelEventArgs.
        /// </summary>
        private void NavigateToOtherStepPanel(int wizardId)
        {
            if (null != NavigateWizard)
            {
                NavigateWizard(this, new StepPanelEventArgs(wizardId));
            }
        }

        public event EventHandler WizardStateChanged;
        public event EventHandler NavigateWizard;

        #region Implementation of StepId

        /// <summary>
        /// Wired to m_WhyLabel.LinkClicked in InitializeComponent; the help command comes from the
        /// label's LinkCommand.
        /// </summary>
        private void m_howtolinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           ReconcileWizardController.ShowHelp(m_WhyLabel.LinkCommand,"show");
        }

        /// <value>
        /// Returns the id of this Panel used by the Wizard.
        /// </value>
        public override int StepId
        {
            // Matches ReconcileOverview = 0 in ReconcileWizardStepIds.
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended while controls are created and nested, then resumed; ApplyResources
        /// loads each control's localised text and geometry from resources keyed by its name.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label headerLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconcileOverview));
            this.m_NoteText = new System.Windows.Forms.RichTextBox();
            this.m_reason3 = new System.Windows.Forms.RichTextBox();
            this.m_reason2 = new System.Windows.Forms.RichTextBox();
            this.m_add = new System.Windows.Forms.PictureBox();
            this.m_arrow = new System.Windows.Forms.PictureBox();
            this.m_AdjustButton = new IconButton();
            this.m_InvestigateButton = new IconButton();
            this.m_DigDeeperButton = new IconButton();
            this.m_NoteTextBox = new System.Windows.Forms.RichTextBox();
            this.m_TaxAgencyControl = new TaxAgencyControl();
            this.m_SubHeaderlbl = new System.Windows.Forms.Label();
            this.m_WhyLabel = new Intuit.FenriVex.UI.CustomControls.LinkLabel();
            this.m_SubHeaderlbl3 = new System.Windows.Forms.Label();
            this.m_DescriptionTextLabel4 = new System.Windows.Forms.RichTextBox();
            this.m_DescriptionTextLabel3 = new System.Windows.Forms.RichTextBox();
            this.m_ReportLabel = new System.Windows.Forms.Label();
            this.m_SubHeaderlbl2 = new System.Windows.Forms.Label();
            headerLabel = new System.Windows.Forms.Label();
            Intuit.FenriVex.UI.CustomControls.RoundEdgePanel roundEdgePanel2 = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            Intuit.FenriVex.UI.CustomControls.RoundBorderPanel roundEdgePanel1 = new Intuit.FenriVex.UI.CustomControls.RoundBorderPanel();
            Intuit.FenriVex.UI.CustomControls.RoundBorderPanel roundBorderPanel = new Intuit.FenriVex.UI.CustomControls.RoundBorderPanel();
            System.Windows.Forms.Label headerLabel2 = new System.Windows.Forms.Label();
            roundEdgePanel2.SuspendLayout();
            roundEdgePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_add)).BeginInit();
            roundBorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            resources.ApplyResources(headerLabel, "headerLabel");
            headerLabel.BackColor = System.Drawing.Color.White;
            headerLabel.ForeColor = System.Drawing.Color.Black;
            headerLabel.Name = "headerLabel";
            // 
            // roundEdgePanel2
            // 
            roundEdgePanel2.BackColor = System.Drawing.Color.Transparent;
            roundEdgePanel2.Controls.Add(this.m_NoteText);
            roundEdgePanel2.Controls.Add(this.m_reason3);
            roundEdgePanel2.Controls.Add(this.m_reason2);
            roundEdgePanel2.Controls.Add(roundEdgePanel1);
            roundEdgePanel2.Controls.Add(this.m_TaxAgencyControl);
            roundEdgePanel2.Controls.Add(this.m_SubHeaderlbl);
            roundEdgePanel2.Controls.Add(this.m_WhyLabel);
            roundEdgePanel2.Controls.Add(this.m_SubHeaderlbl3);
            roundEdgePanel2.Controls.Add(this.m_DescriptionTextLabel4);
            roundEdgePanel2.Controls.Add(this.m_DescriptionTextLabel3);
            resources.ApplyResources(roundEdgePanel2, "roundEdgePanel2");
            roundEdgePanel2.ForeColor = System.Drawing.Color.Black;
            roundEdgePanel2.Name = "roundEdgePanel2";
            // 
            // m_NoteText
            // 
            this.m_NoteText.BackColor = System.Drawing.Color.White;
            this.m_NoteText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_NoteText, "m_NoteText");
            this.m_NoteText.Name = "m_NoteText";
            this.m_NoteText.ReadOnly = true;
            // 
            // m_reason3
            // 
            this.m_reason3.BackColor = System.Drawing.Color.White;
            this.m_reason3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_reason3, "m_reason3");
            this.m_reason3.Name = "m_reason3";
            this.m_reason3.ReadOnly = true;
            // 
            // m_reason2
            // 
            this.m_reason2.BackColor = System.Drawing.Color.White;
            this.m_reason2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_reason2, "m_reason2");
            this.m_reason2.Name = "m_reason2";
            this.m_reason2.ReadOnly = true;
            // 
            // roundEdgePanel1
            // 
            roundEdgePanel1.BackColor = System.Drawing.Color.Transparent;
            roundEdgePanel1.Controls.Add(this.m_add);
            roundEdgePanel1.Controls.Add(roundBorderPanel);
            roundEdgePanel1.Controls.Add(this.m_arrow);
            roundEdgePanel1.Controls.Add(this.m_AdjustButton);
            roundEdgePanel1.Controls.Add(this.m_InvestigateButton);
            roundEdgePanel1.Controls.Add(this.m_DigDeeperButton);
            roundEdgePanel1.Controls.Add(this.m_NoteTextBox);
            roundEdgePanel1.Edge = 10;
            resources.ApplyResources(roundEdgePanel1, "roundEdgePanel1");
            roundEdgePanel1.ForeColor = System.Drawing.Color.LightGray;
            roundEdgePanel1.Name = "roundEdgePanel1";
            roundEdgePanel1.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // m_add
            // 
            this.m_add.Image = Properties.Resources.RIA_Add;
            resources.ApplyResources(this.m_add, "m_add");
            this.m_add.Name = "m_add";
            this.m_add.TabStop = false;
            // 
            // roundBorderPanel
            // 
            roundBorderPanel.BackColor = System.Drawing.Color.Transparent;
            roundBorderPanel.Controls.Add(headerLabel2);
            roundBorderPanel.Edge = 10;
            resources.ApplyResources(roundBorderPanel, "roundBorderPanel");
            roundBorderPanel.ForeColor = System.Drawing.Color.Red;
            roundBorderPanel.Name = "roundBorderPanel";
            roundBorderPanel.RoundedBorderColor = System.Drawing.Color.Gray;
            // 
            // headerLabel2
            // 
            resources.ApplyResources(headerLabel2, "headerLabel2");
            headerLabel2.ForeColor = System.Drawing.Color.Black;
            headerLabel2.Name = "headerLabel2";
            // 
            // m_arrow
            // 
            this.m_arrow.Image = Properties.Resources.Arrow;
            resources.ApplyResources(this.m_arrow, "m_arrow");
            this.m_arrow.InitialImage = null;
            this.m_arrow.Name = "m_arrow";
            this.m_arrow.TabStop = false;
            // 
            // m_AdjustButton
            // 
            this.m_AdjustButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_AdjustButton, "m_AdjustButton");
            this.m_AdjustButton.IconImage = Properties.Resources.Adjust;
            this.m_AdjustButton.Name = "m_AdjustButton";
            // 
            // m_InvestigateButton
            // 
            this.m_InvestigateButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_InvestigateButton, "m_InvestigateButton");
            this.m_InvestigateButton.IconImage = Properties.Resources.Investigate;
            this.m_InvestigateButton.Name = "m_InvestigateButton";
            // 
            // m_DigDeeperButton
            // 
            this.m_DigDeeperButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_DigDeeperButton, "m_DigDeeperButton");
            this.m_DigDeeperButton.IconImage = Properties.Resources.Digdeeper;
            this.m_DigDeeperButton.Name = "m_DigDeeperButton";
            // 
            // m_NoteTextBox
            // 
            this.m_NoteTextBox.BackColor = System.Drawing.Color.White;
            this.m_NoteTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_NoteTextBox, "m_NoteTextBox");
            this.m_NoteTextBox.Name = "m_NoteTextBox";
            this.m_NoteTextBox.ReadOnly = true;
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
            // m_SubHeaderlbl
            // 
            resources.ApplyResources(this.m_SubHeaderlbl, "m_SubHeaderlbl");
            this.m_SubHeaderlbl.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl.Name = "m_SubHeaderlbl";
            // 
            // m_WhyLabel
            // 
            this.m_WhyLabel.ActiveLinkColor = System.Drawing.Color.Purple;
            resources.ApplyResources(this.m_WhyLabel, "m_WhyLabel");
            this.m_WhyLabel.BackColor = System.Drawing.Color.White;
            this.m_WhyLabel.Name = "m_WhyLabel";
            this.m_WhyLabel.TabStop = true;
            this.m_WhyLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_howtolinkLabel_LinkClicked);
            // 
            // m_SubHeaderlbl3
            // 
            resources.ApplyResources(this.m_SubHeaderlbl3, "m_SubHeaderlbl3");
            this.m_SubHeaderlbl3.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl3.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl3.Name = "m_SubHeaderlbl3";
            // 
            // m_DescriptionTextLabel4
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel4, "m_DescriptionTextLabel4");
            this.m_DescriptionTextLabel4.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel4.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel4.Name = "m_DescriptionTextLabel4";
            // 
            // m_DescriptionTextLabel3
            // 
            resources.ApplyResources(this.m_DescriptionTextLabel3, "m_DescriptionTextLabel3");
            this.m_DescriptionTextLabel3.BackColor = System.Drawing.Color.White;
            this.m_DescriptionTextLabel3.ForeColor = System.Drawing.Color.Black;
            this.m_DescriptionTextLabel3.Name = "m_DescriptionTextLabel3";
            // 
            // m_ReportLabel
            // 
            resources.ApplyResources(this.m_ReportLabel, "m_ReportLabel");
            this.m_ReportLabel.BackColor = System.Drawing.Color.White;
            this.m_ReportLabel.ForeColor = System.Drawing.Color.Black;
            this.m_ReportLabel.Name = "m_ReportLabel";
            // 
            // m_SubHeaderlbl2
            // 
            resources.ApplyResources(this.m_SubHeaderlbl2, "m_SubHeaderlbl2");
            this.m_SubHeaderlbl2.BackColor = System.Drawing.Color.White;
            this.m_SubHeaderlbl2.ForeColor = System.Drawing.Color.Black;
            this.m_SubHeaderlbl2.Name = "m_SubHeaderlbl2";
            // 
            // ReconcileOverview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_ReportLabel);
            this.Controls.Add(this.m_SubHeaderlbl2);
            this.Controls.Add(headerLabel);
            this.Controls.Add(roundEdgePanel2);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ReconcileOverview";
            roundEdgePanel2.ResumeLayout(false);
            roundEdgePanel2.PerformLayout();
            roundEdgePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_add)).EndInit();
            roundBorderPanel.ResumeLayout(false);
            roundBorderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_arrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Intuit.FenriVex.UI.CustomControls.LinkLabel m_WhyLabel;
        private System.Windows.Forms.Label m_ReportLabel;
        private System.Windows.Forms.RichTextBox m_DescriptionTextLabel4;
        private System.Windows.Forms.RichTextBox m_DescriptionTextLabel3;
        private System.Windows.Forms.Label m_SubHeaderlbl3;
        private System.Windows.Forms.Label m_SubHeaderlbl2;
        private System.Windows.Forms.Label m_SubHeaderlbl;
        private System.Windows.Forms.RichTextBox m_NoteTextBox;
        private TaxAgencyControl m_TaxAgencyControl;
        private IconButton m_InvestigateButton;
        private IconButton m_DigDeeperButton;
        private IconButton m_AdjustButton;
        private System.Windows.Forms.PictureBox m_arrow;
        private System.Windows.Forms.PictureBox m_add;
        private System.Windows.Forms.RichTextBox m_reason3;
        private System.Windows.Forms.RichTextBox m_reason2;
        private System.Windows.Forms.RichTextBox m_NoteText;
        private System.ComponentModel.IContainer components = null;
    }
}
