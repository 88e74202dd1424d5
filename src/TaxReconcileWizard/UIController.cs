/*
 * Creates the tax reconcile wizard and its success form and returns their window handles to the
 * caller, returning IntPtr.Zero if creation fails. All other members are static pass-throughs to
 * QBDataRetrieverProxy for data, saved state, commands, accounts, tax lines and window control.
 * The only instance state is the two form fields, and each is set only by its launch method.
 * SaveAndClose and Save therefore work only after LaunchReconcileWizard has run on the same
 * instance. The SKU read from the metadata is stored in the static TaxReconcileWizard.CurrentSKU,
 * so other code can read it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.ConstrainedExecution;
using Intuit.FenriVex.UI.InterOpUtils;

namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
	class ReconcileWizardController
	{
		// GetData ids that the Identify pane asks for.
		internal static class DataType
		{
			public const int e_SalesTaxReturnList = (int)ReconcileWizardDataConstants.ReconcileIdentify_SalesTaxLineItemList;
			public const int e_GetSalesTaxReturnsListReturn = (int)ReconcileWizardDataConstants.ReconcileIdentify_ReconcilePeriodList;
		}

		#region Public methods

		/// <summary>
		/// We create & return the handle of the Tax Reconcile wizard from here. 
		/// </summary>
		internal IntPtr LaunchReconcileWizard(string metadataXml)
		{
			// Any exception from form creation or XML parsing is logged and turned into a zero
			// handle instead of being passed to the caller.
			try
			{
				// Initialize the form & related classes.
				this.Initialize();

				// Get the current SKU from the metadata xml
				if (!string.IsNullOrEmpty(metadataXml))
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver, LoadXml does not fetch external DTDs or entities that the
					// metadata refers to.
					doc.XmlResolver = null;
					doc.LoadXml(metadataXml);
					// Read the SKU here.
					XmlNodeList metdataList = doc.GetElementsByTagName("SKU");
					// Defaults to PRO
					TaxReconcileWizard.CurrentSKU = TaxReconcileWizard.PRO_OR_ABOVE_SKU;
					// Only the first SKU element is used. A missing element or empty text keeps
					// the PRO_OR_ABOVE_SKU default and logs a warning. If metadataXml is null or
					// empty, CurrentSKU is not touched and keeps whatever value it already had.
					if ((null != metdataList) && (null != metdataList[0]) && (String.IsNullOrEmpty(metdataList[0].InnerText) == false))
					{
						TaxReconcileWizard.CurrentSKU = metdataList[0].InnerText;
					}
					else
					{
						Operations.Manager.DBG_WARNING_MSG("Error getting current SKU information");
					}
				}
				

				// Reading Handle makes WinForms create the window handle if it does not exist yet.
				return m_wizardForm.Handle;
			}
			catch (Exception e)
			{
				Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", e.ToString());
				return IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// m_wizardForm is null until LaunchReconcileWizard has run, so calling this first throws.
		/// </summary>
		internal void SaveAndClose()
		{
			m_wizardForm.SaveProgressAndClose();
		}

		internal void Save()
		{
			m_wizardForm.Save();
		}

		/// <summary>
		/// Each call builds a new success form and replaces any earlier one in m_successForm.
		/// </summary>
		internal IntPtr LaunchReconcileSuccessForm(string metadataXml)
		{
			try
			{
				// Initialize the form & related classes.
				this.InitializeSuccessForm();

				return m_successForm.Handle;
			}
			catch (Exception e)
			{
				Operations.Manager.SEVERE_ERROR_MSG("Exception: {0}", e.ToString());
				return IntPtr.Zero;
			}
		}

		// Gets any data from the object model.
		internal static string GetData(int wizardScreenId, int taxAgencyId, string args)
		{
			string data;
            // The proxy's return code is ignored, and the caller gets whatever the proxy wrote to
            // data.
            QBDataRetrieverProxy.GetData(wizardScreenId, taxAgencyId, args, out data);

			return data;
		}

		// Sets any data to the model.
		internal static int SetData(int wizardScreenId, int taxAgencyId, string data)
		{
			return QBDataRetrieverProxy.SetData(wizardScreenId, taxAgencyId, data);
		}

		// executes the wizard command.
		internal static int ExecuteCommand(int wizardScreenId, int linkId, string args)
		{
			return QBDataRetrieverProxy.ExecuteCommand(wizardScreenId, linkId, args);
		}

		// Gets the state saved in file for respective step.
		internal static string GetState(int wizardScreenId, int taxAgencyId)
		{
			string state;
            QBDataRetrieverProxy.GetState(wizardScreenId, taxAgencyId, out state);
			return state;
		}

		// Saves the state in the file for respective steps.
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
			string accountName;
			// A return value of 0 is treated as failure and gives null. Any other value, such as
			// 1, returns the account name the proxy wrote.
			int retValue = QBDataRetrieverProxy.GetTOSAccountName(taxAgencyId, out accountName);

			if (0 == retValue)
			{
				return null;
			}

			return accountName;
		}

		internal static string GetTOPAccountName(int taxAgencyId)
		{
			string accountName;
			int retValue = QBDataRetrieverProxy.GetTOPAccountName(taxAgencyId, out accountName);

			if (0 == retValue)
			{
				return null;
			}

			return accountName;
		}

		internal static string GetDefaultInstallFolder()
		{
			string folder;
			QBDataRetrieverProxy.GetDefaultInstallFolder(out folder);
			return folder;
		}

		#endregion

		#region Private methods

		void Initialize()
		{
			// Each launch replaces the previous wizard form reference, so Save and SaveAndClose
			// act on the newest one.
			m_wizardForm = new TaxReconcileWizard();
		}

		void InitializeSuccessForm()
		{
			m_successForm = new TaxReconcileSuccessForm();
		}
		#endregion

		#region Private fields & properties

		
		// The TaxReconcileWizard form which is to be launched.
		TaxReconcileWizard m_wizardForm;
		// The Tax Reconcile success form which is to be launched.
		TaxReconcileSuccessForm m_successForm;

		#endregion

		#region Marmot calls
		
		/// <summary>
		/// The period is passed as separate month, day and year integers for its start and its end.
		/// For example, the first quarter would be 1, 1, yyyy and 3, 31, yyyy.
		/// </summary>
		internal static int UpsertTaxLine(int taxAgencyId, int st_mm,int st_dd,int st_yyyy,int end_mm, int end_dd, int end_yyyy, int taxLine, double amount)  
		{
			return QBDataRetrieverProxy.UpsertTaxLine(taxAgencyId, st_mm, st_dd, st_yyyy, end_mm, end_dd, end_yyyy, taxLine, amount);
		}

		internal static int CreateNewAccount(out string acntName, int accountType)
		{
			return QBDataRetrieverProxy.CreateNewAccount(out acntName, accountType);
		}

		/// <summary>
		/// pAmount is allocated by the caller and handed to the proxy as it is, with the same split
		/// start and end dates as UpsertTaxLine.
		/// </summary>
		internal static int Read(int taxAgencyId, int st_mm,int st_dd,int st_yy,int end_mm, int end_dd, int end_yy, int taxLine, double[] pAmount)  
		{
			return QBDataRetrieverProxy.Read(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, taxLine, pAmount);
		}

		internal static string ReadTaxAgencyData(int taxAgencyId, int st_mm,int st_dd,int st_yy,int end_mm, int end_dd, int end_yy)  
		{
			string xmlDoc;
			// The proxy's status is ignored here, so the caller receives only the XML string from
			// the out parameter.
			QBDataRetrieverProxy.ReadTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, out xmlDoc);

			return xmlDoc;
		}

		internal static int WriteTaxAgencyData(int taxAgencyId, int st_mm,int st_dd,int st_yy,int end_mm, int end_dd, int end_yy, string xmlDoc)  
		{
			return QBDataRetrieverProxy.WriteTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, xmlDoc);
		}

		internal static int ShowHelp(string sTopic, string sAction)
		{
			return QBDataRetrieverProxy.ShowHelp(sTopic, sAction);
		}
		#endregion
	}
}
