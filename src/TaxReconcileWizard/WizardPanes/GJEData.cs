/*
 * Keeps a static table of per-province adjustment data (two return lines with item names, a
 * liability account name and two display strings), indexed by the ProvinceNumbers enum, and picks
 * one entry for the selected tax agency. InitProvinceTOSTOP fills the table and has to run before
 * GetProvinceData, which otherwise reads entries whose fields were never assigned. GetProvinceData
 * either uses the agency type, normalised by GetTaxAgencyType, or returns the empty entry. Being
 * static, the table is shared by every caller.
 */
using System.Windows.Forms;
using Intuit.FenriVex.UI.InterOpUtils;
using Intuit.FenriVex.UI.CustomControls;

using Intuit.FenriVex.Features.TaxReconcileWizard.res;
using System.Xml.XPath;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes
{
    class GJEData
    {
        /// <summary>
        /// Enum values double as table indices, from EMPTY_PROVINCE at 0 to OTHER at 8;
        /// LAST_DUMMY_PROVINCE (9) only marks the end and sizes the array.
        /// </summary>
        private enum ProvinceNumbers
        {
            EMPTY_PROVINCE,
            GST,
            BC,
            SK,
            MB,
            ON,
            QC,
            PE,
            OTHER,
            LAST_DUMMY_PROVINCE
        }

        /// <summary>
        /// Nine slots, indices 0 to 8, so LAST_DUMMY_PROVINCE itself has no slot.
        /// </summary>
        static ProvinceTOSTOP[] TOSTOPArray = new ProvinceTOSTOP[(int)ProvinceNumbers.LAST_DUMMY_PROVINCE];

        /// <summary>
        /// Assigns every field of every slot, including empty strings for the empty slot, so a
        /// caller asking for no agency type still gets defined text; running it again rewrites the
        /// same values.
        /// </summary>
        internal static void InitProvinceTOSTOP()
        {
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOSReturnLine = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOSItemName = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOPReturnLine = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOPItemName = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TaxLiabilityAccnt = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOSDisplayReturnLine = "";
            TOSTOPArray[(int)ProvinceNumbers.EMPTY_PROVINCE].TOPDisplayReturnLine = "";

            // The display strings need not equal the return lines they pair with, as here, where
            // 151 is shown as 104 and 153 as 107.
            TOSTOPArray[(int)ProvinceNumbers.GST].TOSReturnLine = "151";
            TOSTOPArray[(int)ProvinceNumbers.GST].TOSItemName = "GST Adjustments";
            TOSTOPArray[(int)ProvinceNumbers.GST].TOPReturnLine = "153";
            TOSTOPArray[(int)ProvinceNumbers.GST].TOPItemName = "GST (ITC) Adjustments";
            TOSTOPArray[(int)ProvinceNumbers.GST].TaxLiabilityAccnt = "GST Payable";
            TOSTOPArray[(int)ProvinceNumbers.GST].TOSDisplayReturnLine = "104";
            TOSTOPArray[(int)ProvinceNumbers.GST].TOPDisplayReturnLine = "107";

            // BC, SK, MB, ON and PE share the liability account name and the same second display
            // text, differing only in return lines, item names and first display string.
            TOSTOPArray[(int)ProvinceNumbers.BC].TOSReturnLine = "253";
            TOSTOPArray[(int)ProvinceNumbers.BC].TOSItemName = "PST (BC) Adj. for Returns";
            TOSTOPArray[(int)ProvinceNumbers.BC].TOPReturnLine = "255";
            TOSTOPArray[(int)ProvinceNumbers.BC].TOPItemName = "PST (BC) on purchases";
            TOSTOPArray[(int)ProvinceNumbers.BC].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.BC].TOSDisplayReturnLine = "H";
            TOSTOPArray[(int)ProvinceNumbers.BC].TOPDisplayReturnLine = "(Tax paid on purchases)";

            TOSTOPArray[(int)ProvinceNumbers.SK].TOSReturnLine = "350";
            TOSTOPArray[(int)ProvinceNumbers.SK].TOSItemName = "PST (SK)";
            TOSTOPArray[(int)ProvinceNumbers.SK].TOPReturnLine = "353";
            TOSTOPArray[(int)ProvinceNumbers.SK].TOPItemName = "PST (SK) on purchases";
            TOSTOPArray[(int)ProvinceNumbers.SK].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.SK].TOSDisplayReturnLine = "B";
            TOSTOPArray[(int)ProvinceNumbers.SK].TOPDisplayReturnLine = "(Tax paid on purchases)";

            TOSTOPArray[(int)ProvinceNumbers.MB].TOSReturnLine = "450";
            TOSTOPArray[(int)ProvinceNumbers.MB].TOSItemName = "PST (MB)";
            TOSTOPArray[(int)ProvinceNumbers.MB].TOPReturnLine = "453";
            TOSTOPArray[(int)ProvinceNumbers.MB].TOPItemName = "PST (MB) on purchases";
            TOSTOPArray[(int)ProvinceNumbers.MB].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.MB].TOSDisplayReturnLine = "1";
            TOSTOPArray[(int)ProvinceNumbers.MB].TOPDisplayReturnLine = "(Tax paid on purchases)";

            TOSTOPArray[(int)ProvinceNumbers.ON].TOSReturnLine = "554";
            TOSTOPArray[(int)ProvinceNumbers.ON].TOSItemName = "PST (ON) Adjustment";
            TOSTOPArray[(int)ProvinceNumbers.ON].TOPReturnLine = "555";
            TOSTOPArray[(int)ProvinceNumbers.ON].TOPItemName = "PST (ON) on purchases";
            TOSTOPArray[(int)ProvinceNumbers.ON].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.ON].TOSDisplayReturnLine = "6";
            TOSTOPArray[(int)ProvinceNumbers.ON].TOPDisplayReturnLine = "(Tax paid on purchases)";

            // QC differs from the other provincial slots: its liability account is the combined
            // GST/QST one and both display strings are numeric.
            TOSTOPArray[(int)ProvinceNumbers.QC].TOSReturnLine = "659";
            TOSTOPArray[(int)ProvinceNumbers.QC].TOSItemName = "QST Adjustments";
            TOSTOPArray[(int)ProvinceNumbers.QC].TOPReturnLine = "661";
            TOSTOPArray[(int)ProvinceNumbers.QC].TOPItemName = "QST (ITR) Adjustments";
            TOSTOPArray[(int)ProvinceNumbers.QC].TaxLiabilityAccnt = "GST/QST Payable";
            TOSTOPArray[(int)ProvinceNumbers.QC].TOSDisplayReturnLine = "204";
            TOSTOPArray[(int)ProvinceNumbers.QC].TOPDisplayReturnLine = "207";

            TOSTOPArray[(int)ProvinceNumbers.PE].TOSReturnLine = "750";
            TOSTOPArray[(int)ProvinceNumbers.PE].TOSItemName = "PST (PE)";
            TOSTOPArray[(int)ProvinceNumbers.PE].TOPReturnLine = "753";
            TOSTOPArray[(int)ProvinceNumbers.PE].TOPItemName = "PST (PE) on purchases";
            TOSTOPArray[(int)ProvinceNumbers.PE].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.PE].TOSDisplayReturnLine = "2";
            TOSTOPArray[(int)ProvinceNumbers.PE].TOPDisplayReturnLine = "(Tax paid on purchases)";


            // OTHER is the slot reached when the agency type is 0; its display strings are
            // descriptive text rather than line references.
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOSReturnLine = "50";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOSItemName = "PST (1) On Sales";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOPReturnLine = "51";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOPItemName = "PST (1) on Purchase";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TaxLiabilityAccnt = "PST Payable";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOSDisplayReturnLine = "Tax on Sales";
            TOSTOPArray[(int)ProvinceNumbers.OTHER].TOPDisplayReturnLine = "Tax on Purchase";


        }

        /// <summary>
        /// With useTaxAgencyType false the result is always the empty slot; with true,
        /// GetTaxAgencyType keeps the index within 0 to 8, so the array lookup cannot go out of
        /// range.
        /// </summary>
        internal static ProvinceTOSTOP GetProvinceData(bool useTaxAgencyType)
        {
            int nProvinceIndex;

            if (useTaxAgencyType)
            {
                nProvinceIndex = GetTaxAgencyType();
            }
            else
            {
                nProvinceIndex = (int)ProvinceNumbers.EMPTY_PROVINCE;
            }

            return TOSTOPArray[nProvinceIndex];
        }

        /// <summary>
        /// Maps the agency type onto a table index: 0 becomes OTHER (8), anything below 0 or from 9
        /// up becomes GST (1), and 1 to 8 pass through. For example 5 gives ON, 0 gives OTHER and
        /// 12 gives GST, so this never returns EMPTY_PROVINCE.
        /// </summary>
        private static int GetTaxAgencyType()
        {
            int nTaxAgencyType = TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType;

            if (nTaxAgencyType == 0)
            {
                nTaxAgencyType = (int)ProvinceNumbers.OTHER;
            }
            else if ((nTaxAgencyType < (int)ProvinceNumbers.EMPTY_PROVINCE) || (nTaxAgencyType >= (int)ProvinceNumbers.LAST_DUMMY_PROVINCE))
            {
                nTaxAgencyType = (int)ProvinceNumbers.GST;
            }

            return nTaxAgencyType;
        }

    }
}
