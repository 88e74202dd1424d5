/*
 * Drives the selection pane through the Wizard harness and checks where each agency and option
 * choice leads. Each test builds a fresh Wizard, sometimes rewriting the company XML before the
 * host starts. It then picks an agency slot and option with Choose or Check and advances with
 * Next. Finally it reads the pane type, the step list the wizard built, and the XML the host
 * stored under screen 0. Key (0,-100) holds the chosen agency and the other agency's amount and
 * inactive flag, while (0, agency id) holds that agency's own choice, so assertions read both.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace TaxReconcileWizard.Tests
{
    // Job: choose the tax agency and how to reconcile, and the flows it starts.
    public class SelectionTests
    {
        [Fact]
        public void ChoosingAnAgencyAndEnterPreviousReturnsLeadsToIdentify()
        {
            using (var w = new Wizard())
            {
                // At launch nothing is chosen: Next is disabled and the progress panel is hidden
                // until the wizard moves past selection.
                Assert.Equal("ReconcileTaxAgencySelection", w.StepType);
                Assert.False(w.Find<Control>("m_ProgressInfoPanel").Visible);
                Assert.False(w.NavButton("m_NextButton").Enabled);

                // Slot 1 with the first option, which the test expects to store reconcile type 5
                // and build the full five-pane flow.
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();

                Assert.Equal("ReconcileIdentify", w.StepType);
                Assert.True(w.Find<Control>("m_ProgressInfoPanel").Visible);
                // Steps walks the wizard's linked list from FirstStep, so this also checks the
                // order in which Identify, Review and Adjust sit between selection and Confirm.
                Assert.Equal(new[] { "ReconcileTaxAgencySelection", "ReconcileIdentify", "ReconcileReview", "ReconcileAdjust", "ReconcileConfirm" }, w.Steps());
                // The summary key records agency id 11, slot 1 and its 125.00 amount, while agency
                // 11's own key records the reconcile type.
                Assert.Contains("<TaxAgencyID>11</TaxAgencyID><TaxAgencySelected>1</TaxAgencySelected><TaxAgencySelectedAmount>125.00</TaxAgencySelectedAmount>", w.State(0, -100));
                Assert.Contains("<ReconcileTypeSelected>5</ReconcileTypeSelected>", w.State(0, 11));
            }
        }

        // The options that are not "enter previous returns" go straight to Confirm, each stored as its own value.
        [Theory]
        [InlineData("m_ReconcileOptionRadBtn2", "m_Inner2RadBtn1", "m_IncomeAccountList", 1)]
        [InlineData("m_ReconcileOptionRadBtn2", "m_Inner2RadBtn2", "m_ExpenseAccountList", 2)]
        [InlineData("m_ReconcileOptionRadBtn3", "m_Inner1RadBtn1", null, 3)]
        [InlineData("m_ReconcileOptionRadBtn3", "m_Inner1RadBtn2", null, 4)]
        [InlineData("m_ReconcileOptionRadBtn4", null, null, 6)]
        public void OtherOptionsLeadToConfirmAlone(string option, string inner, string accounts, int reconcileType)
        {
            using (var w = new Wizard())
            {
                // Every case uses slot 2, so its state is read under agency key 12.
                w.Choose(2, option);
                if (inner != null)
                {
                    w.Check(inner);
                }
                // Only the income and expense cases (types 1 and 2) need an account; index 1 is
                // then expected back as ReconcileAccountSelected 1.
                if (accounts != null)
                {
                    // Next waits for the account.
                    Assert.False(w.NavButton("m_NextButton").Enabled);
                    w.Find<ComboBox>(accounts).SelectedIndex = 1;
                }
                w.Next();

                Assert.Equal("ReconcileConfirm", w.StepType);
                // For these options the step list holds only selection and Confirm.
                Assert.Equal(new[] { "ReconcileTaxAgencySelection", "ReconcileConfirm" }, w.Steps());
                Assert.Contains("<TaxAgencyID>2</TaxAgencyID><ReconcileTypeSelected>" + reconcileType + "</ReconcileTypeSelected>", w.State(0, 12));
                if (accounts != null)
                {
                    Assert.Contains("<ReconcileAccountSelected>1</ReconcileAccountSelected>", w.State(0, 12));
                }
            }
        }

        // An agency that is inactive, has never filed, or owes nothing can't be chosen.
        [Theory]
        [InlineData("inactive", "1")]
        [InlineData("lastFiled", "-1")]
        [InlineData("payment", "1680.00")]
        public void AgencyThatCantBeReconciledIsDisabled(string attribute, string value)
        {
            // The callback edits the loaded company XML before it is saved and the host starts, so
            // the wizard sees the changed agency from launch.
            using (var w = new Wizard(c =>
            {
                // Agency 12 sits in slot 2, so each case must disable slot 2 while slot 1 stays
                // usable.
                XElement bc = c.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == "12");
                // The payment case lowers the existing 1720.00 payment to 1680.00 instead of
                // changing an agency attribute; First throws if that payment is not in the company
                // file.
                if (attribute == "payment")
                {
                    // Pay the over-reported 40.00 back: the agency owes nothing.
                    c.Root.Elements("Payment").First(p => (string)p.Attribute("agency") == "12" && (string)p.Attribute("amount") == "1720.00").SetAttributeValue("amount", value);
                }
                else
                {
                    bc.SetAttributeValue(attribute, value);
                }
            }))
            {
                Assert.True(w.Find<RadioButton>("m_HowToReconcileRadBtn1").Enabled);
                Assert.False(w.Find<RadioButton>("m_HowToReconcileRadBtn2").Enabled);
            }
        }

        // An agency without a last filed date keeps its amount and its inactive flag, which the other agency's run hands
        // on to the success form.
        [Theory]
        [InlineData("11", 2, "m_TaxOwingDisplayControlLeft")]
        [InlineData("12", 1, "m_TaxOwingDisplayControlRight")]
        public void AgencyWithoutALastFiledDateKeepsItsAmountAndInactiveFlag(string id, int chosen, string display)
        {
            // Both lastFiled and inactive are changed on the same agency, for either id.
            using (var w = new Wizard(c =>
            {
                XElement agency = c.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == id);
                agency.SetAttributeValue("lastFiled", "-1");
                agency.SetAttributeValue("inactive", "1");
            }))
            {
                // The amount is read from that agency's display control before any choice, so it
                // can be compared with what the summary later records.
                string amount = w.Find<Label>("amountLabel", w.Find<Control>(display)).Text;
                // The other slot is chosen, which makes the changed agency the other agency in the
                // summary state.
                w.Choose(chosen, "m_ReconcileOptionRadBtn1");
                w.Next();

                Assert.Contains("<TaxAgencyOtherAmount>" + amount + "</TaxAgencyOtherAmount><TaxAgencyOtherInActive>1</TaxAgencyOtherInActive>", w.State(0, -100));
            }
        }

        // The agency chosen before a relaunch has lost its last filed date, so it has nothing left to reconcile: the wizard
        // still opens, on the other agency.
        [Fact]
        public void ChosenAgencyThatLostItsLastFiledDateStillOpens()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();
                // Save and close on Identify stores agency 11 as the choice; the company file on
                // disk is then edited, and Relaunch starts a new host that reads it again.
                w.Host.SaveAndClose();
                XDocument company = XDocument.Load(w.Host.CompanyPath);
                company.Root.Element("TaxAgencies").Elements().First(a => (string)a.Attribute("id") == "11").SetAttributeValue("lastFiled", "-1");
                company.Save(w.Host.CompanyPath);
                w.Relaunch();

                // With agency 11 no longer reconcilable, the restored choice falls to slot 2,
                // whose option text shows its -40.00 balance.
                Assert.True(w.Find<RadioButton>("m_HowToReconcileRadBtn2").Checked);
                Assert.Contains("balance of -40.00", w.Find<RadioButton>("m_ReconcileOptionRadBtn1").Text);
            }
        }

        [Fact]
        public void AddNewAccountCreatesTheAccountInTheHost()
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn2");
                w.Check("m_Inner2RadBtn1");
                ComboBox incomes = w.Find<ComboBox>("m_IncomeAccountList");
                // The last entry of the income list adds a new account through the host instead of
                // picking an existing one.
                incomes.SelectedIndex = incomes.Items.Count - 1;

                Assert.Equal("New Income 1", incomes.Text);
                // The host's data from GetData(0, 0, null) must now list the new account with type
                // 10, and the account counts as chosen, so Next is enabled.
                Assert.Contains("<Value>New Income 1</Value><Type>10</Type>", w.Host.GetData(0, 0, null));
                Assert.True(w.NavButton("m_NextButton").Enabled);
            }
        }

        [Theory]
        [InlineData("m_ReportLinklabel", "report")]
        [InlineData("m_howtolinkLabel", "TRW_QBHowTo")]
        [InlineData("m_FederalLegislationHelpLink", "HAP_ST_RECONCILE_WIZ_FEDERAL_LEGISLATION_INTL")]
        public void LinksReachTheHost(string link, string logged)
        {
            using (var w = new Wizard())
            {
                w.Choose(1, "m_ReconcileOptionRadBtn1");
                LinkLabel label = w.Find<LinkLabel>(link);
                // OnLinkClicked is protected, so it is called through Wizard.Call; a label with no
                // links gets a null link.
                Wizard.Call(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links.Count > 0 ? label.Links[0] : null));

                Assert.True(w.Logged(logged), "nothing logged for " + link);
            }
        }
    }
}
