using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using FenriVex.HostStandIn;
using Intuit.FenriVex.UI.CustomControls.Wizard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaxReconcileWizard.Tests
{
    // Runs the wizard as the program joins it: the host stand-in serves a company file made by the test,
    // ReconcileWizardAgent opens the wizard, and the test works its panes through their controls.
    public sealed class Wizard : IDisposable
    {
        public Host Host;
        public Form Form;
        readonly string m_Folder;

        public Wizard(Action<XDocument> changeCompany = null)
        {
            // A fresh folder per Wizard, so edits and saved state never carry between tests.
            m_Folder = Path.Combine(Path.GetTempPath(), "trw-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Folder);
            XDocument company = XDocument.Load(Path.Combine(RepoRoot(), "stubs", "Host", "company.xml"));
            // Edits the loaded XML before it is saved, so the host starts on the changed company.
            changeCompany?.Invoke(company);
            string path = Path.Combine(m_Folder, "company.xml");
            company.Save(path);
            Host = Host.Start(path);
            Host.LogWriter = TextWriter.Null;
            Launch();
        }

        // A new host session on the same company file and its saved state, then the wizard again.
        public void Relaunch()
        {
            Host = Host.Start(Host.CompanyPath);
            Host.LogWriter = TextWriter.Null;
            Launch();
        }

        public void Launch()
        {
            Form = Host.LaunchWizard();
            Assert.NotNull(Form);
            Application.DoEvents();
        }

        /// <summary>
        /// Fully qualified because this class is also named Wizard.
        /// </summary>
        public StepPanel Step => ((Intuit.FenriVex.UI.CustomControls.Wizard.Wizard)Form).CurrentStep;

        public string StepType => Step.GetType().Name;

        // The names of the panes that follow in the wizard's step list, from the first.
        public string[] Steps()
        {
            var wizard = (Intuit.FenriVex.UI.CustomControls.Wizard.Wizard)Form;
            var names = new System.Collections.Generic.List<string>();
            for (StepPanel s = wizard.FirstStep; s != null; s = s.NextStep)
            {
                names.Add(s.GetType().Name);
            }
            return names.ToArray();
        }

        public T Find<T>(string name, Control root = null) where T : Control
        {
            // Searches all descendants; with duplicate names the first match is taken.
            Control found = (root ?? Form).Controls.Find(name, true).FirstOrDefault();
            if (found == null)
            {
                // Controls made in code without a Name: the pane's field of that name.
                object pane = root ?? Step;
                // When a root is given, its own fields are searched instead of the current pane's.
                FieldInfo field = pane.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                found = field?.GetValue(pane) as Control;
            }
            Assert.True(found != null, "no control " + name);
            return (T)found;
        }

        public void Check(string radioButton)
        {
            Find<RadioButton>(radioButton).Checked = true;
            Application.DoEvents();
        }

        // In the navigation bar: Identify and Review have period-paging buttons of the same names.
        public Button NavButton(string name) => Find<Button>(name, ((Intuit.FenriVex.UI.CustomControls.Wizard.Wizard)Form).NavigationPanel);

        public void Click(string navButton)
        {
            Button button = NavButton(navButton);
            // PerformClick does nothing on a disabled button, so this makes such a click fail the
            // test instead of passing silently.
            Assert.True(button.Enabled, navButton + " is disabled");
            button.PerformClick();
            Application.DoEvents();
        }

        public void Next() => Click("m_NextButton");
        public void Back() => Click("m_BackButton");

        // Types into a box as the keyboard does after tabbing into it: its text is selected, each key goes through
        // the box's KeyPress handlers and, unless refused, replaces the selection; then the box is left.
        public static void Type(TextBox box, string keys)
        {
            box.SelectAll();
            foreach (char key in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                Call(box, "OnKeyPress", e);
                // A handler that sets Handled refuses the key, so the text stays as it was.
                if (!e.Handled)
                {
                    box.SelectedText = key.ToString();
                }
            }
            Call(box, "OnLeave", EventArgs.Empty);
            Application.DoEvents();
        }

        // Calls a private member of the current pane or of a control, as its event handler would be called.
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Exceptions thrown by the member arrive wrapped in TargetInvocationException.
            return m.Invoke(target, args);
        }

        // Selection pane: the agency in slot 1 (Receiver General, 125.00) or 2 (BC, -40.00) and an option.
        public void Choose(int slot, string option)
        {
            Check("m_HowToReconcileRadBtn" + slot);
            Check(option);
        }

        public string State(int screen, int agency)
        {
            string value;
            // The key is "screen,agency": State(3, 1) reads "3,1"; null when nothing was saved.
            return Host.State.TryGetValue(screen + "," + agency, out value) ? value : null;
        }

        public bool Logged(string text) => Host.LogLines.Any(l => l.Contains(text));

        public void Dispose()
        {
            // Copied to an array first, because disposing a form removes it from OpenForms while
            // it is being iterated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Dispose();
            }
            // A folder still in use is left behind rather than failing the test.
            try { Directory.Delete(m_Folder, true); } catch (IOException) { }
        }

        static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                // BaseDirectory ends with a separator, so it is trimmed first; otherwise
                // GetDirectoryName would return the same directory and the loop would not climb.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
