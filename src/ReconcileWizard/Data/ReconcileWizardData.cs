using System.Xml.XPath;
using System.Xml.Serialization;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Data
{
    /// <summary>
    /// This is a used to store ENUM values for the steps maintained inside the wizard.
    /// </summary>
    enum ReconcileWizardStepIds
    {
       /// <summary>
       /// Numbered from 0 in wizard order. Panels use these raw numbers as StepId values and
       /// navigation targets.
       /// </summary>
       ReconcileOverview = 0,        
       ReconcileInvestigate,       
       ReconcileAdjust,
       ReconcileConfirm,
       ReconcileBackup,
       ReconcileSummary,        
    }

  }
