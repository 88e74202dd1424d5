using System.Runtime.InteropServices;


namespace Intuit.FenriVex.Features.TaxReconcileWizard {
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


	internal enum ReconcileWizardDataConstants {
		ReconcileTaxAgencySelection_AccountsList			= 0,
		ReconcileIdentify_SalesTaxLineItemList				= 1,
		ReconcileTaxAgencySelection_AgencyDetails			= 2,
		ReconcileIdentify_ReconcilePeriodList				= 3,
		ReconcileReview_ReconcileAmounts					= 4
	}

	public struct TaxAgencyDetails {
		public int			taxAgencyId ;
		public string		taxAgencyName ;
		public string		amount;
		public string		lastFiledDate ;
		public int			taxAgencyType;
		public bool			isInActive;
	}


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

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void GetDefaultInstallFolder(
		[Out]string[] strPath);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void HideSuccessFormWindow();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void CloseSuccessFormWindow();
}
