/*
 * GJEEntryData holds journal entry values with every field as a string, while ReconcileGJEData
 * keeps the amount, return line ids and date as numbers. ProvinceTOSTOP groups the TOS and TOP
 * return lines and item names, their display return lines and a tax liability account.
 */
using System.Windows.Forms;
using Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes;
using Intuit.FenriVex.UI.CustomControls;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
	internal struct GJEEntryData
	{
		public string debitAccount;
		public string creditAccount;
		public string reconcileAmount;
		public string debitMemo;
		public string creditMemo;
		public string pDebitName;
		public string pCreditName;
		public string pDebitTaxItem;
		public string pCreditTaxItem;
		/// <summary>
		/// The return line ids are strings here, unlike the int fields of ReconcileGJEData.
		/// </summary>
		public string pDebitReturnLineId;
		public string pCreditReturnLineId;
		public string date;
	}

	public struct ProvinceTOSTOP
	{
		public string TOSReturnLine;
		public string TOSItemName;
		public string TOPReturnLine;
		public string TOPItemName;
		public string TaxLiabilityAccnt;
		public string TOSDisplayReturnLine;
		public string TOPDisplayReturnLine;
	}
}
