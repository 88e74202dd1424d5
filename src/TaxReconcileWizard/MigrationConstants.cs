/*
 * Holds the fixed tax item names for summary GST and PST on sales and purchases, as public static
 * strings readable across the feature.
 */
namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
    class MigrationConstants
    {
        public static string TAX_TARGETS_TAX_ITEM_ON_SALES = "Summary GST for sales";
        public static string TAX_TARGETS_TAX_ITEM_ON_PURCHASES = "Summary GST for purchases";
        public static string TAX_TARGETS_TAX2_ITEM_ON_SALES = "Summary PST for sales";
        public static string TAX_TARGETS_TAX2_ITEM_ON_PURCHASES = "Summary PST for purchases";
    }
}
