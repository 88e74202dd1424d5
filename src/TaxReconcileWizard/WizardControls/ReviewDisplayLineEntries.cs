/*
 * Carries one review line: a description, a line string, a first source line number, a calculated
 * flag, and a second source line number that only calculated lines get from the constructor.
 */
namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    class ReviewDisplayLineEntries
    {
        private string m_LineDescription;

        public string LineDescription
        {
            get { return m_LineDescription; }
            set { m_LineDescription = value; }
        }

        private string m_LineStr;

        public string LineStr
        {
            get { return m_LineStr; }
            set { m_LineStr = value; }
        }
        private int m_FirstSourceLine;

        public int FirstSourceLine
        {
            get { return m_FirstSourceLine; }
            set { m_FirstSourceLine = value; }
        }
        
        private bool m_IsCalculated;

        public bool IsCalculated
        {
            get { return m_IsCalculated; }
            set { m_IsCalculated = value; }
        }

        private int m_SecondSourceLine;

        public int SecondSourceLine
        {
            get { return m_SecondSourceLine; }
            set { m_SecondSourceLine = value; }
        }

        /// <summary>
        /// The second source line is stored only when isCalculated is true. Otherwise it stays at
        /// the int default of 0 until the property is set, so a non-calculated line built with 7
        /// still reports SecondSourceLine as 0.
        /// </summary>
        public ReviewDisplayLineEntries(string lineDescription, string lineStr, int firstSourceLine, bool isCalculated,int secondSourceLine)
        {
            m_LineDescription = lineDescription;
            m_LineStr = lineStr;
            m_FirstSourceLine = firstSourceLine;
            m_IsCalculated = isCalculated;
            if (isCalculated)
            {
                m_SecondSourceLine = secondSourceLine;
            }            
        }
    }
}
