using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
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
                Assert.Equal("ReconcileTaxAgencySelection", w.StepType);
                Assert.False(w.NavButton("m_NextButton").Enabled);

                w.Choose(1, "m_ReconcileOptionRadBtn1");
                w.Next();

                Assert.Equal("ReconcileIdentify", w.StepType);
                Assert.Equal(new[] { "ReconcileTaxAgencySelection", "ReconcileIdentify", "ReconcileReview", "ReconcileAdjust", "ReconcileConfirm" }, w.Steps());
                Assert.Contains("<TaxAgencyID>11</TaxAgencyID><TaxAgencySelected>1</TaxAgencySelected><TaxAgencySelectedAmount>125.00</TaxAgencySelectedAmount>", w.State(0, -100));
                Assert.Contains("<ReconcileTypeSelected>5</ReconcileTypeSelected>", w.State(0, 11));
            }
        }
    }
}
