/*
 * Exposes the reconcile wizard through one shared instance that passes launch, save and close
 * requests directly to a ReconcileWizardController it owns. The instance is created by a static
 * field initializer, and the private constructor keeps other code from creating more.
 */
using System;

namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
    public sealed class ReconcileWizardAgent
    {
        /// <summary>
        /// Created when the type is initialized, so every GetInstance call returns this same object
        /// and therefore the same controller.
        /// </summary>
        private static ReconcileWizardAgent m_instance = new ReconcileWizardAgent();

        private ReconcileWizardController m_controller = new ReconcileWizardController();

        private ReconcileWizardAgent() { }

        public IntPtr LaunchUI(string strMetaData)
        {
            // Display QBDesktop Reconilation UI
            return m_controller.LaunchReconcileWizard(strMetaData);
        }

        public void SaveAndClose()
        {
            m_controller.SaveAndClose();
        }

        public void Save()
        {
            m_controller.Save();
        }

        public IntPtr LaunchSuccessUI(string strMetaData)
        {
            // Display QBDesktop Reconilation UI
            return m_controller.LaunchReconcileSuccessForm(strMetaData);
        }

        public static ReconcileWizardAgent GetInstance()
        {
            return m_instance;
        }
    }
}
