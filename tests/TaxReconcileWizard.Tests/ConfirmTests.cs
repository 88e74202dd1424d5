using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: confirm the reconciliation: the rows for the chosen option and adjustments, Print, and on Next the journal
    // entries handed to the host, which posts them into the company file.
    public class ConfirmTests
    {
        // The journal entries the host posted into the company file, as "date amount Dr account (name) [tax item line] / Cr ...".
        static string[] Posted(Wizard w) =>
            XDocument.Load(w.Host.CompanyPath).Root.Elements("PostedJournalEntries").Elements("JournalEntry").Select(j => Entry(
                (string)j.Attribute("date"), (string)j.Attribute("amount"), Side(j.Element("Debit")), Side(j.Element("Credit")))).ToArray();

        /// <summary>
        /// Attributes in the order Entry reads them: account, name, memo, tax item, return line.
        /// </summary>
        static string[] Side(XElement s) =>
            new[] { "account", "name", "memo", "taxItem", "returnLine" }.Select(a => (string)s.Attribute(a)).ToArray();

        // The entries the wizard handed to the host in state (5,-3) (the host clears it once posted), in the same form.
        static string[] HandedOver(Wizard w)
        {
            // The last hand-over in the log is the one made by the final Next.
            string line = w.Host.LogLines.Last(l => l.Contains("SetState(5, -3, "));
            string xml = line.Substring(line.IndexOf("<?xml"));
            // The log line ends one character after the XML, and that character is cut before
            // parsing.
            return XDocument.Parse(xml.Substring(0, xml.Length - 1)).Root.Elements("GJEEntry").Select(g => Entry(
                (string)g.Element("Date"), (string)g.Element("ReconcileAmount"),
                new[] { "DebitAccount", "PDebitName", "DebitMemo", "PDebitTaxItem", "PDebitReturnLineId" }.Select(n => (string)g.Element(n)).ToArray(),
                new[] { "CreditAccount", "PCreditName", "CreditMemo", "PCreditTaxItem", "PCreditReturnLineId" }.Select(n => (string)g.Element(n)).ToArray()))
                .ToArray();
        }

        // account, name, memo, tax item, return line of each side.
        static string Entry(string date, string amount, string[] debit, string[] credit)
        {
            Func<string[], string> side = s => s[0] + " (" + s[1] + ")" + (s[3] == "" ? "" : " [" + s[3] + " " + s[4] + "]") + (s[2] == "" ? "" : " \"" + s[2] + "\"");
            return date + " " + amount + " Dr " + side(debit) + " / Cr " + side(credit);
        }

        static XElement Agency(XDocument company, string id) =>
            company.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == id);

        static void ToConfirmAfterAdjust(Wizard w, int slot, int choice)
        {
            w.Choose(slot, "m_ReconcileOptionRadBtn1");
            w.Next();
            w.Next();
            w.Next();
            // A negative choice leaves the list as it is, for cases whose Adjust pane needs none.
            if (choice >= 0)
            {
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = choice;
            }
            // From Adjust this goes to Confirm or, when a remainder is left, to the additional
            // balance pane.
            w.Next();
        }

        [Fact]
        public void FinishingPostsTheEntriesThePaneShows()
        {
            using (var w = new Wizard())
            {
                // Pay the 100.00 with a letter; the other 25.00 goes to Miscellaneous Expense.
                ToConfirmAfterAdjust(w, 1, 0);
                w.Check("m_choiceRadio1");
                w.Check("choiceRadio4");
                w.Find<ComboBox>("m_ExpenseAccountList").SelectedIndex = 2;
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                // The amounts stand under the "Amount" header.
                TableLayoutPanel table = w.Find<TableLayoutPanel>("outerTableLayoutPanel");
                // Both sit in the same column of the outer table.
                Assert.Equal(table.GetColumn(w.Find<Label>("m_tableHeaderLabel3")), table.GetColumn(w.Find<TableLayoutPanel>("amountTableLayoutPanel")));
                Assert.Equal("100.00", w.Find<Label>("m_AmountlabelRow1").Text);
                Assert.Equal("25.00", w.Find<Label>("m_AmountlabelRow2").Text);
                Assert.Contains("Miscellaneous Expense", w.Find<Label>("m_Actionlabel2Row2").Text);
                // ToShortDateString follows the current culture, so the expected text is built the
                // same way.
                Assert.Equal("As of " + new DateTime(2023, 12, 31).ToShortDateString(), w.Find<Label>("m_TimeframeLabelRow1").Text);

                w.Click("m_PrintButton");
                // Print writes the rows to ReconcileConfirm.xml in the install folder: each row's
                // amount, then the 125.00 total.
                XDocument printed = XDocument.Load(w.Host.GetDefaultInstallFolder() + "ReconcileConfirm.xml");
                Assert.Equal(new[] { "100.00", "25.00", "125.00" }, printed.Root.Elements("Row").Elements("Amount").Select(a => a.Value));
                // The printing itself is only logged.
                Assert.True(w.Logged("would print the file"));

                w.Next();

                Assert.Equal(new[]
                {
                    "2023-12-31 100.00 Dr GST/HST Payable (Receiver General) / Cr Accounts Payable (Receiver General)",
                    "2023-12-31 25.00 Dr GST/HST Payable (Receiver General) / Cr Miscellaneous Expense ()",
                }, Posted(w));
                // The letter summary handed over: the whole 125.00, no sales tax filed, a letter
                // sent.
                Assert.True(w.Logged("<AgencyID>11</AgencyID><Agency>Receiver General</Agency><Amount>125.00</Amount><Date>2023-12-31</Date><FileSalesTax>0</FileSalesTax><SendLetter>1</SendLetter>"));
                // Finishing closes the wizard.
                Assert.Null(w.Host.WizardForm);
            }
        }

        // Straight from the selection pane: one row for the agency's whole amount (125.00 owed to 11, -40.00 from 12), handed
        // over with the account, amount and date the row shows; a negative amount swaps debit and credit (the letter of
        // option 6 keeps its sides and the minus, which the host resolves).
        [Theory]
        [InlineData(1, "m_ReconcileOptionRadBtn2", "m_Inner2RadBtn1", "m_IncomeAccountList", "Increase Sales",
            "2023-12-31 125.00 Dr GST/HST Payable (Receiver General) / Cr Sales ()")]
        [InlineData(2, "m_ReconcileOptionRadBtn2", "m_Inner2RadBtn2", "m_ExpenseAccountList", "Increase Office Supplies",
            "2023-12-31 40.00 Dr Office Supplies () / Cr PST Payable (Minister of Finance (BC))")]
        [InlineData(1, "m_ReconcileOptionRadBtn3", "m_Inner1RadBtn1", null, "line 107",
            "2024-01-01 125.00 Dr GST/HST Payable (Receiver General) / Cr GST/HST Payable (Receiver General) [GST (ITC) Adjustments 153]")]
        [InlineData(2, "m_ReconcileOptionRadBtn3", "m_Inner1RadBtn2", null, "line H",
            "2024-01-01 40.00 Dr PST Payable (Minister of Finance (BC)) [PST (BC) Adj. for Returns 253] / Cr PST Payable (Minister of Finance (BC))")]
        [InlineData(1, "m_ReconcileOptionRadBtn4", null, null, "letter",
            "2023-12-31 125.00 Dr GST/HST Payable (Receiver General) / Cr Accounts Payable (Receiver General)")]
        [InlineData(2, "m_ReconcileOptionRadBtn4", null, null, "refund of 40.00",
            "2023-12-31 -40.00 Dr PST Payable (Minister of Finance (BC)) / Cr Accounts Receivable (Minister of Finance (BC) - Receivable)")]
        public void EachOtherOptionHandsOverItsRow(int slot, string option, string inner, string accounts, string action, string entry)
        {
            using (var w = new Wizard())
            {
                w.Choose(slot, option);
                if (inner != null)
                {
                    w.Check(inner);
                }
                if (accounts != null)
                {
                    w.Find<ComboBox>(accounts).SelectedIndex = 0;
                }
                w.Next();
                Assert.Contains(action, w.Find<RichTextBox>("m_ActionTextBox2Row1").Text);
                // The row may show a minus, so the handed-over amount is compared without it.
                string amount = w.Find<Label>("m_AmountlabelRow1").Text.TrimStart('-');
                string shownDate = w.Find<Label>("m_TimeframeLabelRow1").Text;
                w.Next();

                Assert.Equal(new[] { entry }, HandedOver(w));
                // Substring(11) skips the 10-character date and its space. Example: "2023-12-31
                // -40.00 Dr ..." becomes "40.00 Dr ...".
                Assert.StartsWith(amount, entry.Substring(11).TrimStart('-'));
                // Option 3 rows fall on 2024-01-01; the others fall on 2023-12-31.
                Assert.Equal("As of " + DateTime.Parse(entry.Substring(0, 10)).ToShortDateString(), shownDate);
            }
        }

        // After Adjust: adjust on the next return (-40.00, swapped with the tax item on the debit side); move to an income
        // account picked on this pane (swapped: the account takes the debit side); and the balance row alone when the
        // returns match the books but the agency's amount doesn't.
        [Theory]
        [InlineData(2, null, 1, -1,
            "2024-01-01 40.00 Dr PST Payable (Minister of Finance (BC)) [PST (BC) Adj. for Returns 253] / Cr PST Payable (Minister of Finance (BC))")]
        [InlineData(2, null, 2, 1,
            "2023-12-31 40.00 Dr Consulting Income () / Cr PST Payable (Minister of Finance (BC))")]
        [InlineData(1, "28000 1500 0 1500 600 0 600 900 0 0 0 900 0 0 0 900", -1, -1,
            "2024-01-01 125.00 Dr GST/HST Payable (Receiver General) / Cr GST/HST Payable (Receiver General) [GST Adjustments 151]")]
        public void EnterPreviousReturnsHandsOverTheAdjustments(int slot, string filedQ4, int choice, int account, string entry)
        {
            using (var w = new Wizard(c =>
            {
                if (filedQ4 != null)
                {
                    c.Root.Element("FiledReturns").Elements().First(r => (string)r.Attribute("agency") == "11" && (string)r.Attribute("start") == "2023-10-01").Value = filedQ4;
                }
            }))
            {
                ToConfirmAfterAdjust(w, slot, choice);
                // Where Adjust leaves a remainder, it is placed with choiceRadio5 under
                // m_choiceRadio2.
                if (w.StepType == "ReconcileAdjustAdditionalBalance")
                {
                    w.Check("m_choiceRadio2");
                    w.Check("choiceRadio5");
                    w.Next();
                }
                if (account >= 0)
                {
                    // A row that moves the amount to an account picked on this pane keeps Next off
                    // until one is picked.
                    Assert.False(w.NavButton("m_NextButton").Enabled);
                    w.Find<ComboBox>("m_ActionComboBoxRow1").SelectedIndex = account;
                }
                w.Next();

                Assert.Equal(new[] { entry }, HandedOver(w));
            }
        }

        // A saved row-2 account that is no longer in the list (here its add-new entry) is not selected again, and no
        // account is made.
        [Fact]
        public void SavedAccountNoLongerInTheListIsNotSelected()
        {
            // Q4 is filed with 108 at 625 and 109 at 775, so the second list is in play.
            using (var w = new Wizard(c =>
                c.Root.Element("FiledReturns").Elements().First(r => (string)r.Attribute("agency") == "11" && (string)r.Attribute("start") == "2023-10-01")
                    .Value = "28000 1400 0 1400 625 0 625 775 0 0 0 775 0 0 0 775"))
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();
                w.Next();
                w.Next();
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 0;
                // Index 3 of the second list is its add-new entry.
                w.Find<ComboBox>("m_Adjustment2List").SelectedIndex = 3;
                // Saves a row-2 account choice of 3 in state (5, agency) before Confirm reads it.
                w.Host.SetState(5, 11, "<?xml version=\"1.0\"?><ReconcileConfirmScreen><Combobox2Selection>3</Combobox2Selection></ReconcileConfirmScreen>");
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                Assert.Equal(-1, w.Find<ComboBox>("m_ActionComboBoxRow2").SelectedIndex);
                // The company data gains no new account.
                Assert.DoesNotContain("New Expense", w.Host.GetData(0, 0, null));
            }
        }

        // A row whose amount is 0.00 is not handed over (here option 6's row, refilled with 0.00 as the pane fills it).
        [Fact]
        public void ZeroEntriesAreNotHandedOver()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn4");
                w.Next();
                // Refills row 0 of the entries with 0.00 through the step's own FillGJEData.
                Wizard.Call(w.Step, "FillGJEData", 0, "GST/HST Payable", "Accounts Payable", "0.00", "", "", "Receiver General",
                    "Receiver General", "", "", "", "", "2023-12-31", true);
                w.Next();

                // A hand-over is still logged, with no entries in it.
                Assert.Empty(HandedOver(w));
            }
        }

        // Adjusting the next return needs the agency's tax on purchases (3) / tax on sales (4) account: without it the
        // wizard goes back to the selection pane, logs why, and hands nothing over.
        [Theory]
        [InlineData("m_Inner1RadBtn1", "topAccount")]
        [InlineData("m_Inner1RadBtn2", "tosAccount")]
        public void WithoutTheLiabilityAccountAdjustingTheReturnGoesBack(string inner, string account)
        {
            using (var w = new Wizard(c => Agency(c, "11").Attribute(account).Remove()))
            {
                w.Choose(1, "m_ReconcileOptionRadBtn3");
                w.Check(inner);
                // The wizard writes the reason to standard error. The finally restores it so a
                // failing Next leaves other tests writing to the real stream.
                StringWriter errors = new StringWriter();
                TextWriter stderr = Console.Error;
                Console.SetError(errors);
                try
                {
                    w.Next();
                }
                finally
                {
                    Console.SetError(stderr);
                }

                Assert.Equal("ReconcileTaxAgencySelection", w.StepType);
                // No progress panel stays visible on the selection pane.
                Assert.False(w.Find<Control>("m_ProgressInfoPanel").Visible);
                Assert.Contains("[ERROR] FenriVex could not find the sales tax liability account", errors.ToString());
                // State (5,-3) stays unset because nothing was handed over.
                Assert.Null(w.State(5, -3));
            }
        }

        // Elsewhere a missing account falls back to the province's default liability account (GST Payable for GST/HST).
        [Fact]
        public void WithoutTheAgencysAccountTheProvinceDefaultIsUsed()
        {
            using (var w = new Wizard(c => Agency(c, "11").Attribute("tosAccount").Remove()))
            {
                w.Choose(1, "m_ReconcileOptionRadBtn4");
                w.Next();
                w.Next();

                // The debit side is the province default GST Payable, not the agency's GST/HST
                // Payable.
                Assert.Equal(new[] { "2023-12-31 125.00 Dr GST Payable (Receiver General) / Cr Accounts Payable (Receiver General)" }, HandedOver(w));
            }
        }
    }
}
