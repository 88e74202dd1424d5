/*
 * Shows one tax agency's name, amount owing and last filed date in a rounded panel, with a gray
 * line drawn under the amount. Values come either from the wizard's shared
 * ReconcileWizard.SelectedTaxAgencyDetails or from strings passed in. Each SetStrings overload
 * fills the backing fields and the labels together. GetStrings hands the same values back as an
 * array. The date is shown in short-date form when it parses, and as given when it does not.
 */
using System;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls;
using System.Drawing;
using Intuit.FenriVex.Common.Data.TRW;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public class TaxAgencyControl : RoundBorderPanel
    {
        #region Variables

        private RoundEdgePanel m_LabelContainerPanel;
        private Label m_AgencyNamelabel;
        private Label m_AmountLabel;
        private Label m_LastFileDateStringLabel;
        /// <summary>
        /// Owned by this control and released in Dispose.
        /// </summary>
        private Pen m_DisplayPen = new Pen(Color.Gray, 1);
        private string m_AgencyId = null;
        private string m_AgencyName = null;
        private string m_FileDate = null;
        /// <summary>
        /// Holds the inactive flag as text. It is empty until a SetStrings call or a property set
        /// fills it.
        /// </summary>
        private string m_isInActive = string.Empty;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public TaxAgencyControl()
        {
            this.InitializeComponent();
        }

        #region Paint
        private void TaxOwingDisplayControl_Paint(object sender, PaintEventArgs e)
        {
            // The line sits 10 pixels below the amount label and spans the label container's
            // width. It is recomputed on every paint, so it follows the labels if the layout
            // moves.
            e.Graphics.DrawLine(m_DisplayPen,
                new Point(this.m_LabelContainerPanel.Left, this.m_AmountLabel.Bottom + 10),
                new Point(this.m_LabelContainerPanel.Right, this.m_AmountLabel.Bottom + 10));
        }


        #endregion

        #region SettersAndGetters
        public string[] GetStrings()
        {
            // Callers read this array by position: id, name, amount, file date, inactive flag. The
            // amount comes from the label text, because no field holds it.
            return new string[] {this.m_AgencyId, this.m_AgencyName, this.m_AmountLabel.Text, this.m_FileDate, this.m_isInActive};
        }

        public void SetStrings()
        {
            // Reads shared wizard state, so SelectedTaxAgencyDetails must be set before this runs.
            // Later changes to it show only after another call.
            m_AgencyName = ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyName;
            
            m_AgencyNamelabel.Text = m_AgencyName + Resources.ReconcileWizardUIResource.OWING;

            m_AgencyId = ReconcileWizard.SelectedTaxAgencyDetails.taxAgencyId.ToString();
            m_isInActive = ReconcileWizard.SelectedTaxAgencyDetails.isInActive.ToString();
            m_AmountLabel.Text = ReconcileWizard.SelectedTaxAgencyDetails.amount;
            m_FileDate = ReconcileWizard.SelectedTaxAgencyDetails.lastFiledDate;
            string date = string.Empty;
            // DateTime.Parse uses the current culture. Text that does not parse is shown exactly
            // as stored. A null date throws and leaves the label with only the prefix.
            try
            {
                DateTime FileDate = DateTime.Parse(m_FileDate);
                date = FileDate.ToShortDateString();
            }
            catch (Exception)
            {
                date = m_FileDate;
            }
            m_LastFileDateStringLabel.Text = Resources.ReconcileWizardUIResource.TAXOWINGDATELINE + date;

        }

        /// <summary>
        /// Sets the agency id, agency name, amount and last filed date shown on the control.
        /// </summary>
        /// <param name="agencyId">The agency id</param>
        /// <param name="agencyLbl">The agency name for agency name label</param>
        /// <param name="amountLbl">The amount owing for amount label</param>
        /// <param name="dateLbl">The last filed date for date label</param>
        public void SetStrings(string agencyId,string agencyLbl, string amountLbl, string dateLbl)
        {
            m_AgencyName = agencyLbl;
            m_FileDate = dateLbl;
            m_AgencyId = agencyId;

            m_AgencyNamelabel.Text = m_AgencyName + Resources.ReconcileWizardUIResource.OWING;
            m_AmountLabel.Text = amountLbl;
            string date = string.Empty;
            try
            {
                DateTime FileDate = DateTime.Parse(dateLbl);
                date = FileDate.ToShortDateString();
            }
            catch (Exception)
            {
                date = m_FileDate;
            }
            m_LastFileDateStringLabel.Text = Resources.ReconcileWizardUIResource.TAXOWINGDATELINE + date;
            // The four-argument overload always resets the inactive flag to "0".
            this.m_isInActive = "0";

        }
        public void SetStrings(string agencyId, string agencyLbl, string amountLbl, string dateLbl, string isInActive)
        {
            // The four-argument overload runs first, so its "0" is then replaced with the given
            // flag.
            this.SetStrings(agencyId, agencyLbl, amountLbl, dateLbl);
            this.m_isInActive = isInActive;

        }

        /// <summary>
        /// These setters change only the fields and not the labels, so the shown text stays the
        /// same until SetStrings runs.
        /// </summary>
        public string AgencyId
        {
            get { return m_AgencyId; }
            set { m_AgencyId = value; }
        }

        public string AgencyName
        {
            get { return m_AgencyName; }
            set { m_AgencyName = value; }
        }

        public string FileDate
        {
            get { return m_FileDate; }
            set { m_FileDate = value; }
        }

        public string IsInActive
        {
            get { return m_isInActive; }
            set { m_isInActive = value; }
        }


        #endregion SettersAndGetters

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Disposed only when disposing is true. It is not part of components, so it needs
                // its own call.
                m_DisplayPen.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxAgencyControl));
            System.Windows.Forms.Label vatLabel;
            this.m_AmountLabel = new System.Windows.Forms.Label();
            this.m_LastFileDateStringLabel = new System.Windows.Forms.Label();
            this.m_LabelContainerPanel = new Intuit.FenriVex.UI.CustomControls.RoundEdgePanel();
            this.m_AgencyNamelabel = new System.Windows.Forms.Label();
            vatLabel = new System.Windows.Forms.Label();
            this.m_LabelContainerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // vatLabel
            // 
            resources.ApplyResources(vatLabel, "vatLabel");
            vatLabel.ForeColor = System.Drawing.Color.Black;
            vatLabel.Name = "vatLabel";
            // 
            // TaxAgencyControl.m_AmountLabel
            // 
            resources.ApplyResources(this.m_AmountLabel, "m_AmountLabel");
            this.m_AmountLabel.Name = "m_AmountLabel";
            // 
            // TaxAgencyControl.m_LastFileDateStringLabel
            // 
            resources.ApplyResources(this.m_LastFileDateStringLabel, "m_LastFileDateStringLabel");
            this.m_LastFileDateStringLabel.Name = "m_LastFileDateStringLabel";
            // 
            // TaxAgencyControl.m_LabelContainerPanel
            // 
            this.m_LabelContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelContainerPanel.Controls.Add(vatLabel);
            this.m_LabelContainerPanel.Controls.Add(this.m_AgencyNamelabel);
            resources.ApplyResources(this.m_LabelContainerPanel, "m_LabelContainerPanel");
            this.m_LabelContainerPanel.ForeColor = System.Drawing.Color.DarkGray;
            this.m_LabelContainerPanel.Name = "m_LabelContainerPanel";
            // 
            // TaxAgencyControl.m_AgencyNamelabel
            // 
            resources.ApplyResources(this.m_AgencyNamelabel, "m_AgencyNamelabel");
            this.m_AgencyNamelabel.BackColor = System.Drawing.Color.Transparent;
            this.m_AgencyNamelabel.Name = "m_AgencyNamelabel";
            // 
            // TaxAgencyControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_LastFileDateStringLabel);
            this.Controls.Add(this.m_AmountLabel);
            this.Controls.Add(this.m_LabelContainerPanel);
            this.Name = "TaxAgencyControl";
            resources.ApplyResources(this, "$this");
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TaxOwingDisplayControl_Paint);
            this.m_LabelContainerPanel.ResumeLayout(false);
            this.m_LabelContainerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
