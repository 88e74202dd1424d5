using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: adjust the differences between the filed returns and the books, and the additional balance
    // pane when they don't explain what the agency is owed.
    public class AdjustTests
    {
        // Selection (enter previous returns) -> Identify -> Review -> Adjust.
        static void ToAdjust(Wizard w, int slot)
        {
            // Selection with its first option (enter previous returns); each Next must land on the
            // next step, which the assert below checks.
            w.Choose(slot, "m_ReconcileOptionRadBtn1");
            w.Next();
            w.Next();
            w.Next();
            Assert.Equal("ReconcileAdjust", w.StepType);
        }

        /// <summary>
        /// The four total labels in pane order. A form with fewer lines shows empty text in the
        /// rest, as in Manitoba's "-50.00||".
        /// </summary>
        static string[] Totals(Wizard w) =>
            Enumerable.Range(1, 4).Select(i => w.Find<Label>("m_TotalAdjustments" + i + "Label").Text).ToArray();

        [Fact]
        public void DifferencesThatDontExplainTheBalanceBringInTheAdditionalBalancePane()
        {
            using (var w = new Wizard())
            {
                ToAdjust(w, 1);

                // 101, 105/113B, 108/112, 113C: Q4 sales (30000.00 in the books) were filed as 28000.00 and GST collected 100.00
                // short; nothing to choose for 108/112.
                Assert.Equal(new[] { "2000.00", "100.00", "0.00", "100.00" }, Totals(w));
                // 108/112 differs by 0.00, so its list stays hidden and only the first choice is
                // needed.
                Assert.False(w.Find<ComboBox>("m_Adjustment2List").Visible);
                // Next stays off until the first list has a choice.
                Assert.False(w.NavButton("m_NextButton").Enabled);
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 0;
                w.Next();

                // 100.00 doesn't explain the 125.00 owed: 25.00 is left to place.
                Assert.Equal("ReconcileAdjustAdditionalBalance", w.StepType);
                // The additional balance pane sits between Adjust and Confirm only while a
                // remainder is left.
                Assert.Equal(new[] { "ReconcileTaxAgencySelection", "ReconcileIdentify", "ReconcileReview", "ReconcileAdjust", "ReconcileAdjustAdditionalBalance", "ReconcileConfirm" }, w.Steps());
                Assert.Contains("25.00", w.Find<RadioButton>("m_choiceRadio1").Text);
                // Adjust's choices are saved in state (3, agency). The hidden second list is kept
                // as -1.
                Assert.Contains("<Combobox1Selection>0</Combobox1Selection><Combobox2Selection>-1</Combobox2Selection>", w.State(3, 11));

                w.Check("m_choiceRadio1");
                // choiceRadio4 is saved as OptionSelected 2 (choiceRadio3 as 1, choiceRadio6 as
                // 4), and the account list's index as AccountSelected.
                w.Check("choiceRadio4");
                w.Find<ComboBox>("m_ExpenseAccountList").SelectedIndex = 2;
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                Assert.Contains("<ReconcileAdjustAdditionalBalance><OptionSelected>2</OptionSelected><AccountSelected>2</AccountSelected></ReconcileAdjustAdditionalBalance>", w.State(4, 11));
            }
        }

        // The BC agency (12), as another form type when given: its four filed returns, X = the net PST filed (and paid) for
        // the quarter, Z = X + 10.00. Its books also hold 10.00 of tax on purchases in Q2, which its amount (-50.00) includes.
        static void Agency12(XDocument company, string type, string lines)
        {
            // This is set even when no type is given, so every case carries the 10.00 of tax on
            // purchases.
            company.Root.Elements("BookTax").First(b => (string)b.Attribute("agency") == "12" && (string)b.Attribute("start") == "2023-04-01").SetAttributeValue("purchTax", "10.00");
            if (type == null)
            {
                return;
            }
            company.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == "12").SetAttributeValue("type", type);
            decimal[] filed = { 1400m, 1720m, 1260m, 2100m };
            // Filed returns are matched to the filed amounts by document order, one per quarter.
            XElement[] returns = company.Root.Element("FiledReturns").Elements().Where(r => (string)r.Attribute("agency") == "12").ToArray();
            for (int i = 0; i < 4; i++)
            {
                // Example: Q1 turns "Z 0 Z 10 0 10 X 0 0 0 X" into "1410 0 1410 10 0 10 1400 0 0 0
                // 1400".
                returns[i].Value = lines.Replace("X", filed[i].ToString()).Replace("Z", (filed[i] + 10m).ToString());
            }
        }

        // Each form shape totals its own review lines (tax collected, tax on purchases, balance as it has them); the
        // differences explain the -50.00, so Next goes to Confirm.
        [Theory]
        [InlineData(null, null, "0.00|-50.00|", false)]                                                // BC: A, K
        [InlineData("4", "X 0 0 0 0 X", "-50.00||", false)]                                             // MB: 5
        [InlineData("6", "Z 0 Z 10 0 10 X 0 0 0 X", "-80.00|-30.00|-50.00", true)]                      // QC: 205, 208/212, 213
        public void TotalsFollowTheReturnForm(string type, string lines, string totals, bool secondList)
        {
            using (var w = new Wizard(c => Agency12(c, type, lines)))
            {
                // Slot 2 is the BC agency (12); slot 1 is the Receiver General (11).
                ToAdjust(w, 2);

                Assert.Equal(totals.Split('|'), Totals(w).Take(3).ToArray());
                Assert.Equal(secondList, w.Find<ComboBox>("m_Adjustment2List").Visible);
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 1;
                if (secondList)
                {
                    w.Find<ComboBox>("m_Adjustment2List").SelectedIndex = 1;
                }
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                Assert.DoesNotContain("ReconcileAdjustAdditionalBalance", w.Steps());
            }
        }

        // Back on Identify, returns that explain the whole balance take the additional balance pane out again.
        [Fact]
        public void AmountsThatExplainTheBalanceRemoveTheAdditionalBalancePane()
        {
            using (var w = new Wizard())
            {
                ToAdjust(w, 1);
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 0;
                w.Next();
                Assert.Equal("ReconcileAdjustAdditionalBalance", w.StepType);

                // Back three times: from the additional balance pane to Adjust, Review, then
                // Identify.
                w.Back();
                w.Back();
                w.Back();
                // Q4 line 103: 1375.00 filed, so the GST collected differs by the whole 125.00.
                Wizard.Type(w.Find<TextBox>("Line1Period3Text"), "1375");
                // Review, then Adjust.
                w.Next();
                w.Next();
                Assert.Equal("125.00", Totals(w)[3]);
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                Assert.DoesNotContain("ReconcileAdjustAdditionalBalance", w.Steps());
            }
        }

        // Tax collected and tax on purchases both differ: Next waits for both choices; the warning about adjusting the
        // next return sits beside the first list and follows it alone.
        [Fact]
        public void NextWaitsForBothChoices()
        {
            // The 16 values are the GST form's lines in pane order, 101 first and 113C last. 108
            // is 500 here, so tax on purchases differs as well as tax collected.
            using (var w = new Wizard(c =>
                c.Root.Element("FiledReturns").Elements().First(r => (string)r.Attribute("agency") == "11" && (string)r.Attribute("start") == "2023-10-01")
                    .Value = "28000 1400 0 1400 500 0 500 900 0 0 0 900 0 0 0 900"))
            {
                ToAdjust(w, 1);
                ComboBox first = w.Find<ComboBox>("m_Adjustment1List"), second = w.Find<ComboBox>("m_Adjustment2List");
                Assert.Equal(new[] { "2000.00", "100.00", "100.00", "0.00" }, Totals(w));

                // The first choice alone shows the warning but leaves Next off.
                first.SelectedIndex = 1;
                Assert.True(w.Find<RichTextBox>("m_WarningMsg").Visible);
                Assert.False(w.NavButton("m_NextButton").Enabled);
                second.SelectedIndex = 0;
                Assert.True(w.Find<RichTextBox>("m_WarningMsg").Visible);
                Assert.True(w.NavButton("m_NextButton").Enabled);
                w.Next();

                Assert.Contains("<Combobox1Selection>1</Combobox1Selection><Combobox2Selection>0</Combobox2Selection>", w.State(3, 11));
            }
        }

        // The choice on the additional balance pane is saved in (4, agency) and comes back when the wizard is reopened.
        [Theory]
        [InlineData("m_choiceRadio1", "choiceRadio3", "m_IncomeAccountList", "<OptionSelected>1</OptionSelected><AccountSelected>1</AccountSelected>")]
        [InlineData("m_choiceRadio2", "choiceRadio6", null, "<OptionSelected>4</OptionSelected>")]
        public void TheAdditionalBalanceChoiceIsKeptWhenReopened(string choice, string option, string accounts, string saved)
        {
            using (var w = new Wizard())
            {
                ToAdjust(w, 1);
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 0;
                w.Next();
                w.Check(choice);
                w.Check(option);
                if (accounts != null)
                {
                    w.Find<ComboBox>(accounts).SelectedIndex = 1;
                }
                w.Click("m_SaveCloseButton");
                Assert.Contains(saved, w.State(4, 11));

                w.Relaunch();
                // Nothing is chosen again: the saved selection and Adjust choice bring four Nexts
                // to the pane.
                w.Next();
                w.Next();
                w.Next();
                w.Next();

                Assert.Equal("ReconcileAdjustAdditionalBalance", w.StepType);
                Assert.True(w.Find<RadioButton>(option).Checked);
                if (accounts != null)
                {
                    Assert.Equal(1, w.Find<ComboBox>(accounts).SelectedIndex);
                }
                // The restored choice is complete, so Next is on without touching the pane.
                Assert.True(w.NavButton("m_NextButton").Enabled);
            }
        }
    }
}
