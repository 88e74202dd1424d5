/*
 * Checks the success form the host opens after a run: the agency line, the amount still owed,
 * which next steps are shown and whether the other agency is offered. Most tests skip the wizard.
 * Finished closes it, writes the two state entries the form reads ((5,-2) for the finished run and
 * (0,-100) for the agency summary) and asks the host to launch the form. The first and the
 * reopening tests reach the form by finishing the wizard instead. Next-step visibility is always
 * compared in the fixed order of NextSteps.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: the success form after the wizard finished: what is still owed, and the next steps.
    public class SuccessTests
    {
        /// <summary>
        /// Shown keeps this order, so every expected array must list names in it.
        /// </summary>
        static readonly string[] NextSteps = { "m_SendAnExplanationLabel", "m_PayBillsButton", "m_FileYourSalesTaxLabel", "m_FileSaleTaxButton" };

        [Fact]
        public void FinishingShowsTheAgencyWhatIsOwedAndNextStepsThatReachTheHost()
        {
            using (var w = new Wizard())
            {
                // The income-account option goes straight to Confirm, so two Next clicks finish
                // the run and the host opens the success form.
                w.Choose(1, "m_ReconcileOptionRadBtn2");
                w.Check("m_Inner2RadBtn1");
                w.Find<ComboBox>("m_IncomeAccountList").SelectedIndex = 0;
                w.Next();
                w.Next();

                Form success = w.Host.SuccessForm;
                Assert.NotNull(success);
                Assert.Equal("Receiver General - Balance owing", w.Find<Label>("agencyNamelabel", success).Text);
                Assert.Equal("0.00", w.Find<Label>("amountLabel", success).Text);
                // Once the form is open, the finished run's entry (5,-2) is no longer in the
                // host's state.
                Assert.Null(w.State(5, -2));
                Assert.Equal(new[] { "m_FileYourSalesTaxLabel", "m_FileSaleTaxButton" }, Shown(w, success));
                // The form's own buttons are not covered by the success control.
                Assert.True(w.Find<Button>("m_CloseButton", success).Top >= w.Find<Control>("m_ReconcileSuccess", success).Bottom);

                // The explain link must ask the host for the next-step help topic, and the close
                // button must log its close call and dispose the form.
                LinkLabel explain = w.Find<LinkLabel>("m_ExplainLlinkLabel", success);
                Wizard.Call(explain, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(explain.Links[0]));
                w.Find<Button>("m_CloseButton", success).PerformClick();

                Assert.True(w.Logged("would show help topic HAP_ST_RECONCILE_WIZ_NEXT_STEP_INTL"));
                Assert.True(w.Logged("CloseReconcileSuccessForm"));
                Assert.True(success.IsDisposed);
            }
        }

        // FileSalesTax + SendLetter of state (5,-2) choose the next steps; each step shows its button, which asks the host for its window.
        [Theory]
        [InlineData("1", "0", "125.00", "m_FileYourSalesTaxLabel m_FileSaleTaxButton", null)]
        [InlineData("0", "1", "125.00", "m_SendAnExplanationLabel m_PayBillsButton", "Pay 125.00")]
        [InlineData("0", "1", "-40.00", "m_SendAnExplanationLabel m_PayBillsButton", "refund of 40.00")]
        [InlineData("1", "1", "125.00", "m_SendAnExplanationLabel m_PayBillsButton m_FileYourSalesTaxLabel m_FileSaleTaxButton", "Pay 125.00")]
        public void NextStepsFollowTheFlow(string fileSalesTax, string sendLetter, string amount, string shown, string letter)
        {
            using (var w = new Wizard())
            {
                // The run's FileSalesTax and SendLetter flags go into (5,-2); the other agency
                // gets -40.00 and active in every case.
                Form success = Finished(w, "<AgencyID>11</AgencyID><Agency>Receiver General</Agency><Amount>" + amount + "</Amount><Date>2023-12-31</Date><FileSalesTax>"
                    + fileSalesTax + "</FileSalesTax><SendLetter>" + sendLetter + "</SendLetter>", "-40.00", "0");

                // Splitting on spaces gives the expected names in NextSteps order.
                Assert.Equal(shown.Split(' '), Shown(w, success));
                if (letter != null)
                {
                    // The letter text carries the run's amount: 125.00 reads as Pay 125.00, and
                    // -40.00 reads as a refund of 40.00.
                    Assert.Contains(letter, w.Find<Label>("m_SendAnExplanationLabel", success).Text);
                }
                // Where tests each button name as a substring of the space-separated list, so only
                // shown buttons are checked for layout and clicked.
                foreach (string button in new[] { "m_PayBillsButton", "m_FileSaleTaxButton" }.Where(shown.Contains))
                {
                    // On its label's line, after the label.
                    Button b = w.Find<Button>(button, success);
                    Label label = w.Find<Label>(button == "m_PayBillsButton" ? "m_SendAnExplanationLabel" : "m_FileYourSalesTaxLabel", success);
                    Assert.Equal(label.Top, b.Top);
                    Assert.True(b.Left >= label.Right);
                    b.PerformClick();
                }
                // A button's host window is logged exactly when that button was shown and clicked.
                Assert.Equal(shown.Contains("m_PayBillsButton"), w.Logged("would open Pay Bills"));
                Assert.Equal(shown.Contains("m_FileSaleTaxButton"), w.Logged("would open File Sales Tax"));
            }
        }

        // The other agency is offered only when it still owes something and is active; reconciling it opens the wizard again.
        [Theory]
        [InlineData("-40.00", "0", true)]
        [InlineData("0.00", "0", false)]
        [InlineData("", "0", false)]
        [InlineData("-40.00", "1", false)]
        public void OtherAgencyIsOfferedOnlyWhenItOwesAndIsActive(string otherAmount, string otherInactive, bool offered)
        {
            using (var w = new Wizard())
            {
                Form success = Finished(w, "<AgencyID>11</AgencyID><Agency>Receiver General</Agency><Amount>125.00</Amount><Date>2023-12-31</Date><FileSalesTax>1</FileSalesTax><SendLetter>0</SendLetter>",
                    otherAmount, otherInactive);

                // Label and button share visibility: only -40.00 with inactive 0 shows them; an
                // empty or zero amount, or inactive 1, hides both.
                Assert.Equal(offered, w.Find<Label>("m_RepeateForAnotherAgency_Label", success).Visible);
                Button repeat = w.Find<Button>("m_RepeatButton", success);
                Assert.Equal(offered, repeat.Visible);
                if (offered)
                {
                    // Repeat hides the success form and shows the host's wizard form again.
                    repeat.PerformClick();
                    Assert.False(success.Visible);
                    Assert.True(w.Host.WizardForm.Visible);
                }
            }
        }

        // Adjusting the next return settles the agency's balance (the posted line carries a tax item): the wizard reopens on the other agency.
        [Fact]
        public void ReconcilingTheOtherAgencyAfterAdjustingTheNextReturnOpensItsWizard()
        {
            using (var w = new Wizard())
            {
                // Adjusting the next return for slot 1 goes straight to Confirm; after finishing,
                // the reopened wizard must select slot 2 and leave slot 1 disabled.
                w.Choose(1, "m_ReconcileOptionRadBtn3");
                w.Check("m_Inner1RadBtn2");
                w.Next();
                w.Next();
                w.Find<Button>("m_RepeatButton", w.Host.SuccessForm).PerformClick();
                // DoEvents lets the reopened wizard finish loading before its radio buttons are
                // read.
                Application.DoEvents();

                Assert.True(w.Find<RadioButton>("m_HowToReconcileRadBtn2", w.Host.WizardForm).Checked);
                Assert.False(w.Find<RadioButton>("m_HowToReconcileRadBtn1", w.Host.WizardForm).Enabled);
            }
        }

        // Without the finished agency's state (5,-2), the form still opens, and asks the host to clear nothing.
        [Fact]
        public void WithoutTheFinishedAgencyTheFormStillOpens()
        {
            using (var w = new Wizard())
            {
                // A null run writes no (5,-2) entry, leaving only the summary.
                Form success = Finished(w, null, "-40.00", "0");

                Assert.True(success.Visible);
                // No SetData call may appear in the log.
                Assert.False(w.Logged("SetData("));
            }
        }

        // The wizard was closed after finishing: the host holds (5,-2) and (0,-100) and opens the success form.
        static Form Finished(Wizard w, string agencyRun, string otherAmount, string otherInactive)
        {
            // Closing the wizard writes its own state, so the entries below are written after it.
            w.Form.Close();
            if (agencyRun != null)
            {
                // The run is wrapped in the confirm screen's root element with an XML declaration.
                w.Host.SetState(5, -2, "<?xml version=\"1.0\"?><ReconcileConfirmScreen>" + agencyRun + "</ReconcileConfirmScreen>");
            }
            // The summary always names agency 11 in slot 1 with 125.00; only the other agency's
            // amount and inactive flag vary between callers.
            w.Host.SetState(0, -100, "<?xml version=\"1.0\"?><ReconcileTaxAgencySelectionScreen><TaxAgencyID>11</TaxAgencyID><TaxAgencySelected>1</TaxAgencySelected>"
                + "<TaxAgencySelectedAmount>125.00</TaxAgencySelectedAmount><TaxAgencyOtherAmount>" + otherAmount + "</TaxAgencyOtherAmount><TaxAgencyOtherInActive>"
                + otherInactive + "</TaxAgencyOtherInActive></ReconcileTaxAgencySelectionScreen>");
            Form success = w.Host.LaunchSuccess();
            Assert.NotNull(success);
            // DoEvents lets the form finish showing before tests read visibility.
            Application.DoEvents();
            return success;
        }

        /// <summary>
        /// Keeps the NextSteps order, so the result can be compared with an expected array
        /// directly.
        /// </summary>
        static string[] Shown(Wizard w, Form success) => NextSteps.Where(n => w.Find<Control>(n, success).Visible).ToArray();
    }
}
