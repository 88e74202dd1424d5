// Stand-in for the FenriVex desktop host and its TRW.dll: the program's entry point (the host logic is in Host.cs).
//   mono FenriVexHost.exe [--company path/to/company.xml] [--sku SKU]
// Default company file: company.xml in the program's folder (the build copies the example there when absent);
// the wizard's state goes beside it (company.state.xml).
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FenriVex.HostStandIn
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string company = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "company.xml");
            string sku = Host.DefaultSku;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--company" && i + 1 < args.Length) company = args[++i];
                else if (args[i] == "--sku" && i + 1 < args.Length) sku = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: FenriVexHost.exe [--company path/to/company.xml] [--sku SKU]");
                    return 2;
                }
            }
            if (!File.Exists(company))
            {
                Console.Error.WriteLine("FenriVexHost: no company file " + Path.GetFullPath(company));
                return 2;
            }

            // The wizard parses amounts in the current culture and expects '.' as the decimal separator (contract §2.7).
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");

            Host host = Host.Start(company, sku);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => host.Log("unhandled exception in the wizard: {0}", e.Exception);
            return host.Run();
        }
    }
}
