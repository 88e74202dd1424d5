using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: save, save and close, resume, and help on every pane.
    public class SaveTests
    {
        [Fact]
        public void SaveAndCloseThenRelaunchBringsBackChoicesAndAmounts()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                // The relaunch reopens on the first pane, so the agency and option choices are
                // read there.
                SaveAndCloseAndRelaunch(w);
                Assert.True(w.Find<RadioButton>("m_HowToReconcileRadBtn1").Checked);
                Assert.True(w.Find<RadioButton>("m_ReconcileOptionRadBtn1").Checked);

                w.Next();
                // This amount is what the Identify pane saves into the host's line store.
                w.Find<TextBox>("Line0Period3Text").Text = "30000.00";
                SaveAndCloseAndRelaunch(w);
                // After a relaunch, one Next leads back to Identify.
                w.Next();
                Assert.Equal("30000.00", w.Find<TextBox>("Line0Period3Text").Text);

                w.Next();
                w.Next();
                w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 1;
                SaveAndCloseAndRelaunch(w);
                // Three moves from the first pane reach Adjust, which is step 3.
                w.Next();
                w.Next();
                w.Next();
                Assert.Equal("ReconcileAdjust", w.StepType);
                Assert.Equal(1, w.Find<ComboBox>("m_Adjustment1List").SelectedIndex);
            }
        }

        // Save (Ctrl+S, F2 in the host) writes the pane's state and keeps the window open; closing the window
        // (the host's save and close) writes the same and closes it.
        [Theory]
        [InlineData(0, "<ReconcileTypeSelected>5</ReconcileTypeSelected>")]
        [InlineData(1, "<TaxLineId>1</TaxLineId><Amount>30000.00</Amount>")]
        [InlineData(3, "<Combobox1Selection>1</Combobox1Selection>")]
        [InlineData(4, "<OptionSelected>3</OptionSelected>")]
        [InlineData(5, "<ExplanationTimeframe>")]
        public void SaveKeepsTheWindowOpenAndWritesWhatClosingWrites(int pane, string written)
        {
            using (var w = new Wizard())
            {
                Walk(w, pane);
                // Before saving, the expected text is not stored yet. A missing state counts as
                // empty.
                Assert.DoesNotContain(written, Saved(w, pane) ?? "");

                w.Host.Save();
                string saved = Saved(w, pane);
                Assert.Contains(written, saved);
                // Saving leaves the wizard window open.
                Assert.True(w.Form.Visible);

                Form wizard = w.Form;
                wizard.Close();
                // Closing writes exactly what Save wrote.
                Assert.Equal(saved, Saved(w, pane));
                // The wizard is checked through the form captured before closing, because the form
                // is disposed when it closes.
                Assert.True(wizard.IsDisposed);
            }
        }

        // The additional balance choice comes back when the wizard is walked again after a relaunch.
        [Fact]
        public void AdditionalBalanceChoiceIsRestored()
        {
            using (var w = new Wizard())
            {
                Walk(w, 4);
                SaveAndCloseAndRelaunch(w);
                // Four moves from the first pane reach step 4, the additional balance pane.
                for (int i = 0; i < 4; i++)
                {
                    w.Next();
                }

                Assert.Equal("ReconcileAdjustAdditionalBalance", w.StepType);
                Assert.True(w.Find<RadioButton>("m_choiceRadio2").Checked);
                Assert.True(w.Find<RadioButton>("choiceRadio5").Checked);
                // With both choices restored, Next is enabled without a new choice.
                Assert.True(w.NavButton("m_NextButton").Enabled);
            }
        }

        // Help, and every move to a pane, ask the host for the current pane's topic (step 4 has none: the wizard's).
        [Theory]
        [InlineData(0, false, "HAP_ST_RECONCILE_WIZ_OVERVIEW_INTL")]
        [InlineData(1, false, "HAP_ST_RECONCILE_WIZ_ENTER_AMOUNTS_INTL")]
        [InlineData(2, false, "HAP_ST_RECONCILE_WIZ_REVIEW_DIFFERENCES_INTL")]
        [InlineData(2, true, "HAP_ST_RECONCILE_WIZ_REVIEW_DIFFERENCES_INTL")]
        [InlineData(3, false, "HAP_ST_RECONCILE_WIZ_ADJUST_DIFFERENCES_INTL")]
        [InlineData(4, false, "HAP_ST_RECONCILE_WIZ_OVERVIEW_INTL")]
        [InlineData(5, false, "HAP_ST_RECONCILE_WIZ_CONFIRM_INTL")]
        public void HelpShowsTheCurrentPanesTopic(int pane, bool back, string topic)
        {
            using (var w = new Wizard())
            {
                // In the back case the walk goes one pane further and returns, so the topic comes
                // from moving back.
                Walk(w, back ? pane + 1 : pane);
                if (back)
                {
                    w.Back();
                }
                // The first pane shows its topic. Every later move updates it.
                Assert.EndsWith((pane == 0 ? "show" : "update") + " help topic " + topic, LastHelp(w));

                w.Click("m_HelpButton");
                Assert.EndsWith("would show help topic " + topic, LastHelp(w));
            }
        }

        // Agency 1 (Receiver General, 125.00), "find out why": to the pane, with a choice made there.
        static void Walk(Wizard w, int pane)
        {
            w.Choose(1, "m_ReconcileOptionRadBtn1");
            // Each pane on the way gets the choice that the states in the save test expect.
            for (int step = 1; step <= pane; step++)
            {
                w.Next();
                if (step == 1)
                {
                    w.Find<TextBox>("Line0Period3Text").Text = "30000.00";
                }
                else if (step == 3)
                {
                    w.Find<ComboBox>("m_Adjustment1List").SelectedIndex = 1;
                }
                else if (step == 4)
                {
                    w.Check("m_choiceRadio2");
                    w.Check("choiceRadio5");
                }
            }
            // Fails early if the walk did not end on the pane that was asked for.
            Assert.Equal(pane, ((Intuit.FenriVex.Features.TaxReconcileWizard.WizardPanes.TRWStepPanel)w.Step).StepId);
        }

        // What the pane saves: its state (pane, agency 11), or for Identify the Oct - Dec return in the host's line store.
        static string Saved(Wizard w, int pane) =>
            pane == 1 ? w.Host.ReadTaxAgencyRecords(11, 10, 1, 2023, 12, 31, 2023) : w.State(pane, 11);

        static void SaveAndCloseAndRelaunch(Wizard w)
        {
            Form wizard = w.Form;
            w.Click("m_SaveCloseButton");
            // Save and close disposes the wizard, and Relaunch opens a new one.
            Assert.True(wizard.IsDisposed);
            w.Relaunch();
        }

        static string LastHelp(Wizard w) => w.Host.LogLines.Last(l => l.Contains("ShowHelp"));
    }
}
