/*
 * Describes, for each of seven tax forms the reconcile wizard can select, which form lines exist,
 * which lines are built from others, and which lines the review step shows.
 * GetCurrentSalesTaxLinesInfo reads the agency type from
 * TaxReconcileWizard.SelectedTaxAgencyDetails and constructs the matching subclass. The base
 * constructor runs two virtual hooks in a fixed order: AddIdentifyTaxLinesInfo fills TaxLines and
 * CalculatedLineEntries, then AddReviewTaxLinesInfo fills ReviewTaxLines and
 * ReviewDisplayLinesEntries, so a new instance is fully populated. Two small holder classes carry
 * period, tax line and amount values, one with the amount as a string and one as doubles with a
 * net amount.
 */
using System.Collections.Generic;
using Intuit.FenriVex.Features.TaxReconcileWizard.res;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
	/// <summary>
	/// Holds one period, tax line and amount exactly as given, all as strings; nothing is parsed or
	/// checked, so null or non-numeric text is kept as is.
	/// </summary>
	internal class YourNumbers
	{
		private string m_Period;
		public string Period
		{
			get { return m_Period; }
			set { m_Period = value; }
		}
		private string m_TaxItemLine;
		public string TaxItemLine
		{
			get { return m_TaxItemLine; }
			set { m_TaxItemLine = value; }
		}
		private string m_Amount;
		public string Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public YourNumbers(string period, string taxItemLine, string amount)
		{
			Period = period;
			TaxItemLine = taxItemLine;
			Amount = amount;

		}
	}
	/// <summary>
	/// Same shape as YourNumbers but with numeric amounts, plus a separate net amount; both are
	/// doubles and are stored without validation.
	/// </summary>
	internal class FenriVexNumbers
	{
		private string m_Period;
		public string Period
		{
			get { return m_Period; }
			set { m_Period = value; }
		}
		private string m_TaxItemLine;
		public string TaxItemLine
		{
			get { return m_TaxItemLine; }
			set { m_TaxItemLine = value; }
		}
		private double m_Amount;
		public double Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}
		private double m_NetAmount;
		public double NetAmount
		{
			get { return m_NetAmount; }
			set { m_NetAmount = value; }
		}

		public FenriVexNumbers(string period, string taxItemLine, double amount, double netAmount)
		{
			Period = period;
			TaxItemLine = taxItemLine;
			Amount = amount;
			NetAmount = netAmount;
		}
	}
	/// <summary>
	/// This is the base class
	/// This class is instantiated by taking the relevant puller from the SalesTaxLinesPullersInfo
	/// It defines a list of tax lines pertaining to any country and pulls data for those tax lines from
	/// fenrivex.
	/// </summary>
	public class SalesTaxLinesInfo
	{
        /// <summary>
        /// Values compared against taxAgencyType in GetCurrentSalesTaxLinesInfo; each value selects
        /// exactly one subclass, so adding a form means adding both a constant and a case.
        /// </summary>
        private const int TAX_FORM = 1;
        private const int TAX_FORM_BC = 2;
        private const int TAX_FORM_SK = 3;
        private const int TAX_FORM_MB = 4;
        private const int TAX_FORM_ON = 5;
        private const int TAX_FORM_QC = 6;
        private const int TAX_FORM_PE = 7;

		private string[] m_TaxLines;
		private int[] m_ReviewTaxLines;
		/// <summary>
		/// This function checks the id of the tax form presently selected by the user and instantiates
		/// the corresponding class
		/// </summary>
		public static SalesTaxLinesInfo GetCurrentSalesTaxLinesInfo()
		{

			// Stays null when taxAgencyType matches none of the seven constants, so callers must
			// handle a null result.
			SalesTaxLinesInfo salesTaxLinesInfo = null;
			switch(TaxReconcileWizard.SelectedTaxAgencyDetails.taxAgencyType)
			{
				case TAX_FORM:
					salesTaxLinesInfo = new GSTSalesTaxLinesInfo();
					break;
				case TAX_FORM_BC:
					salesTaxLinesInfo = new BCSalesTaxLinesInfo();
					break;
				case TAX_FORM_SK:
					salesTaxLinesInfo = new SKSalesTaxLinesInfo();
					break;
				case TAX_FORM_MB:
					salesTaxLinesInfo = new MBSalesTaxLinesInfo();
					break;
				case TAX_FORM_ON:
					salesTaxLinesInfo = new ONSalesTaxLinesInfo();
					break;
				case TAX_FORM_QC:
					salesTaxLinesInfo = new QCSalesTaxLinesInfo();
					break;
				case TAX_FORM_PE:
					salesTaxLinesInfo = new PESalesTaxLinesInfo();
					break;
			}
			return salesTaxLinesInfo;
		}

		/// <summary>
		/// Field initializers run before the constructor body, so these lists already exist when
		/// the virtual hooks add to them.
		/// </summary>
		private List<CalculatedFieldsType> m_CalculatedLineEntries = new List<CalculatedFieldsType>();

		private List<ReviewDisplayLineEntries> m_ReviewDisplayLinesEntries = new List<ReviewDisplayLineEntries>();
		/// <summary>
		/// The overrides run here, before any derived-class constructor body, so they must rely
		/// only on base state and static values.
		/// </summary>
		internal SalesTaxLinesInfo()
		{
			AddIdentifyTaxLinesInfo();
			AddReviewTaxLinesInfo();
		}
		protected virtual void AddIdentifyTaxLinesInfo()
		{

		}

		protected virtual void AddReviewTaxLinesInfo()
		{

		}
		/// <summary>
		/// Returns the form ID of the Ontario Form
		/// </summary>
		/// <returns>Returns the form ID of the Ontario Form</returns>
		internal static int GetOntarioFormId()
		{
            // This is the same value the factory switch maps to ONSalesTaxLinesInfo, letting
            // callers compare taxAgencyType against it.
            return TAX_FORM_ON;
		}
		/// <summary>
		/// Returns the tax lines pertaining to any country.
		/// For example in GST they are 101,103..etc while in QST they are 203, 204 and so on
		/// </summary>
		internal virtual string[] TaxLines
		{
			get { return m_TaxLines; }
			set { m_TaxLines = value; }
		}

		/// <summary>
		/// Replacing the list through this setter is allowed; each override calls Clear on whatever
		/// list is current before adding.
		/// </summary>
		internal virtual List<CalculatedFieldsType> CalculatedLineEntries
		{
			get { return m_CalculatedLineEntries; }
			set { m_CalculatedLineEntries = value; }
		}

		/// <summary>
		/// Numbers here are positions used by the review step; in every subclass they fit one-based
		/// positions in TaxLines.
		/// </summary>
		internal virtual int[] ReviewTaxLines
		{
			get { return m_ReviewTaxLines; }
			set { m_ReviewTaxLines = value; }
		}
		/// <summary>
		/// Each entry's numeric arguments index into ReviewTaxLines, not into TaxLines.
		/// </summary>
		internal virtual List<ReviewDisplayLineEntries> ReviewDisplayLinesEntries
		{
			get { return m_ReviewDisplayLinesEntries; }
			set { m_ReviewDisplayLinesEntries = value; }
		}
	}
	/// <summary>
	/// This class instantiates itself when the GST form is selected
	/// </summary>
	internal class GSTSalesTaxLinesInfo : SalesTaxLinesInfo
	{
		protected override void AddIdentifyTaxLinesInfo()
		{

			// Zero-based positions matter below: 0 "101", 3 "105", 6 "108", 7 "109", 10 "112", 11
			// "113A", 14 "113B", 15 "113C".
			TaxLines = new string[16] {"101", "103","104","105","106","107",
									"108","109","110","111","112","113A","205","405","113B","113C"};

			// Empty when reached from the constructor; Clear only matters if this runs again on
			// the same instance.
			CalculatedLineEntries.Clear();

			// In every entry in this file the flag list holds one item fewer than the index list,
			// here one flag for two indices.
			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
            lstIsSubtraction.Add(true);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(1);
			lstIndices.Add(2);

            CalculatedLineEntries.Add(new CalculatedFieldsType(3, lstIsSubtraction, lstIndices));
			// Fresh lists are created for each entry instead of clearing the old ones, so no two
			// entries share a list object.
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(4);
			lstIndices.Add(5);
            CalculatedLineEntries.Add(new CalculatedFieldsType(6, lstIsSubtraction, lstIndices));
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(3);
			lstIndices.Add(6);
            // Positions 3 and 6 are targets of the two earlier entries; every subclass adds an
            // entry only after the entries whose targets it uses as inputs.
            CalculatedLineEntries.Add(new CalculatedFieldsType(7, lstIsSubtraction, lstIndices));
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(8);
			lstIndices.Add(9);
            CalculatedLineEntries.Add(new CalculatedFieldsType(10, lstIsSubtraction, lstIndices));
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(7);
			lstIndices.Add(10);
            CalculatedLineEntries.Add(new CalculatedFieldsType(11, lstIsSubtraction, lstIndices));
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(12);
			lstIndices.Add(13);
            CalculatedLineEntries.Add(new CalculatedFieldsType(14, lstIsSubtraction, lstIndices));
			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(11);
			lstIndices.Add(14);
            // Last link of the chain: 113C (15) from 113A (11) and 113B (14), which are themselves
            // targets above.
            CalculatedLineEntries.Add(new CalculatedFieldsType(15, lstIsSubtraction, lstIndices));

		}

		protected override void AddReviewTaxLinesInfo()
		{
			// Read as one-based TaxLines positions these pick 101, 105, 113B, 108, 112 and 113C;
			// 16 exceeds the last zero-based index of the 16-item array.
			ReviewTaxLines = new int[6] { 1, 4, 15, 7, 11, 16 };
			// The third and fifth arguments are zero-based positions in ReviewTaxLines; the fifth
			// is -1 wherever the flag is false.
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.GST_TAXLINE1, "101", 0, false, -1));
			// Paired entry: ReviewTaxLines[1] is 4 (105) and ReviewTaxLines[2] is 15 (113B),
			// matching the "105/113B" text.
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.GST_TOTALGSTCOLLECTED, "105/113B", 1, true, 2));
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.GST_PURCHASES, "108/112", 3, true, 4));
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.GST_BALANCE, "113C", 5, false, -1));
		}
	}

	/// <summary>
	/// This class instantiates itself when the BC form is selected
	/// </summary>
	internal class BCSalesTaxLinesInfo : SalesTaxLinesInfo
	{
		protected override void AddIdentifyTaxLinesInfo()
		{
			// Zero-based positions: 0 A, 1 B, 2 C, 3 D, 4 F, 5 G, 6 H, 7 I, 8 J, 9 K.
			TaxLines = new string[10] {"A", "B","C","D","F","G",
									"H","I","J","K" };

			CalculatedLineEntries.Clear();

			// Entries below tie D to B and C, G to D and F, J to H and I, then K to G and J.
			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(1);
			lstIndices.Add(2);
            CalculatedLineEntries.Add(new CalculatedFieldsType(3, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(3);
			lstIndices.Add(4);
            CalculatedLineEntries.Add(new CalculatedFieldsType(5, lstIsSubtraction, lstIndices));

			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(6);
			lstIndices.Add(7);
            CalculatedLineEntries.Add(new CalculatedFieldsType(8, lstIsSubtraction, lstIndices));

			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(5);
			lstIndices.Add(8);
            CalculatedLineEntries.Add(new CalculatedFieldsType(9, lstIsSubtraction, lstIndices));

		}

		protected override void AddReviewTaxLinesInfo()
		{
			// One-based positions 1 and 10 are A and K, the two lines shown below.
			ReviewTaxLines = new int[] { 1, 10 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.BC_TOTALSALES, "A", 0, false, -1));
            ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.BC_TOTALAMOUNT_DUE, "K", 1, false, -1));
		}
	}
	/// <summary>
	/// This class instantiates itself when the MB form is selected
	/// </summary>
	internal class MBSalesTaxLinesInfo : SalesTaxLinesInfo
	{

        /// <summary>
        /// Read each time AddIdentifyTaxLinesInfo runs, so a changed value affects only instances
        /// created afterwards.
        /// </summary>
        public static string MB_SPECIAL_TAXLINE = "n/a";

		protected override void AddIdentifyTaxLinesInfo()
		{

			// The special line sits at position 4, between "4" and "5", and is used as an input by
			// the calculated entry below.
			TaxLines = new string[6] { "1", "2", "3", "4", MB_SPECIAL_TAXLINE, "5" };

			CalculatedLineEntries.Clear();

			// Four flags for five indices; the index order 0, 1, 3, 4, 2 is deliberately not
			// ascending, so flags and indices must stay aligned when edited.
			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
            lstIsSubtraction.Add(true);
            lstIsSubtraction.Add(true);
            lstIsSubtraction.Add(true);
            lstIsSubtraction.Add(false);

            List<int> lstIndices = new List<int>();
			lstIndices.Add(0);
			lstIndices.Add(1);
            lstIndices.Add(3);
            lstIndices.Add(4);
            lstIndices.Add(2);

            // Target position 5 is line "5"; inputs are "1", "2", "4", the special line and "3",
            // in that order.
            CalculatedLineEntries.Add(new CalculatedFieldsType(5, lstIsSubtraction, lstIndices));

		}


		protected override void AddReviewTaxLinesInfo()
		{
			// One-based position 6 is line "5", the last entry of the six-item TaxLines.
			ReviewTaxLines = new int[1] { 6 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.MB_TOTALAMOUNT_DUE, "5", 0, false, -1));
		}
	}
	/// <summary>
	/// This class instantiates itself when the ON form is selected
	/// </summary>
	internal class ONSalesTaxLinesInfo : SalesTaxLinesInfo
	{
		protected override void AddIdentifyTaxLinesInfo()
		{
			TaxLines = new string[7] { "1", "2", "3", "4", "5", "6","7" };

			CalculatedLineEntries.Clear();

			// Same four-flag, five-index shape as MB; target 6 is line "7" and inputs are "2",
			// "3", "4", "6", "5", while position 0 ("1") is not an input.
			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);
			lstIsSubtraction.Add(true);
			lstIsSubtraction.Add(true);
			lstIsSubtraction.Add(false);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(1);
			lstIndices.Add(2);
			lstIndices.Add(3);
			lstIndices.Add(5);
			lstIndices.Add(4);

            CalculatedLineEntries.Add(new CalculatedFieldsType(6, lstIsSubtraction, lstIndices));

		}

		protected override void AddReviewTaxLinesInfo()
		{
			// One-based 1 and 7 are lines "1" and "7", shown as total sales and total due below.
			ReviewTaxLines = new int[2] { 1, 7 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.ON_TOTALSALES, "1", 0, false, -1));
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.ON_TOTALDUE, "7", 1, false, -1));
		}
	}
	/// <summary>
	/// This class instantiates itself when the PE form is selected
	/// </summary>
	internal class PESalesTaxLinesInfo : SalesTaxLinesInfo
	{

		protected override void AddIdentifyTaxLinesInfo()
		{
			// Position 7 holds "12", so TaxLines positions no longer equal the printed line
			// numbers past "7".
			TaxLines = new string[8] { "1", "2", "3","4", "5", "6","7","12"};

			CalculatedLineEntries.Clear();

			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(1);
			lstIndices.Add(2);

            // Zero-based target 3 is line "4", from lines "2" and "3".
            CalculatedLineEntries.Add(new CalculatedFieldsType(3, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(3);
			lstIndices.Add(5);

            // Target 6 is line "7", from line "4" (the target above) and line "6".
            CalculatedLineEntries.Add(new CalculatedFieldsType(6, lstIsSubtraction, lstIndices));

		}

		protected override void AddReviewTaxLinesInfo()
		{
			// One-based 1, 7 and 8 are lines "1", "7" and "12"; the paired entry uses positions 1
			// and 2 of this array.
			ReviewTaxLines = new int[3] {  1, 7 , 8 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.PE_TOTALSALES, "1", 0, false, -1));
            ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.PE_TOTALTAXPAYABLE, "7/12", 1, true, 2));
		}
	}
	/// <summary>
	/// This class instantiates itself when the QC form is selected
	/// </summary>
	internal class QCSalesTaxLinesInfo : SalesTaxLinesInfo
	{

		protected override void AddIdentifyTaxLinesInfo()
		{

			// Zero-based: 0 "203" through 10 "213", one position per consecutive line number.
			TaxLines = new string[11] { "203", "204", "205", "206","207","208","209","210","211","212","213" };

			CalculatedLineEntries.Clear();

			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(0);
			lstIndices.Add(1);

            CalculatedLineEntries.Add(new CalculatedFieldsType(2, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(3);
			lstIndices.Add(4);

            CalculatedLineEntries.Add(new CalculatedFieldsType(5, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(2);
			lstIndices.Add(5);

            CalculatedLineEntries.Add(new CalculatedFieldsType(6, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(7);
			lstIndices.Add(8);

            CalculatedLineEntries.Add(new CalculatedFieldsType(9, lstIsSubtraction, lstIndices));

			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(false);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(6);
			lstIndices.Add(9);

            CalculatedLineEntries.Add(new CalculatedFieldsType(10, lstIsSubtraction, lstIndices));
		}

		protected override void AddReviewTaxLinesInfo()
		{
			ReviewTaxLines = new int[4] { 3, 6, 10, 11 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.QC_QSTCOLLECTED, "205", 0, false, -1));
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.QC_TOTALITRS, "208/212", 1, true, 2));
            // Uses position 3 because positions 1 and 2 are taken by the 208/212 pair.
            ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.QC_BALANCE, "213", 3, false, -1));
		}
	}
	/// <summary>
	/// This class instantiates itself when the SK form is selected
	/// </summary>
	internal class SKSalesTaxLinesInfo : SalesTaxLinesInfo
	{

		protected override void AddIdentifyTaxLinesInfo()
		{
			// Zero-based: 0 A, 1 B, 2 C, 3 D, 4 E, 5 F.
			TaxLines = new string[6] { "A", "B", "C","D", "E", "F" };

			CalculatedLineEntries.Clear();

			List<bool> lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			List<int> lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(1);
			lstIndices.Add(2);

            // Line D from lines B and C.
            CalculatedLineEntries.Add(new CalculatedFieldsType(3, lstIsSubtraction, lstIndices));


			lstIsSubtraction = new System.Collections.Generic.List<bool>();
			lstIsSubtraction.Add(true);

			lstIndices = new System.Collections.Generic.List<int>();
			lstIndices.Add(3);
			lstIndices.Add(4);

            // Line F from line D (the target above) and line E.
            CalculatedLineEntries.Add(new CalculatedFieldsType(5, lstIsSubtraction, lstIndices));
		}

		protected override void AddReviewTaxLinesInfo()
		{
			// One-based 1 and 6 are lines A and F, shown as total sales and tax payable.
			ReviewTaxLines = new int[2] { 1, 6 };
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.SK_TOTALSALES, "A", 0, false, -1));
			ReviewDisplayLinesEntries.Add(new ReviewDisplayLineEntries(SalesTaxInfoResource.SK_TAXPAYABLE, "F", 1, false, -1));
		}
	}
}
