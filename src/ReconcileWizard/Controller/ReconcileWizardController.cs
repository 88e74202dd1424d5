/*
 * Static methods pass wizard requests straight through to QBDataRetrieverProxy, turning its out
 * parameters into return values and handing its integer results back unchanged. The one instance
 * path, LaunchReconcileWizard, builds a new ReconcileWizard form, reads an optional SKU from the
 * metadata XML into the static ReconcileWizard.CurrentSKU, and returns the form's window handle.
 * SaveAndClose and Save act on the form made by that launch, so it must come first.
 * GetTOSAccountName and GetTOPAccountName treat a zero proxy result as "no name" and return null.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Intuit.FenriVex.Features.TaxReconcileWizard.Resources;
using Intuit.FenriVex.Features.TaxReconcileWizard.Wizard;
using Intuit.FenriVex.Features.TaxReconcileWizard.Data;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.UI.CustomControls;
using Intuit.FenriVex.SDK.Connection;
using Intuit.FenriVex.SDK;
using Intuit.FenriVex.Features.TaxReconcileWizard.OLEOperations;
using Intuit.FenriVex.UI.CustomControls.Dialog;
using System.Resources;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Controller
{
    class ReconcileWizardController
    {
        /// <summary>
        /// Stays null until LaunchReconcileWizard runs Initialize; SaveAndClose and Save
        /// dereference it without a check, so calling either before a launch throws
        /// NullReferenceException.
        /// </summary>
        ReconcileWizard m_wizardForm = null;

        // Create a new account using the account type specified.
        internal static int CreateNewAccount(out string acntName, int accountType)
        {
            // The proxy fills acntName through the out parameter, and its integer result is
            // returned unchanged to the caller.
            return QBDataRetrieverProxy.CreateNewAccount(out acntName, accountType);
        }

        /// <summary>
        /// Read the XML value for a particular tax agency
        /// </summary>
        /// <param name="taxAgencyId">taxAgencyId for which the xml has to be returned</param>
        internal static string ReadTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm, int end_dd, int end_yy)
        {
            string xmlDoc;
            // Start and end dates travel as separate month, day and year integers; the XML comes
            // back through the proxy's out parameter and is returned as is.
            QBDataRetrieverProxy.ReadTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, out xmlDoc);
            return xmlDoc;
        }

        /// <summary>
        /// Write the given XML to SDK  for a particular tax agency
        /// </summary>
        /// <param name="taxAgencyId">taxAgencyId for which the xml has to be written</param>
        /// <param name="xmlDoc">The input XML</param>
        internal static int WriteTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm, int end_dd, int end_yy, string xmlDoc)
        {
            // The proxy's integer status is passed back unchanged; this method adds no check of
            // its own.
            return QBDataRetrieverProxy.WriteTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, xmlDoc);
        }

        internal static int ShowHelp(string sTopic, string sAction)
        {
            return QBDataRetrieverProxy.ShowHelp(sTopic, sAction);
        }

        /// <summary>
        /// Launch the tax reconcile wizard
        /// </summary>
        internal IntPtr LaunchReconcileWizard(string metadataXml)
        {
            try
            {
                // Initialize runs before the metadata check, so a new form exists even when
                // metadataXml is null or empty; in that case CurrentSKU keeps whatever value it
                // already had.
                Initialize();

                if (!string.IsNullOrEmpty(metadataXml))
                {
                    XmlDocument doc = new XmlDocument();
                    // With a null resolver, LoadXml does not fetch external DTDs or entities named
                    // in the metadata.
                    doc.XmlResolver = null;
                    doc.LoadXml(metadataXml);

                    XmlNodeList sku = doc.GetElementsByTagName("SKU");

                    // The default is set before the lookup so that a missing or empty SKU element
                    // leaves PRO_OR_ABOVE_SKU in place. For example, "<M><SKU>ATOM</SKU></M>" sets
                    // "ATOM", while "<M/>" gives an empty node list whose indexer returns null, so
                    // the value stays "PRO*" and a warning is logged.
                    ReconcileWizard.CurrentSKU = ReconcileWizard.PRO_OR_ABOVE_SKU;
                    if (null != sku && null != sku[0] && !string.IsNullOrEmpty(sku[0].InnerText))
                    {
                        ReconcileWizard.CurrentSKU = sku[0].InnerText;
                    }
                    else
                    {
                        Operations.Manager.DBG_WARNING_MSG(ReconcileWizardUIResource.WARNING_SKUINFO_NOTVALID);
                    }
                    
                }

                // Reading Handle makes the form create its window if it has none yet, so the
                // caller always gets a live handle on success.
                return m_wizardForm.Handle;

            }
            catch (Exception ex)
            {
                // Any failure, malformed XML from LoadXml included, is logged and reported as
                // IntPtr.Zero; m_wizardForm may already hold the new form by then.
                Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", ex.ToString());
                
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// SaveClose
        /// </summary>
        internal void SaveAndClose()
        {
            m_wizardForm.SaveProgressAndClose();
        }

        internal void Save()
        {
            m_wizardForm.Save();
        }

        internal static string GetData(int wizardScreenId, int taxAgencyId, string args)
        {
            String data;
            // The proxy supplies the text through the out parameter; no null or empty check is
            // made before returning it.
            QBDataRetrieverProxy.GetData(wizardScreenId, taxAgencyId, args, out data);
            return data;
        }

        internal static int SetData(int wizardScreenId, int taxAgencyId, string data)
        {
            return QBDataRetrieverProxy.SetData(wizardScreenId, taxAgencyId, data);
        }

        internal static int ExecuteCommand(int wizardScreenId, int linkId, string args)
        {
            return QBDataRetrieverProxy.ExecuteCommand(wizardScreenId, linkId, args);
        }

        internal static string GetState(int wizardScreenId, int taxAgencyId)
        {
            String state;
            QBDataRetrieverProxy.GetState(wizardScreenId, taxAgencyId, out state);
            return state;
        }

        internal static int SetState(int wizardScreenId, int taxAgencyId, string state)
        {
            return QBDataRetrieverProxy.SetState(wizardScreenId, taxAgencyId, state);
        }

        internal static void SetDoBackup(int backup)
        {
            QBDataRetrieverProxy.SetDoBackup(backup);
        }

        internal static void CreateGJEntry(ReconcileGJEData reconcileGJEData)
        {
            QBDataRetrieverProxy.CreateGJEntry(reconcileGJEData);
        }

        internal static void CloseWizardWindow()
        {
            QBDataRetrieverProxy.CloseWizardWindow();
        }

        internal static void CloseSuccessFormWindow()
        {
            QBDataRetrieverProxy.CloseSuccessFormWindow();
        }

        internal static void HideSuccessFormWindow()
        {
            QBDataRetrieverProxy.HideSuccessFormWindow();
        }

        internal static void LaunchWizardWindow()
        {
            QBDataRetrieverProxy.LaunchWizardWindow();
        }

        internal static string GetTOSAccountName(int taxAgencyId)
        {
            string TOSAccountName;
            int result = QBDataRetrieverProxy.GetTOSAccountName(taxAgencyId, out TOSAccountName);
            // A zero result from the proxy means no account name; any other result returns the
            // name it wrote. For example, a result of 1 with "Sales Tax Payable" returns that
            // string, and a result of 0 returns null.
            return (result == 0) ? null : TOSAccountName;
        }

        internal static string GetTOPAccountName(int taxAgencyId)
        {
            string TOPAccountName;
            int result = QBDataRetrieverProxy.GetTOPAccountName(taxAgencyId, out TOPAccountName);
            // Same rule as GetTOSAccountName: a zero proxy result yields null.
            return (result == 0) ? null : TOPAccountName;
        }

        internal static string GetDefaultInstallFolder()
        {
            string DefaultInstallFolder="";
            QBDataRetrieverProxy.GetDefaultInstallFolder(out DefaultInstallFolder);
            return DefaultInstallFolder;
        }

        /// <summary>
        /// Initialize this instance (Called after login passes)
        /// </summary>
        private void Initialize()
        {
            // Each call replaces the field with a new ReconcileWizard, whose constructor builds
            // every step and shows the opening help.
            m_wizardForm = new ReconcileWizard();
        }
    }


}
