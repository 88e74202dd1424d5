/*
 * Bundles one calculated line number with a list of boolean flags and a list of source line
 * numbers, with no logic of its own; nothing here checks that the two lists have the same length.
 */
using System;
using System.Collections.Generic;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.WizardControls
{
    class CalculatedFieldsType
    {
        #region member variables
        private int m_CalculatedLine;
        private List<Boolean> m_OperationLines = new List<bool>();
        private List<int> m_SourceLines = new List<int>(); 
        #endregion
        #region properties
        public int CalculatedLine
        {
            get { return m_CalculatedLine; }
            set { m_CalculatedLine = value; }
        }

        public List<Boolean> OperationLines
        {
            get { return m_OperationLines; }
            set { m_OperationLines = value; }
        }

        public List<int> SourceLines
        {
            get { return m_SourceLines; }
            set { m_SourceLines = value; }
        } 

        #endregion

        #region constructors

        /// <summary>
        /// Stores the caller's list instances as given, replacing the empty defaults, so later
        /// changes made through either reference are seen here; a null argument leaves that
        /// property null.
        /// </summary>
        public CalculatedFieldsType(int calculatedLine, List<Boolean> operationLines, List<int> sourceLines)
        {
            m_CalculatedLine = calculatedLine;
            m_OperationLines = operationLines;
            m_SourceLines = sourceLines;
        }

        #endregion
        }
}
