/*
 * Holds a start and end date pair, set through the constructor and changeable afterwards through
 * read-write properties; nothing checks how the two dates relate.
 */
using System;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
     class PeriodEntry
    {
        private DateTime m_StartDate;

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }
        private DateTime m_EndDate;

        public DateTime EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; }
        }
        public PeriodEntry(DateTime startDate, DateTime endDate)
        {
            m_StartDate = startDate;
            m_EndDate = endDate;
        }
    }
}
