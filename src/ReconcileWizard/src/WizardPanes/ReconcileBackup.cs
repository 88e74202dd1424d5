/*
 * Sets up a wizard step panel that shows the tax agency box and read-only backup text, identifies
 * itself as step 4, and starts with its required-fields flag cleared.
 */
using System.Windows.Forms;

using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;

using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.src.WizardPanes
{
    public partial class ReconcileBackup : TRWStepPanel
    {

        #region public members

        public ReconcileBackup()
        {
            InitializeComponent();
            this.StepId = 4;
            // SetStrings has to run after InitializeComponent, because the agency control is only
            // created there.
            m_taxAgencyControl.SetStrings();
            
            RequiredFieldsSet = false;
        }

        #endregion
    }
}
