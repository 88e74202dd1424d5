/*
 * Holds fixed values for the reconcile wizard: two tax item names, two dates, two rates, and the
 * display text for the adjustment choices. Every member is static or const, so callers read them
 * through the class name without creating an instance.
 */
using System;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Data
{
    class MigrationConstants
    {
        public MigrationConstants()
        {

        }

        /// <summary>
        /// These two are public static fields and are not readonly, so any code can reassign them
        /// while the program runs.
        /// </summary>
        public static string TAX_TARGETS_TAX_ITEM_ON_SALES = "Summary VAT for sales";
        public static string TAX_TARGETS_TAX_ITEM_ON_PURCHASES = "Summary VAT for purchases";


    }

    class BoxAmountConstants
    {
        public static readonly DateTime DEC08 = new DateTime(2008, 12, 1);
        public static readonly DateTime DEC09 = new DateTime(2009, 12, 31);
        public const double DEFAULTRATE = 17.5;
        public const double EXCEPTIONRATE = 15;
    }
    class ReconcileAdjustOtionConstants
    {
        public const string MOVE_TO_INCOME = "Amount is not VAT - Move to Income Account";
        public const string MOVE_TO_EXPENSE = "Amount is not VAT - Move to Expense Account";
        public const string PAY_NOW = "Pay or claim now with VAT Form 652";
        public const string ADJUST_TOS = "Adjust VAT due on Sales (Box 1)";
        public const string ADJUST_TOP = "Adjust VAT reclaimed on Purchases (Box 4)";
        public const string NO_ERROR = "There are no errors in this period";

    }
}
