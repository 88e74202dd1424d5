using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: review the filed returns against the books, per period (ReconcileReview).
    public class ReviewTests
    {
        [Fact]
        public void ReviewShowsEnteredAndBookAmountsAndPrintsThem()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();
                // Line1 is the Apr - Jun pane's second row, the row that Row(w, 1, 1) reads back.
                Wizard.Type(w.Find<TextBox>("Line1Period1Text"), "1100");     // 103, Apr - Jun 23; the books say 1200
                w.Next();

                Assert.Equal("ReconcileReview", w.StepType);
                Assert.Equal(new[] { "Jan - Mar 23", "Apr - Jun 23", "Jul - Sep 23" }, Captions(w));
                // Return 1100.00 against books 1200.00 gives a difference of books less return,
                // 100.00.
                Assert.Equal("1100.00 1200.00 100.00", Row(w, 1, 1));

                w.Click("m_PrintButton");
                string file = w.Host.GetDefaultInstallFolder() + "ReconcileReview.xml";
                // The printed file keeps one Row per tax line, and each Row keeps its periods as
                // Period elements.
                var periods = XDocument.Load(file).Descendants("Row").Where(r => (string)r.Element("Line") == "105/113B").Elements("Period");
                // Only the three periods on screen are printed, followed by an empty Period. Oct -
                // Dec is not among them.
                Assert.Equal(new[] { "Jan - Mar 23 1000.00 1000.00 0.00", "Apr - Jun 23 1100.00 1200.00 100.00", "Jul - Sep 23 900.00 900.00 0.00", "" },
                    periods.Select(p => string.Join(" ", p.Elements().Select(e => e.Value))));
                // The host only logs the print request, naming the file it would print.
                Assert.True(w.Logged("would print the file " + file));

                // The second page starts with Oct - Dec and leaves its other two panes blank.
                Page(w, "m_NextButton");
                Assert.Equal(new[] { "Oct - Dec 23", "", "" }, Captions(w));
                Assert.Equal("1400.00 1500.00 100.00", Row(w, 0, 1));
            }
        }

        // Book amounts go to the period of the same caption; the net amount of sales to total sales (101, A); for GST sales
        // tax to 105/113B, purchase tax to 108/112 and their difference to 113C, for BC sales less purchases to K; each
        // difference is books less the return.
        [Theory]
        [InlineData(1, "1100.00", "450.00", "20000.00 20000.00 0.00|1000.00 1100.00 100.00|400.00 450.00 50.00|600.00 650.00 50.00")]
        [InlineData(1, null, null, "20000.00 0.00 -20000.00|1000.00 0.00 -1000.00|400.00 0.00 -400.00|600.00 0.00 -600.00")]
        [InlineData(2, "1400.00", "100.00", "20000.00 20000.00 0.00|1400.00 1300.00 -100.00")]
        public void BookAmountsAreMatchedToPeriodsAndDifferenced(int slot, string salesTax, string purchTax, string rows)
        {
            using (var w = new Wizard(c =>
            {
                // Slot 1 selects agency 11 and slot 2 agency 12. Only the book row starting on
                // that agency's first quarter is changed.
                XElement q1 = c.Root.Elements("BookTax").First(b => (string)b.Attribute("agency") == (10 + slot).ToString() && (string)b.Attribute("start") == "2023-01-01");
                if (salesTax == null)
                {
                    // With no book row, Jan - Mar has book amounts of 0.00, so each difference is
                    // the return negated.
                    q1.Remove();
                }
                else
                {
                    q1.SetAttributeValue("salesTax", salesTax);
                    q1.SetAttributeValue("purchTax", purchTax);
                }
            }))
            {
                w.Choose(slot, "m_ReconcileOptionRadBtn1");
                w.Next();
                w.Next();

                // Compares as many rows of the first pane as the expected string lists.
                Assert.Equal(rows, string.Join("|", Enumerable.Range(0, rows.Split('|').Length).Select(r => Row(w, 0, r))));
            }
        }

        // Three periods a page: the last page's empty panes keep nothing of the page before; paging stops at both ends.
        [Fact]
        public void PeriodsPageThreeAtATime()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();
                w.Next();

                Page(w, "m_NextButton");
                // There is no third page, so this press must leave Oct - Dec on screen.
                Page(w, "m_NextButton");
                Assert.Equal(new[] { "Oct - Dec 23", "", "" }, Captions(w));
                // Row 0 of the blank second pane reads as three empty texts joined by spaces.
                Assert.Equal("  ", Row(w, 1, 0));

                Page(w, "m_PrevButton");
                // The second press back has no page to go to and stays on the first page.
                Page(w, "m_PrevButton");
                Assert.Equal(new[] { "Jan - Mar 23", "Apr - Jun 23", "Jul - Sep 23" }, Captions(w));
                // The first page shows its own amounts again, with nothing left over from the last
                // page.
                Assert.Equal("24000.00 24000.00 0.00", Row(w, 1, 0));
            }
        }

        /// <summary>
        /// Panes count from 0 here, but their control names count from 1.
        /// </summary>
        static TableLayoutPanel Pane(Wizard w, int pane) => w.Find<TableLayoutPanel>("dateRange" + (pane + 1) + "_TableLayoutPanel");

        static string[] Captions(Wizard w) => Enumerable.Range(0, 3).Select(p => Pane(w, p).GetControlFromPosition(0, 0).Text).ToArray();

        // Return, books and difference of a row (from 0) in a pane.
        static string Row(Wizard w, int pane, int row) =>
            string.Join(" ", Enumerable.Range(0, 3).Select(c => Pane(w, pane).GetControlFromPosition(c, 2 + row).Text));

        static void Page(Wizard w, string button)
        {
            // The search is limited to the review control, so the wizard's own m_NextButton is not
            // found in its place.
            w.Find<Button>(button, w.Find<Control>("m_ReconcileReviewControl")).PerformClick();
            // Lets pending window messages run, so the panes are refreshed before they are read.
            Application.DoEvents();
        }
    }
}
