/*
 * Carries the selected tax agency's id, name, amount, last-filed date, type and inactive flag as a
 * value type, so each assignment copies it.
 */
using System;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls;
using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.UI.CustomControls;
using System.Windows.Forms;
using System.Resources;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Wizard
{
    /// <summary>
    /// Details of the tax agency selected in the wizard.
    /// </summary>
    public struct TaxAgencyDetails
    {
        /// <summary>
        /// SetAgencyInfo in ReconcileOverview sets this to -1 when the agency control gives no id.
        /// </summary>
        public int taxAgencyId;
        public String taxAgencyName;
        public String amount;
        public String lastFiledDate;
        public int taxAgencyType;
        public bool isInActive;
    }
}
