/*
 * Tests for the ReconcileIdentify pane. Each test builds a Wizard, sometimes editing the company
 * XDocument through the constructor callback, and then uses Open to pick option 1 for an agency
 * slot. It then types into or pages the grid of return lines against periods. The helpers find
 * amount boxes by their "Line{n}Period{c}Text" names, read period captions from row 0 of
 * enterNumbersTableLayoutPanel, and page with the pane's own buttons. Results are checked against
 * the grid text and against the records the host stores after Next.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: identify the filed returns, the paper return's line amounts per period (ReconcileIdentify).
    public class IdentifyTests
    {
        /// <summary>
        /// Amounts on two pages are stored on Next, are shown again after Back, and are reloaded
        /// after the host saves and the wizard relaunches.
        /// </summary>
        [Fact]
        public void AmountsTypedOnTwoPagesAreStoredAndShowAgain()
        {
            using (var w = new Wizard(SixPeriods))
            {
                Open(w, 1);
                Wizard.Type(Box(w, 1, 0), "1100");      // 103, Jul - Sep 22
                Page(w, "m_NextButton");
                Wizard.Type(Box(w, 1, 1), "1500");      // 103, Oct - Dec 23
                w.Next();

                string julySep22 = w.Host.ReadTaxAgencyRecords(11, 7, 1, 2022, 9, 30, 2022);
                Assert.Contains("<TaxLineId>2</TaxLineId><Amount>1100.00</Amount>", julySep22);
                Assert.Contains("<TaxLineId>4</TaxLineId><Amount>1100.00</Amount>", julySep22);     // 105, calculated
                Assert.Contains("<TaxLineId>2</TaxLineId><Amount>1500.00</Amount>", w.Host.ReadTaxAgencyRecords(11, 10, 1, 2023, 12, 31, 2023));

                w.Back();
                Assert.Equal("1500.00", Box(w, 1, 1).Text);

                // After relaunch, one Next reaches the pane again, and the 1100.00 is back in the
                // first column of the first page.
                w.Host.SaveAndClose();
                w.Relaunch();
                w.Next();
                Assert.Equal("1100.00", Box(w, 1, 0).Text);
                Page(w, "m_NextButton");
                Assert.Equal("1500.00", Box(w, 1, 1).Text);
            }
        }

        // The pane lists the lines of the agency's return form (descriptions from the host, Manitoba's "n/a" line from
        // the wizard) against the agency's periods.
        [Theory]
        [InlineData(1, null, "101 103 104 105 106 107 108 109 110 111 112 113A 205 405 113B 113C", 0, "Sales and other revenue")]
        [InlineData(2, null, "A B C D F G H I J K", 9, "Net PST due (G - J)")]
        [InlineData(2, "4", "1 2 3 4 n/a 5", 4, "Outstanding balance from previous period")]
        public void PaneListsTheFormLinesAgainstThePeriods(int slot, string type, string lines, int row, string description)
        {
            // The type attribute is set only when a case gives one; type "4" switches agency 12 to
            // the Manitoba form, which has an "n/a" line.
            using (var w = new Wizard(c => { if (type != null) Agency(c, "12").SetAttributeValue("type", type); }))
            {
                Open(w, slot);
                TableLayoutPanel table = w.Find<TableLayoutPanel>("enterNumbersTableLayoutPanel");

                // Column 1 of rows 1 to 16 holds the line labels; rows with no control are
                // dropped, so the shorter forms yield fewer labels.
                Assert.Equal(lines, string.Join(" ", Enumerable.Range(1, 16).Select(r => table.GetControlFromPosition(1, r)?.Text).Where(t => t != null)));
                // Row 0 is the caption header, so line index row sits on table row row + 1.
                Assert.Equal(description, table.GetControlFromPosition(0, row + 1).Text);
                Assert.Equal(new[] { "Jan - Mar 23", "Apr - Jun 23", "Jul - Sep 23", "Oct - Dec 23" }, Captions(w));
            }
        }

        // Keys typed into an amount box tabbed into (a value in it is selected); then the box is left.
        [Theory]
        [InlineData("", "12a3", "123.00")]
        [InlineData("", "1.2.3", "1.23")]
        [InlineData("", "--5", "-5.00")]
        [InlineData("", "5-", "5.00")]
        [InlineData("0.00", "-25", "-25.00")]
        [InlineData("0.00", ".5", "0.50")]
        [InlineData("-25.00", "-30", "-30.00")]
        public void AmountBoxTakesOnlyAnAmount(string before, string keys, string after)
        {
            using (var w = new Wizard(SixPeriods))
            {
                Open(w, 1);
                TextBox box = Box(w, 2, 0);
                box.Text = before;
                Wizard.Type(box, keys);

                Assert.Equal(after, box.Text);
            }
        }

        [Fact]
        public void PeriodsPageFourAtATime()
        {
            // Six periods at four per page make two pages: Jul 22 to Jun 23, then Jul to Dec 23.
            using (var w = new Wizard(SixPeriods))
            {
                Open(w, 1);
                Assert.Equal("Date range: Jul 22 - Dec 23", w.Find<Label>("m_DateRangeLabel", w.Find<Control>("m_ReconcileIdentifyControl")).Text);

                // The second page has two periods; its blank columns have disabled boxes. The
                // 18000.00 is the filed 101 amount for Jul - Sep 23.
                Page(w, "m_NextButton");
                Assert.Equal(new[] { "Jul - Sep 23", "Oct - Dec 23", "", "" }, Captions(w));
                Assert.Equal("18000.00", Box(w, 0, 0).Text);
                Assert.True(Box(w, 0, 1).Enabled);
                Assert.False(Box(w, 0, 2).Enabled);

                // Next on the last page leaves the page unchanged, and a second Prev on the first
                // page does nothing.
                Page(w, "m_NextButton");
                Assert.Equal("Jul - Sep 23", Captions(w)[0]);

                Page(w, "m_PrevButton");
                Page(w, "m_PrevButton");
                Assert.Equal(new[] { "Jul - Sep 22", "Oct - Dec 22", "Jan - Mar 23", "Apr - Jun 23" }, Captions(w));
                // The two added 2022 periods have no filed amounts, so their boxes stay blank.
                Assert.Equal(new[] { "", "", "20000.00", "24000.00" }, Enumerable.Range(0, 4).Select(c => Box(w, 0, c).Text));
            }
        }

        // Amounts loaded on one page don't make the empty boxes of the same column on another page stored as 0.00.
        [Fact]
        public void EmptyBoxesOfAnotherPageAreNotStored()
        {
            using (var w = new Wizard(c =>
            {
                SixPeriods(c);
                XElement q3 = c.Root.Element("FiledReturns").Elements().First(r => (string)r.Attribute("agency") == "11" && (string)r.Attribute("start") == "2023-07-01");
                // A "-" in place of 104's 0.00 marks that quarter as having no stored 104 amount.
                q3.Value = q3.Value.Replace("18000.00 900.00 0.00 ", "18000.00 900.00 - ");     // no 104 stored for Jul - Sep 23
            }))
            {
                Open(w, 1);
                Wizard.Type(Box(w, 2, 0), "5");     // 104, Jul - Sep 22
                Page(w, "m_NextButton");
                // Going back loads the typed 5.00; returning forward must still leave column 0's
                // 104 box on the second page empty.
                Page(w, "m_PrevButton");            // the 5.00 is loaded
                Page(w, "m_NextButton");
                Assert.Equal("", Box(w, 2, 0).Text);
                w.Next();

                Assert.DoesNotContain("<TaxLineId>3</TaxLineId>", w.Host.ReadTaxAgencyRecords(11, 7, 1, 2023, 9, 30, 2023));
            }
        }

        // An agency of no return form (type 0) has no lines to enter: the pane shows its periods alone, Review has
        // nothing to compare, page or print, and Adjust nothing to choose.
        [Fact]
        public void AgencyWithoutAReturnFormShowsThePeriodsAlone()
        {
            using (var w = new Wizard(c => Agency(c, "12").SetAttributeValue("type", "0")))
            {
                Open(w, 2);

                Assert.Empty(w.Find<TableLayoutPanel>("enterNumbersTableLayoutPanel").Controls.OfType<TextBox>());
                Assert.Equal(new[] { "Jan - Mar 23", "Apr - Jun 23", "Jul - Sep 23", "Oct - Dec 23" }, Captions(w));
                w.Next();
                Assert.Equal("ReconcileReview", w.StepType);
                // This is the Review pane's own paging Next, not the wizard's; with no lines it
                // only has to run without effect.
                w.Find<Button>("m_NextButton", w.Find<Control>("m_ReconcileReviewControl")).PerformClick();
                w.Click("m_PrintButton");
                w.Next();
                Assert.Equal("ReconcileAdjust", w.StepType);
                Assert.False(w.Find<ComboBox>("m_Adjustment1List").Visible || w.Find<ComboBox>("m_Adjustment2List").Visible);
                Assert.False(w.NavButton("m_NextButton").Enabled);
            }
        }

        // GST: 105 = 103 + 104, 108 = 106 + 107, 109 = 105 - 108, 113A = 109 - 112, 113C = 113A + 113B;
        // Manitoba: 5 = 1 + 2 + 4 + n/a - 3. Line indexes from 0.
        [Theory]
        [InlineData(1, null, "1:1000 2:50 4:400", "3:1050.00 6:400.00 7:650.00 15:650.00")]
        [InlineData(2, "4", "0:100 1:10 2:5 3:1 4:2", "5:108.00")]
        public void CalculatedLinesFollowTheTypedLines(int slot, string type, string typed, string calculated)
        {
            using (var w = new Wizard(c => { if (type != null) Agency(c, "12").SetAttributeValue("type", type); }))
            {
                Open(w, slot);
                // Each "index:amount" pair is typed into the first period column. GST case: 105 =
                // 1000 + 50 = 1050, 108 = 400 from 106, 109 = 1050 - 400 = 650, and 113C = 650.
                // Manitoba case: 100 + 10 + 1 + 2 - 5 = 108.
                foreach (string[] t in typed.Split(' ').Select(t => t.Split(':')))
                {
                    Wizard.Type(Box(w, int.Parse(t[0]), 0), t[1]);
                }
                TableLayoutPanel table = w.Find<TableLayoutPanel>("enterNumbersTableLayoutPanel");

                // Calculated values are read from column 2, the first period, at row index + 1.
                Assert.Equal(calculated, string.Join(" ", calculated.Split(' ').Select(c => c.Split(':')[0])
                    .Select(line => line + ":" + table.GetControlFromPosition(2, int.Parse(line) + 1).Text)));
            }
        }

        // Two earlier quarters for the Receiver General, without filed amounts: six periods, two pages.
        static void SixPeriods(XDocument c)
        {
            // AddFirst puts the 2022 quarters ahead of agency 11's existing periods, so they fill
            // the first page.
            c.Root.Elements("Periods").First(p => (string)p.Attribute("agency") == "11").AddFirst(
                new XElement("Period", new XAttribute("start", "2022-07-01"), new XAttribute("end", "2022-09-30")),
                new XElement("Period", new XAttribute("start", "2022-10-01"), new XAttribute("end", "2022-12-31")));
        }

        static XElement Agency(XDocument c, string id) =>
            c.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == id);

        /// <summary>
        /// Option 1 for the slot leads straight to ReconcileIdentify; the assert stops a test early
        /// if it doesn't.
        /// </summary>
        static void Open(Wizard w, int slot)
        {
            w.Choose(slot, "m_ReconcileOptionRadBtn1");
            w.Next();
            Assert.Equal("ReconcileIdentify", w.StepType);
        }

        // The amount box of a line (index from 0) in a column of the page.
        static TextBox Box(Wizard w, int line, int column) => w.Find<TextBox>("Line" + line + "Period" + column + "Text");

        /// <summary>
        /// Columns 2 to 5 of header row 0 are the four period captions of the page.
        /// </summary>
        static string[] Captions(Wizard w)
        {
            TableLayoutPanel table = w.Find<TableLayoutPanel>("enterNumbersTableLayoutPanel");
            return Enumerable.Range(2, 4).Select(c => table.GetControlFromPosition(c, 0).Text).ToArray();
        }

        static void Page(Wizard w, string button)
        {
            // The button is looked up inside the Identify control, so its paging button is pressed
            // rather than the wizard's Next. DoEvents lets queued UI work finish before the
            // asserts.
            w.Find<Button>(button, w.Find<Control>("m_ReconcileIdentifyControl")).PerformClick();
            Application.DoEvents();
        }
    }
}
