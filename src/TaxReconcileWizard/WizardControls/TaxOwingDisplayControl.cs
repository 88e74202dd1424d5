/*
 * Shows one tax agency's owing summary as a small card: a shaded header with the agency name plus
 * an owing suffix, an amount label, a last-filed date line, and a gray rule painted below the
 * amount. SetStrings fills the labels and keeps the id, name, date and inactive flag in fields, so
 * GetStrings can hand them back as a five-element array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    public partial class TaxOwingDisplayControl : UserControl 
    {
        // Agency type codes the display is given (0 = a tax agency of no particular province).
        public static class TaxAgencyType
        {
            public const int Tax = 0;
        }

        #region Member Variables
        /// <summary>
        /// Disposed in the designer's Dispose override, and reused on every paint instead of being
        /// created per call.
        /// </summary>
        private Pen m_DisplayPen = new Pen(Color.Gray, 1.0f);
        private int m_AgencyType;       
        private string m_AgencyId;
        private string m_AgencyName;
        private string m_FileDate;
        /// <summary>
        /// Empty until a SetStrings call; the four-argument overload resets it to "0".
        /// </summary>
        private string m_isInActive = String.Empty;
        #endregion

        #region Contsructor
        public TaxOwingDisplayControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this fill color replaces the one the designer
            // assigned.
            labelConatainerPanel.PanelFillColor = System.Drawing.Color.Gainsboro;
           
        }
        #endregion
        #region Event Handlers
        private void TaxOwingDisplayControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(m_DisplayPen, new Point(labelConatainerPanel.Left, amountLabel.Bottom + 10),
                                               new Point(labelConatainerPanel.Right, amountLabel.Bottom + 10));
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// The order is fixed: id, name, amount label text, date as passed in, then the inactive
        /// flag. Before any SetStrings call the first, second and fourth entries are null.
        /// </summary>
        public string[] GetStrings()
        {
            string[] strings = new string[5];
            strings[0] = this.m_AgencyId;
            strings[1] = this.m_AgencyName;
            strings[2] = this.amountLabel.Text;
            strings[3] = this.m_FileDate;
            strings[4] = this.m_isInActive;
            return strings;
        }

        public void SetStrings(string agencyId, string agencyLbl, string amountLbl, string dateLbl)
        {
            this.m_AgencyName = agencyLbl;
            this.m_FileDate = dateLbl;
            this.m_AgencyId = agencyId;
            this.agencyNamelabel.Text = this.m_AgencyName + ReconcileWizardUIResource.OWING; 
            this.amountLabel.Text = amountLbl;
            string lastFileDate = string.Empty;
            try
            {
                // Parsed with the current culture and shown as a short date; text that does not
                // parse, including null, throws, and the catch shows the raw string instead, so
                // "pending" stays "pending".
                lastFileDate = System.DateTime.Parse(dateLbl).ToShortDateString();
            }
            catch (Exception)
            {
                lastFileDate = m_FileDate;
            }
            lastFileDateStringLabel.Text = ReconcileWizardUIResource.TAXOWINGDATELINE + lastFileDate;
            m_isInActive = "0";
        }

        public void SetStrings(string agencyId, string agencyLbl, string amountLbl, string dateLbl, string isInActive)
        {
            // Calls the four-argument overload first because it resets the inactive flag to "0";
            // assigning afterwards keeps the caller's value.
            SetStrings(agencyId, agencyLbl, amountLbl, dateLbl);
            this.m_isInActive = isInActive;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Only stored and returned; nothing in this control reads it.
        /// </summary>
        public int AgencyType
        {
            get
            {
                return m_AgencyType;
            }
            set
            {
                m_AgencyType = value;
            }
        }
        #endregion
    }
}
