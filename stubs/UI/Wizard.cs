// Stands in for the FenriVex desktop's own UI library (which can't be had):
// the wizard frame, its step pages and the step progress header, written from their callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    // The wizard window: a list of steps, the current step shown in the body, the navigation bar at
    // the bottom and the information (progress) panel docked as InfoPanelDocking says.
    public class Wizard : Form
    {
        private readonly List<StepPanel> m_Steps = new List<StepPanel>();
        private readonly Panel m_Body = new Panel();
        private StepPanel m_CurrentStep;
        private Control m_NavigationPanel;
        private Control m_InformationPanel;
        private DockStyle m_InfoPanelDocking = DockStyle.Top;

        public Wizard()
        {
            ClientSize = new Size(800, 560);
            m_Body.Dock = DockStyle.Fill;
            Controls.Add(m_Body);
        }

        public StepPanel FirstStep
        {
            get { return m_Steps.Count > 0 ? m_Steps[0] : null; }
        }

        public StepPanel CurrentStep
        {
            get { return m_CurrentStep; }
        }

        public string HelpAccessPointId { get; set; }

        public Control NavigationPanel
        {
            get { return m_NavigationPanel; }
            set
            {
                m_NavigationPanel = Attach(m_NavigationPanel, value, DockStyle.Bottom);
                UpdateChrome();
            }
        }

        public Control InformationPanel
        {
            get { return m_InformationPanel; }
            set
            {
                m_InformationPanel = Attach(m_InformationPanel, value, m_InfoPanelDocking);
                UpdateChrome();
            }
        }

        public DockStyle InfoPanelDocking
        {
            get { return m_InfoPanelDocking; }
            set
            {
                m_InfoPanelDocking = value;
                if (m_InformationPanel != null)
                {
                    m_InformationPanel.Dock = value;
                }
            }
        }

        // Appends a step at the end of the list; the first step added becomes the current one.
        public void AddStep(StepPanel step)
        {
            if (step == null || m_Steps.Contains(step))
            {
                return;
            }
            if (m_Steps.Count > 0)
            {
                m_Steps[m_Steps.Count - 1].NextStep = step;
            }
            step.NextStep = null;
            step.Owner = this;
            m_Steps.Add(step);
            if (m_CurrentStep == null)
            {
                m_CurrentStep = step;
            }
            ShowCurrentStep();
        }

        // Removes a step; a step that is not (or no longer) in the list is ignored. The removed step
        // keeps its NextStep link, so a caller walking the list can go on from it.
        public void RemoveStep(StepPanel step)
        {
            int index = step == null ? -1 : m_Steps.IndexOf(step);
            if (index < 0)
            {
                return;
            }
            if (index > 0)
            {
                m_Steps[index - 1].NextStep = index + 1 < m_Steps.Count ? m_Steps[index + 1] : null;
            }
            m_Steps.RemoveAt(index);
            step.Owner = null;
            if (m_Body.Controls.Contains(step))
            {
                m_Body.Controls.Remove(step);
            }
            if (m_CurrentStep == step)
            {
                m_CurrentStep = m_Steps.Count == 0 ? null : m_Steps[Math.Max(0, index - 1)];
            }
            ShowCurrentStep();
        }

        // Moving to another step shows the information panel.
        public virtual void GotoNextStep()
        {
            if (m_CurrentStep != null && m_CurrentStep.NextStep != null)
            {
                m_CurrentStep = m_CurrentStep.NextStep;
            }
            ShowCurrentStep();
            ShowInformationPanel();
        }

        public virtual void GotoPreviousStep()
        {
            int index = m_Steps.IndexOf(m_CurrentStep);
            if (index > 0)
            {
                m_CurrentStep = m_Steps[index - 1];
            }
            ShowCurrentStep();
            ShowInformationPanel();
        }

        private void ShowInformationPanel()
        {
            if (m_InformationPanel != null)
            {
                m_InformationPanel.Visible = true;
            }
        }

        // Save & Close button. The panes ask the host to close the window themselves.
        public virtual void Finished()
        {
        }

        // Print button. The panes print their own content.
        public virtual void PrintContent()
        {
        }

        // The host's save & close. The panes ask the host to close the window themselves.
        public virtual void SaveProgressAndClose()
        {
        }

        // Help button.
        public virtual void ShowHelp()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (StepPanel step in m_Steps)
                {
                    if (step.Parent == null)
                    {
                        step.Dispose();
                    }
                }
                m_Steps.Clear();
            }
            base.Dispose(disposing);
        }

        // Shows the current step alone in the body, then refreshes the header and the buttons.
        private void ShowCurrentStep()
        {
            m_Body.SuspendLayout();
            for (int i = m_Body.Controls.Count - 1; i >= 0; i--)
            {
                if (m_Body.Controls[i] != m_CurrentStep)
                {
                    m_Body.Controls.RemoveAt(i);
                }
            }
            if (m_CurrentStep != null && m_CurrentStep.Parent != m_Body)
            {
                m_CurrentStep.Dock = DockStyle.Fill;
                m_Body.Controls.Add(m_CurrentStep);
            }
            m_Body.ResumeLayout(true);
            UpdateChrome();
        }

        // Refreshes the progress header and the navigation buttons from the current step.
        internal void UpdateChrome()
        {
            ModernProgressInfoPanel progress = m_InformationPanel as ModernProgressInfoPanel;
            if (progress != null)
            {
                progress.SetSteps(m_Steps, m_CurrentStep);
            }
            ModernNavPanel nav = m_NavigationPanel as ModernNavPanel;
            if (nav != null)
            {
                nav.HostWizardModified(m_CurrentStep, EventArgs.Empty);
            }
        }

        // Puts a bar (navigation or information panel) into the window, docked, with the body
        // in front so that it fills what is left.
        private Control Attach(Control oldPanel, Control newPanel, DockStyle dock)
        {
            if (oldPanel != null && oldPanel != newPanel && oldPanel.Parent == this)
            {
                Controls.Remove(oldPanel);
            }
            if (newPanel != null)
            {
                if (newPanel.Parent != this)
                {
                    Controls.Add(newPanel);
                }
                newPanel.Dock = dock;
                m_Body.BringToFront();
            }
            return newPanel;
        }
    }

    // One page of the wizard.
    public class StepPanel : UserControl
    {
        private bool m_RequiredFieldsSet = true;
        private bool m_IsPrintable;
        private bool m_IsPrintEnabled = true;
        private bool m_OverrideNextButtonState;
        private string m_StepName;

        // Enables the Next button.
        public bool RequiredFieldsSet
        {
            get { return m_RequiredFieldsSet; }
            set { m_RequiredFieldsSet = value; NotifyOwner(); }
        }

        public string HelpAccessPointId { get; set; }

        // Caption in the progress header.
        public string StepName
        {
            get { return m_StepName; }
            set { m_StepName = value; NotifyOwner(); }
        }

        // The step after this one; maintained by the wizard.
        public StepPanel NextStep { get; internal set; }

        // Shows the Print button.
        public bool IsPrintable
        {
            get { return m_IsPrintable; }
            set { m_IsPrintable = value; NotifyOwner(); }
        }

        // Enables the Print button.
        public bool IsPrintEnabled
        {
            get { return m_IsPrintEnabled; }
            set { m_IsPrintEnabled = value; NotifyOwner(); }
        }

        // The last step's Next button (confirm): enabled by RequiredFieldsSet even without a next step.
        public bool OverrideNextButtonState
        {
            get { return m_OverrideNextButtonState; }
            set { m_OverrideNextButtonState = value; NotifyOwner(); }
        }

        internal Wizard Owner { get; set; }

        private void NotifyOwner()
        {
            if (Owner != null)
            {
                Owner.UpdateChrome();
            }
        }
    }

    // The header listing the steps' names, the current one in bold.
    public class ModernProgressInfoPanel : UserControl
    {
        private readonly List<StepPanel> m_Steps = new List<StepPanel>();
        private StepPanel m_Current;
        private string m_StepSeperator = " > ";

        public ModernProgressInfoPanel()
        {
            Height = 40;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public string StepSeperator
        {
            get { return m_StepSeperator; }
            set { m_StepSeperator = value ?? string.Empty; Invalidate(); }
        }

        internal void SetSteps(IList<StepPanel> steps, StepPanel current)
        {
            m_Steps.Clear();
            m_Steps.AddRange(steps);
            m_Current = current;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            int x = 10;
            bool first = true;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (StepPanel step in m_Steps)
                {
                    if (string.IsNullOrEmpty(step.StepName))
                    {
                        continue;
                    }
                    if (!first && m_StepSeperator.Trim().Length > 0)
                    {
                        x += Draw(e.Graphics, m_StepSeperator.Trim(), Font, x, flags);
                    }
                    first = false;
                    x += Draw(e.Graphics, step.StepName, step == m_Current ? bold : Font, x, flags);
                }
            }
        }

        private int Draw(Graphics g, string text, Font font, int x, TextFormatFlags flags)
        {
            Size size = TextRenderer.MeasureText(g, text, font, new Size(int.MaxValue, Height), flags);
            TextRenderer.DrawText(g, text, font, new Rectangle(x, 0, size.Width + 1, Height), ForeColor, flags);
            return size.Width + 8;
        }
    }
}
