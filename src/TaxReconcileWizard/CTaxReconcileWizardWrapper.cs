/*
 * Declares the numeric ids, data structs and unmanaged callback delegate types that the tax
 * reconcile wizard panes share with native code. Several aliases (eLocalData, DataReaders,
 * ReconcileWizardDataSourceTypes, WizardPages) take their values by casting members of
 * ReconcileWizardStepIds or ReconcileWizardDataConstants, so they stay equal to those ids.
 * ReconcileGJEData is passed by ref to CreateGJEntry. Every delegate is declared Cdecl, so any
 * native function pointer bound to one must use that convention.
 */
using System.Runtime.InteropServices;


namespace Intuit.FenriVex.Features.TaxReconcileWizard {
	/// <summary>
	/// Wizard steps in order from 0 to 7, where the last two are the alternative success steps.
	/// </summary>
	internal enum ReconcileWizardStepIds {
		ReconcileTaxAgencySelection				= 0,
		ReconcileIdentify						= 1,
		ReconcileReview							= 2,
		ReconcileAdjust							= 3,
		ReconcileAdjustAdditionalBalance		= 4,
		ReconcileConfirm						= 5,
		ReconcileSuccess_FileSalesTax			= 6,
		ReconcileSuccess_PayBills				= 7
	}


	/// <summary>
	/// The values are not in step order: AgencyDetails is 2 while
	/// ReconcileIdentify_SalesTaxLineItemList is 1.
	/// </summary>
	internal enum ReconcileWizardDataConstants {
		ReconcileTaxAgencySelection_AccountsList			= 0,
		ReconcileIdentify_SalesTaxLineItemList				= 1,
		ReconcileTaxAgencySelection_AgencyDetails			= 2,
		ReconcileIdentify_ReconcilePeriodList				= 3,
		ReconcileReview_ReconcileAmounts					= 4
	}

	// Names the panes use for the ids above.
	internal enum eLocalData {
		/// <summary>
		/// CompanyFile_Accounts resolves to 0 and CompanyFile_TaxablePayables to 2, so
		/// CompanyFile_ExpenseAccounts and CompanyFile_TaxablePayables both equal 2.
		/// </summary>
		CompanyFile_Accounts					= (int)ReconcileWizardDataConstants.ReconcileTaxAgencySelection_AccountsList,
		CompanyFile_IncomeAccounts				= 1,	// account types of CreateNewAccount
		CompanyFile_ExpenseAccounts				= 2,
		CompanyFile_TaxablePayables				= (int)ReconcileWizardDataConstants.ReconcileTaxAgencySelection_AgencyDetails
	}

	internal static class DataReaders {
		public const int readAccountsList = (int)ReconcileWizardDataConstants.ReconcileTaxAgencySelection_AccountsList;
	}

	internal static class ReconcileWizardDataSourceTypes {
		public const int ReconcileReview = (int)ReconcileWizardDataConstants.ReconcileReview_ReconcileAmounts;
		public const int ReconcileData = 2;	// print command, as ReconcileConfirm sends it
		public const int Print = 0;
	}

	internal static class ReconcileWizardEnums {
		/// <summary>
		/// Exposes only the first step (0) and the two success steps (6 and 7) as navigation
		/// targets.
		/// </summary>
		internal enum WizardPages {
			ReconcileTaxAgencySelection	= (int)ReconcileWizardStepIds.ReconcileTaxAgencySelection,
			FileSalesTax				= (int)ReconcileWizardStepIds.ReconcileSuccess_FileSalesTax,
			PayMultipleBills			= (int)ReconcileWizardStepIds.ReconcileSuccess_PayBills
		}
	}

	internal enum WizardControlCommands {
		NavigateTo = 1
	}

	// The reconcile option chosen on the tax agency selection pane (ReconcileTypeSelected).
	internal enum ReconcileOptions {
		AdjustIncome			= 1,
		AdjustExpense			= 2,
		AdjustOnReturnAmount	= 3,
		AdjustOnReturnFull		= 4,
		EnterPreviousReturns	= 5,
		ApologyLetter			= 6
	}

	/// <summary>
	/// The amount and last filed date are carried as strings, not as a number or a date.
	/// </summary>
	public struct TaxAgencyDetails {
		public int			taxAgencyId ;
		public string		taxAgencyName ;
		public string		amount;
		public string		lastFiledDate ;
		public int			taxAgencyType;
		public bool			isInActive;
	}


	/// <summary>
	/// Field order and types set the layout that native code sees through the ref parameter of
	/// CreateGJEntry, so reordering or retyping fields changes what it reads.
	/// </summary>
	internal struct ReconcileGJEData {
		public string		pDebitAccnt;
		public string		pCreditAccnt;
		public double		amount;
		public string		pDebitMemo;
		public string		pCreditMemo;
		public string		pDebitName;
		public string		pCreditName;
		public string		pDebitTaxItem;
		public string		pCreditTaxItem;
		public int			pDebitReturnLineId;
		public int			pCreditReturnLineId;
		public long			date;
	}


	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void LaunchWizardWindow();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void CloseWizardWindow();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int ExecuteCommand (int wizardScreenId, int linkId, string strCmd);

	/// <summary>
	/// The start and end of the period are passed as separate month, day and year integers, and the
	/// [Out] string array receives the agency data.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int GetTaxAgencyData(
		int     taxAgencyId,
		int     st_mm,
		int     st_dd,
		int     st_yy,
		int     end_mm,
		int     end_dd,
		int     end_yy,
		[Out]string[] strData);

	/// <summary>
	/// Takes the same agency id and period as GetTaxAgencyData but sends the data in as one string.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int PutTaxAgencyData(
		int     taxAgencyId,
		int     st_mm,
		int     st_dd,
		int     st_yy,
		int     end_mm,
		int     end_dd,
		int     end_yy,
		[In]string   strData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int SetData(
		int	wizardScreenId, 
		int	taxAgencyId, 
		string	strData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int SetState(
		int	wizardScreenId, 
		int	taxAgencyId, 
		string strState);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void SetDoBackup(
		int	backup);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate int CreateGJEntry(
		ref ReconcileGJEData reconcileGJEData);

	/// <summary>
	/// The path is returned through the [Out] string array rather than as a return value.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void GetDefaultInstallFolder(
		[Out]string[] strPath);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void HideSuccessFormWindow();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void CloseSuccessFormWindow();
}
