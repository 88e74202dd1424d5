using System;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Data
{
    /// <summary>
    /// This is a used to store ENUM values for the data constants.
    /// </summary>
    enum ReconcileWizardDataConstants
    {
        /// <summary>
        /// Each value is cast to int and passed to ReconcileWizardController.GetData to pick which
        /// data comes back, so the starting value and the order must stay as they are.
        /// </summary>
        ReconcileOverview_AgencyDetails = 0,
        ReconcileInvestigate_Report,
        ReconcileAdjust_PeriodList,
        ReconcileAdjust_AccountsList,
        ReconcileBackup,
        ReconcilePrintSummary,
        ReconcileCreateGJEntryConst,
        ReconcileShowVideo
    }

    /// <summary>
    /// This structure is used to store the data for a JE Entry.
    /// </summary>
    struct ReconcileGJEData
    {        
        public String pDebitAccnt;
        public String pCreditAccnt;
        /// <summary>
        /// The amount is a Double here, while GJEEntryData carries every value, amounts included,
        /// as text.
        /// </summary>
        public Double amount;
        public String pDebitMemo;
        public String pCreditMemo;
        public String pDebitName;
        public String pCreditName;
        public String pDebitTaxItem;
        public String pCreditTaxItem;
        public int pDebitReturnLineId;
        public int pCreditReturnLineId;
        public long date;      
    }

    /// <summary>
    /// This structure is used to store the entry data for accounts.
    /// </summary>
    public struct GJEEntryData
    {
        /// <summary>
        /// Every field is a string, including amounts, return line ids and the date, so callers
        /// convert them as needed.
        /// </summary>
        public String debitAccount;
        public String creditAccount;
        public String reconcileAmount;
        public String debitMemo;
        public String creditMemo;
        public String pDebitName;
        public String pCreditName;
        public String pDebitTaxItem;
        public String pCreditTaxItem;
        public String pDebitReturnLineId;
        public String pCreditReturnLineId;
        public String date;
        public String isTosTop;
        public String boxAmount;
    }
    public struct TOSTOP 
    {
        public string TOSReturnLine;
        public string TOSItemName;
        public string TOPReturnLine;
        public string TOPItemName;
        public string TaxLiabilityAccnt;
    }
}
