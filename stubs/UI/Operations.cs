// Stands in for the FenriVex desktop's own UI library (which can't be had):
// the host's logging object, reduced to what the wizard calls. Writes one line per message
// to standard error; never shows a dialog.
using System;

namespace Intuit.FenriVex.UI.InterOpUtils
{
    public static class Operations
    {
        private static readonly OperationsManager s_Manager = new OperationsManager();

        public static OperationsManager Manager
        {
            get { return s_Manager; }
        }
    }

    public class OperationsManager
    {
        public void SEVERE_ERROR_MSG(string format, params object[] args) { Write("SEVERE_ERROR", format, args); }

        public void ERROR_MSG(string format, params object[] args) { Write("ERROR", format, args); }

        public void WARNING_MSG(string format, params object[] args) { Write("WARNING", format, args); }

        public void DBG_WARNING_MSG(string format, params object[] args) { Write("DBG_WARNING", format, args); }

        public void CHECKPOINT_MSG(string format, params object[] args) { Write("CHECKPOINT", format, args); }

        // Returns the condition; logs the message when it is false.
        public bool VERIFY_MSG(bool condition, string message)
        {
            if (!condition)
            {
                Write("VERIFY", message, null);
            }
            return condition;
        }

        private static void Write(string level, string format, object[] args)
        {
            string text = format ?? string.Empty;
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(format, args);
                }
                catch (FormatException)
                {
                    text = format + " [" + string.Join(", ", args) + "]";
                }
            }
            Console.Error.WriteLine("[" + level + "] " + text);
        }
    }
}
