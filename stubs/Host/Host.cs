// Stand-in for the FenriVex desktop host and its TRW.dll: not the product's host. It serves the sales tax reconcile
// wizard (TaxReconcileWizard.dll) the calls the wizard makes into TRW.dll (host-contract.md), computing every answer
// from a plain company data file (company.xml), keeping the wizard's state beside it (company.state.xml), and it opens,
// closes and re-opens the wizard's windows the way the host does (contract §9).
//
// Under Mono the wizard's LoadLibrary/GetProcAddress reach the native shim libTRW.so (trw_shim.c); this class registers
// there delegates of the wizard's own delegate types (host-interop.md), so each call is a plain managed call into Host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Intuit.FenriVex.Features.TaxReconcileWizard;

namespace FenriVex.HostStandIn
{
    /// <summary>The host stand-in. One per process is current (<see cref="Current"/>): the wizard's calls go to it.</summary>
    public sealed class Host
    {
        public const string LogPrefix = "host: ";
        public const string DefaultSku = "PRO*";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>The host the wizard's calls go to (set by <see cref="Start"/>).</summary>
        public static Host Current { get; private set; }

        public string CompanyPath { get; }
        /// <summary>company.xml → company.state.xml, beside the company file.</summary>
        public string StatePath { get; }
        public string Sku { get; }
        public string MetadataXml => "<TRWMetadata><SKU>" + SecurityElement.Escape(Sku) + "</SKU></TRWMetadata>";
        /// <summary>The company data, in memory; saved to <see cref="CompanyPath"/> after each change.</summary>
        public XDocument Company { get; private set; }
        /// <summary>The wizard's state, key "screen,agency"; saved to <see cref="StatePath"/> after each change.</summary>
        public SortedDictionary<string, string> State { get; } = new SortedDictionary<string, string>(StringComparer.Ordinal);
        /// <summary>Every log line (also written to <see cref="LogWriter"/>, standard output by default).</summary>
        public List<string> LogLines { get; } = new List<string>();
        public TextWriter LogWriter { get; set; } = Console.Out;
        public bool DoBackup { get; private set; }
        public Form WizardForm { get; private set; }
        public Form SuccessForm { get; private set; }
        /// <summary>The message loop's context: it ends when no host window is left.</summary>
        public ApplicationContext Context { get; } = new ApplicationContext();

        readonly List<Form> openForms = new List<Form>();
        bool wizardClosingByHost;
        int pendingLaunches;

        public Host(string companyPath, string sku = DefaultSku)
        {
            CompanyPath = Path.GetFullPath(companyPath);
            string dir = Path.GetDirectoryName(CompanyPath);
            StatePath = Path.Combine(dir, Path.GetFileNameWithoutExtension(CompanyPath) + ".state.xml");
            Sku = string.IsNullOrEmpty(sku) ? DefaultSku : sku;
            Company = XDocument.Load(CompanyPath);
            if (File.Exists(StatePath))
                foreach (XElement s in XDocument.Load(StatePath).Root.Elements("State"))
                    State[Key((int)s.Attribute("screen"), (int)s.Attribute("agency"))] = s.Value;
        }

        /// <summary>Loads the company file (and its state file), makes the host current and registers its entry
        /// points in libTRW.so (once per process) so that the wizard's first call reaches it.</summary>
        public static Host Start(string companyPath, string sku = DefaultSku)
        {
            Host host = new Host(companyPath, sku);
            Current = host;
            Exports.RegisterOnce(host);
            host.Log("started: company {0}, state {1}, SKU {2}", host.CompanyPath, host.StatePath, host.Sku);
            return host;
        }

        public void Log(string format, params object[] args)
        {
            string line = LogPrefix + (args.Length == 0 ? format : string.Format(Inv, format, args)).Replace("\r", "").Replace("\n", " ");
            LogLines.Add(line);
            if (LogWriter != null) { LogWriter.WriteLine(line); LogWriter.Flush(); }
        }

        // ---------------------------------------------------------------------------------------------------------
        // Company data

        XElement Root => Company.Root;
        IEnumerable<XElement> Accounts => Root.Elements("Accounts").Elements("Account");
        static string Attr(XElement e, string name) => (string)e?.Attribute(name) ?? "";
        static decimal Num(XElement e, string name) => ParseAmount(Attr(e, name)) ?? 0m;
        static string Amt(decimal d) => d.ToString("0.00", Inv);
        static string Key(int screen, int agency) => screen.ToString(Inv) + "," + agency.ToString(Inv);

        public XElement Agency(int agencyId) =>
            Root.Elements("TaxAgencies").Elements("TaxAgency").FirstOrDefault(a => Attr(a, "id") == agencyId.ToString(Inv));

        static DateTime? Date(string s) =>
            DateTime.TryParseExact(s, "yyyy-MM-dd", Inv, DateTimeStyles.None, out DateTime d) ? d : (DateTime?)null;

        static decimal? ParseAmount(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            if (decimal.TryParse(s, NumberStyles.Number, Inv, out decimal d)) return d;
            if (decimal.TryParse(s, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out d)) return d;
            return null;
        }

        static string Ymd(int yyyy, int mm, int dd)
        {
            try { return new DateTime(yyyy, mm, dd).ToString("yyyy-MM-dd", Inv); }
            catch (ArgumentException) { return null; }
        }

        /// <summary>The agency's return periods ending on or before its last filed date, in date order.</summary>
        public List<XElement> FiledPeriods(int agencyId)
        {
            DateTime? last = Date(Attr(Agency(agencyId), "lastFiled"));
            if (last == null) return new List<XElement>();
            return Root.Elements("Periods").Where(p => Attr(p, "agency") == agencyId.ToString(Inv)).Elements("Period")
                .Where(p => Date(Attr(p, "end")) <= last).OrderBy(p => Attr(p, "start"), StringComparer.Ordinal).ToList();
        }

        /// <summary>The agency Amount (contract §3.3, §15.1): Σ(book sales tax − book purchase tax) over the filed periods
        /// + Σ other postings to its tax liability accounts (LiabilityPosting, and the lines of posted journal entries of
        /// this agency on its TOS/TOP account without a sales tax item: credit +, debit −) − Σ payments for the filed
        /// periods. A line with a sales tax item adjusts the next return (§10.3), not the filed periods' balance.</summary>
        public decimal AgencyAmount(int agencyId)
        {
            XElement agency = Agency(agencyId);
            DateTime? last = Date(Attr(agency, "lastFiled"));
            if (agency == null || last == null) return 0m;
            string id = agencyId.ToString(Inv);
            decimal book = Root.Elements("BookTax").Where(b => Attr(b, "agency") == id && Date(Attr(b, "end")) <= last)
                .Sum(b => Num(b, "salesTax") - Num(b, "purchTax"));
            decimal postings = Root.Elements("LiabilityPosting").Where(p => Attr(p, "agency") == id).Sum(p => Num(p, "amount"));
            var liability = new HashSet<string> { Attr(agency, "tosAccount"), Attr(agency, "topAccount") };
            liability.Remove("");
            bool CountsInBalance(XElement line) => liability.Contains(Attr(line, "account")) && Attr(line, "taxItem").Length == 0;
            foreach (XElement je in Root.Elements("PostedJournalEntries").Elements("JournalEntry").Where(j => Attr(j, "agency") == id))
            {
                if (CountsInBalance(je.Element("Credit"))) postings += Num(je, "amount");
                if (CountsInBalance(je.Element("Debit"))) postings -= Num(je, "amount");
            }
            decimal payments = Root.Elements("Payment").Where(p => Attr(p, "agency") == id && Date(Attr(p, "periodEnd")) <= last)
                .Sum(p => Num(p, "amount"));
            return book + postings - payments;
        }

        public void SaveCompany()
        {
            Company.Save(CompanyPath);
        }

        public void SaveState()
        {
            new XDocument(new XElement("WizardState",
                State.Select(kv => new XElement("State",
                    new XAttribute("screen", kv.Key.Split(',')[0]), new XAttribute("agency", kv.Key.Split(',')[1]), kv.Value))))
                .Save(StatePath);
        }

        // ---------------------------------------------------------------------------------------------------------
        // GetData (contract §3)

        /// <summary>GetData(dataId, agencyId, args): 0 accounts, 1 return-form lines, 2 tax agencies (slots 1 and 2),
        /// 3 filed return periods, 4 book tax per period. Never empty.</summary>
        public string GetData(int dataId, int agencyId, string args)
        {
            XElement result;
            switch (dataId)
            {
                case 0:
                    result = new XElement("AccountsList", Accounts.Select(a => new XElement("Row", new XElement("Col",
                        new XElement("Id", Attr(a, "id")), new XElement("Value", Attr(a, "name")), new XElement("Type", Attr(a, "type"))))));
                    break;
                case 1:
                {
                    XElement form = Root.Elements("ReturnForms").Elements("Form")
                        .FirstOrDefault(f => Agency(agencyId) != null && Attr(f, "type") == Attr(Agency(agencyId), "type"));
                    result = new XElement("SalesTaxReturnList", form?.Elements("Line").Select(l => new XElement("TaxLine",
                        new XElement("LineNo", Attr(l, "no")), new XElement("Description", l.Value))));
                    break;
                }
                case 2:
                    result = new XElement("TaxAgencyList", Root.Elements("TaxAgencies").Elements("TaxAgency")
                        .Where(a => Attr(a, "slot") == "1" || Attr(a, "slot") == "2").OrderBy(a => Attr(a, "slot"))
                        .Select(a => new XElement("TaxAgency",
                            new XElement("AgencyID", Attr(a, "id")),
                            new XElement("Agency", Attr(a, "name")),
                            new XElement("AgencyType", Attr(a, "type")),
                            new XElement("Amount", Amt(AgencyAmount(int.Parse(Attr(a, "id"), Inv)))),
                            new XElement("Date", Date(Attr(a, "lastFiled")) == null ? "-1" : Attr(a, "lastFiled")),
                            new XElement("IsInActive", Attr(a, "inactive") == "1" ? "1" : "0"))));
                    break;
                case 3:
                    result = new XElement("SalesTaxReturnsList", FiledPeriods(agencyId).Select(p => new XElement("SalesTaxReturn",
                        new XElement("StartDate", Attr(p, "start")), new XElement("EndDate", Attr(p, "end")))));
                    break;
                case 4:
                {
                    bool federal = Attr(Agency(agencyId), "type") == "1";
                    string tax = federal ? "GST" : "PST";
                    result = new XElement("ReconcileReview");
                    foreach (XElement p in FiledPeriods(agencyId))
                        foreach (XElement b in Root.Elements("BookTax").Where(b => Attr(b, "agency") == agencyId.ToString(Inv)
                                 && Attr(b, "start") == Attr(p, "start") && Attr(b, "end") == Attr(p, "end")))
                        {
                            result.Add(ReviewEntry(p, "Summary " + tax + " for sales", Num(b, "salesTax"), Num(b, "salesNet")));
                            result.Add(ReviewEntry(p, "Summary " + tax + " for purchases", Num(b, "purchTax"), Num(b, "purchNet")));
                        }
                    break;
                }
                default:
                    result = new XElement("UnknownData");
                    break;
            }
            string xml = result.ToString(SaveOptions.DisableFormatting);
            Log("GetData({0}, {1}, {2}) -> <{3}> with {4} entries", dataId, agencyId, args ?? "null",
                result.Name, result.Elements().Count());
            return xml;
        }

        static XElement ReviewEntry(XElement period, string item, decimal amount, decimal net) =>
            new XElement("Entry", new XElement("StartDate", Attr(period, "start")), new XElement("EndDate", Attr(period, "end")),
                new XElement("TaxItemLine", item), new XElement("Amount", Amt(amount)), new XElement("NetAmount", Amt(net)));

        // ---------------------------------------------------------------------------------------------------------
        // Filed-return line store (contract §4)

        XElement FindReturn(int agencyId, string start, string end, bool create)
        {
            XElement filed = Root.Element("FiledReturns");
            XElement ret = filed?.Elements("Return").FirstOrDefault(r =>
                Attr(r, "agency") == agencyId.ToString(Inv) && Attr(r, "start") == start && Attr(r, "end") == end);
            if (ret != null || !create) return ret;
            if (filed == null) Root.Add(filed = new XElement("FiledReturns"));
            filed.Add(ret = new XElement("Return", new XAttribute("agency", agencyId), new XAttribute("start", start), new XAttribute("end", end)));
            return ret;
        }

        /// <summary>Positional values of a Return element; "-" = no value stored.</summary>
        static List<string> Lines(XElement ret) =>
            ret == null ? new List<string>() : ret.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        public string ReadTaxAgencyRecords(int agencyId, int stMm, int stDd, int stYyyy, int endMm, int endDd, int endYyyy)
        {
            string start = Ymd(stYyyy, stMm, stDd), end = Ymd(endYyyy, endMm, endDd);
            List<string> lines = Lines(FindReturn(agencyId, start, end, false));
            XElement set = new XElement("TaxAgencyRecordSet");
            for (int i = 0; i < lines.Count; i++)
            {
                decimal? v = ParseAmount(lines[i]);
                if (v != null)
                    set.Add(new XElement("TaxReturnLine", new XElement("TaxLineId", (i + 1).ToString(Inv)), new XElement("Amount", Amt(v.Value))));
            }
            Log("ReadTaxAgencyRecords({0}, {1} .. {2}) -> {3} lines", agencyId, start, end, set.Elements().Count());
            return set.ToString(SaveOptions.DisableFormatting);
        }

        public int UpsertTaxLine(int agencyId, int stMm, int stDd, int stYyyy, int endMm, int endDd, int endYyyy, int taxLine, double amount)
        {
            string start = Ymd(stYyyy, stMm, stDd), end = Ymd(endYyyy, endMm, endDd);
            if (start == null || end == null || taxLine < 1 || taxLine > 64)
            {
                Log("UpsertTaxLine({0}, {1} .. {2}, line {3}) rejected", agencyId, start, end, taxLine);
                return 0;
            }
            XElement ret = FindReturn(agencyId, start, end, true);
            List<string> lines = Lines(ret);
            while (lines.Count < taxLine) lines.Add("-");
            lines[taxLine - 1] = ((decimal)amount).ToString("0.00##", Inv);
            ret.Value = string.Join(" ", lines);
            SaveCompany();
            Log("UpsertTaxLine({0}, {1} .. {2}, line {3}, {4})", agencyId, start, end, taxLine, lines[taxLine - 1]);
            return 1;
        }

        // ---------------------------------------------------------------------------------------------------------
        // State (contract §5, §6)

        public string GetState(int screenId, int agencyId)
        {
            State.TryGetValue(Key(screenId, agencyId), out string value);
            Log("GetState({0}, {1}) -> {2}", screenId, agencyId, value == null ? "(none)" : value.Length + " chars");
            return value;
        }

        public int SetState(int screenId, int agencyId, string xml)
        {
            if (string.IsNullOrEmpty(xml)) State.Remove(Key(screenId, agencyId));
            else State[Key(screenId, agencyId)] = xml;
            SaveState();
            Log("SetState({0}, {1}, {2})", screenId, agencyId, string.IsNullOrEmpty(xml) ? "cleared" : xml);
            return 1;
        }

        public int SetData(int screenId, int agencyId, string data)
        {
            if (screenId == 2 && string.IsNullOrEmpty(data))
            {
                State.Remove(Key(5, -2));
                SaveState();
                Log("SetData(2, {0}, \"\"): cleared state (5,-2)", agencyId);
                return 1;
            }
            Log("SetData({0}, {1}, \"{2}\"): ignored", screenId, agencyId, data);
            return 1;
        }

        // ---------------------------------------------------------------------------------------------------------
        // Commands, help, accounts, folders (contract §7, §8, §9)

        public int ExecuteCommand(int screenId, int linkId, string args)
        {
            string a = args ?? "";
            int url = a.IndexOf("url=", StringComparison.Ordinal);
            if (a == "report")
                Log("ExecuteCommand({0}, {1}): would open the sales tax liability report for agency {1} ({2})", screenId, linkId, Attr(Agency(linkId), "name"));
            else if (a.StartsWith("qbw:browser?", StringComparison.Ordinal))
                Log("ExecuteCommand({0}, {1}): would open the browser at {2}", screenId, linkId, url >= 0 ? a.Substring(url + 4) : a);
            else if (a.StartsWith("file:///", StringComparison.Ordinal))
                Log("ExecuteCommand({0}, {1}): would print the file {2}", screenId, linkId, a.Substring("file:///".Length));
            else if (a.Length == 0 && screenId == 6)
                Log("ExecuteCommand(6, {0}): would open File Sales Tax", linkId);
            else if (a.Length == 0 && screenId == 7)
                Log("ExecuteCommand(7, {0}): would open Pay Bills", linkId);
            else
            {
                Log("ExecuteCommand({0}, {1}, \"{2}\"): unknown command", screenId, linkId, a);
                return 0;
            }
            return 1;
        }

        public int ShowHelp(string topic, string action)
        {
            Log("ShowHelp: would {0} help topic {1}", action, topic);
            return 1;
        }

        public string GetTOSAccountName(int agencyId) => LiabilityAccount("GetTOSAccountName", "tosAccount", agencyId);
        public string GetTOPAccountName(int agencyId) => LiabilityAccount("GetTOPAccountName", "topAccount", agencyId);

        string LiabilityAccount(string call, string attr, int agencyId)
        {
            string name = Attr(Agency(agencyId), attr);
            Log("{0}({1}) -> {2}", call, agencyId, name.Length == 0 ? "none (0)" : name);
            return name.Length == 0 ? null : name;
        }

        /// <summary>CreateNewAccount: 1 income, 2 expense, 3 bank. Returns 0 and the new account's name (saved in the
        /// company file, appended so that the other accounts keep their order), or -1 for another type.</summary>
        public int CreateNewAccount(int accountType, out string name)
        {
            string kind = accountType == 1 ? "Income" : accountType == 2 ? "Expense" : accountType == 3 ? "Bank" : null;
            string code = accountType == 1 ? "10" : accountType == 2 ? "12" : "0";
            name = null;
            if (kind == null) { Log("CreateNewAccount(type {0}) -> -1 (unknown type)", accountType); return -1; }
            var names = new HashSet<string>(Accounts.Select(a => Attr(a, "name")));
            int n = 1;
            while (names.Contains("New " + kind + " " + n)) n++;
            name = "New " + kind + " " + n;
            int id = Accounts.Select(a => int.TryParse(Attr(a, "id"), out int i) ? i : 0).DefaultIfEmpty(0).Max() + 1;
            XElement accounts = Root.Element("Accounts");
            if (accounts == null) Root.AddFirst(accounts = new XElement("Accounts"));
            accounts.Add(new XElement("Account", new XAttribute("id", id), new XAttribute("name", name), new XAttribute("type", code)));
            SaveCompany();
            Log("CreateNewAccount(type {0}) -> 0, account {1} \"{2}\" (type {3})", accountType, id, name, code);
            return 0;
        }

        /// <summary>A writable folder with a trailing separator: TRWHost/ beside the company file.</summary>
        public string GetDefaultInstallFolder()
        {
            string dir = Path.Combine(Path.GetDirectoryName(CompanyPath), "TRWHost") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            Log("GetDefaultInstallFolder -> {0}", dir);
            return dir;
        }

        public void SetDoBackup(int backup)
        {
            DoBackup = backup != 0;
            Log("SetDoBackup({0})", backup);
        }

        // ---------------------------------------------------------------------------------------------------------
        // Journal entries (contract §10)

        /// <summary>Copies the company file to company.backup.xml.</summary>
        public void BackupCompany()
        {
            string backup = Path.Combine(Path.GetDirectoryName(CompanyPath), Path.GetFileNameWithoutExtension(CompanyPath) + ".backup.xml");
            File.Copy(CompanyPath, backup, true);
            Log("backed up the company file to {0}", backup);
        }

        /// <summary>Posts the GJEEntry elements of state (5,-3) as JournalEntry elements of the company file and clears
        /// (5,-3). Negative amount → sides swapped, |amount|. Entries with a placeholder (CREDIT_ACCOUNT/DEBIT_ACCOUNT)
        /// or empty account, or a zero or unreadable amount, are rejected and logged. Returns the number posted.</summary>
        public int PostJournalEntries()
        {
            State.TryGetValue(Key(5, -3), out string xml);
            if (string.IsNullOrEmpty(xml)) { Log("no journal entries to post in state (5,-3)"); return 0; }
            XDocument doc;
            try { doc = XDocument.Parse(xml); }
            catch (XmlException e) { Log("state (5,-3) is not XML, nothing posted: {0}", e.Message); return 0; }

            XElement posted = Root.Element("PostedJournalEntries");
            if (posted == null) Root.Add(posted = new XElement("PostedJournalEntries"));
            int nextId = posted.Elements("JournalEntry").Select(j => int.TryParse(Attr(j, "id"), out int i) ? i : 0).DefaultIfEmpty(0).Max() + 1;
            var accountNames = new HashSet<string>(Accounts.Select(a => Attr(a, "name")));
            var taxItems = new HashSet<string>(Root.Elements("TaxItems").Elements("TaxItem").Select(t => Attr(t, "name")));
            int count = 0, index = 0;
            foreach (XElement g in doc.Descendants("GJEEntry"))
            {
                index++;
                string F(string n) => ((string)g.Element(n) ?? "").Trim();
                string[] debit = { F("DebitAccount"), F("PDebitName"), F("DebitMemo"), F("PDebitTaxItem"), F("PDebitReturnLineId") };
                string[] credit = { F("CreditAccount"), F("PCreditName"), F("CreditMemo"), F("PCreditTaxItem"), F("PCreditReturnLineId") };
                decimal? amount = ParseAmount(F("ReconcileAmount"));
                string problem =
                    new[] { debit[0], credit[0] }.Any(a => a == "CREDIT_ACCOUNT" || a == "DEBIT_ACCOUNT") ? "an account placeholder is left" :
                    debit[0].Length == 0 || credit[0].Length == 0 ? "an account is empty" :
                    amount == null ? "the amount \"" + F("ReconcileAmount") + "\" is not a number" :
                    amount == 0m ? "the amount is zero" : null;
                if (problem != null)
                {
                    Log("journal entry {0} rejected ({1}): Dr \"{2}\" / Cr \"{3}\" {4}", index, problem, debit[0], credit[0], F("ReconcileAmount"));
                    continue;
                }
                if (amount < 0) { string[] t = debit; debit = credit; credit = t; amount = -amount; }
                foreach (string a in new[] { debit[0], credit[0] }.Where(a => !accountNames.Contains(a)))
                    Log("warning: journal entry {0}: account \"{1}\" is not in the company file", index, a);
                foreach (string t in new[] { debit[3], credit[3] }.Where(t => t.Length > 0 && !taxItems.Contains(t)))
                    Log("warning: journal entry {0}: tax item \"{1}\" is not in the company file", index, t);
                string date = F("Date");
                if (Date(date) == null && DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d))
                    date = d.ToString("yyyy-MM-dd", Inv);
                posted.Add(new XElement("JournalEntry",
                    new XAttribute("id", nextId), new XAttribute("date", date), new XAttribute("agency", F("TaxAgencyId")),
                    new XAttribute("amount", Amt(amount.Value)), Side("Debit", debit), Side("Credit", credit)));
                Log("posted journal entry {0}: {1} Dr {2} ({3}) / Cr {4} ({5}) {6}{7}", nextId, date, debit[0], debit[1], credit[0], credit[1],
                    Amt(amount.Value), debit[3].Length + credit[3].Length > 0 ? ", tax item " + debit[3] + credit[3] + " line " + debit[4] + credit[4] : "");
                nextId++;
                count++;
            }
            SaveCompany();
            State.Remove(Key(5, -3));
            SaveState();
            Log("posted {0} journal entries, cleared state (5,-3)", count);
            return count;
        }

        static XElement Side(string name, string[] s) =>
            new XElement(name, new XAttribute("account", s[0]), new XAttribute("name", s[1]), new XAttribute("memo", s[2]),
                new XAttribute("taxItem", s[3]), new XAttribute("returnLine", s[4]));

        // ---------------------------------------------------------------------------------------------------------
        // Windows (contract §9)

        /// <summary>Opens the wizard (ReconcileWizardAgent.LaunchUI) and shows its window; null if it failed to open.
        /// A wizard window already open is brought to the front instead.</summary>
        public Form LaunchWizard()
        {
            if (WizardForm != null && !WizardForm.IsDisposed) { WizardForm.Activate(); return WizardForm; }
            IntPtr handle = ReconcileWizardAgent.GetInstance().LaunchUI(MetadataXml);
            Log("LaunchUI({0}) -> 0x{1:x}", MetadataXml, handle.ToInt64());
            Form form = AsForm(handle, "Sales Tax Reconcile Wizard");
            if (form == null) { Log("the wizard did not open"); return null; }
            WizardForm = form;
            wizardClosingByHost = false;
            form.KeyPreview = true;
            form.KeyDown += OnWizardKeyDown;
            form.FormClosing += OnWizardClosing;
            Track(form);
            form.Show();
            return form;
        }

        /// <summary>What the host does when the user closes the wizard window: ReconcileWizardAgent.SaveAndClose(),
        /// which saves and calls CloseReconcileForm. The window is closed anyway if the wizard did not close it.</summary>
        public void SaveAndClose()
        {
            Log("SaveAndClose: asking the wizard to save and close");
            try { ReconcileWizardAgent.GetInstance().SaveAndClose(); }
            finally
            {
                if (WizardForm != null && !wizardClosingByHost)
                {
                    Log("the wizard did not close its window: closing it");
                    CloseWizardWindow();
                }
            }
        }

        /// <summary>What the host does on Ctrl+S or F2 in the wizard window: ReconcileWizardAgent.Save().</summary>
        public void Save()
        {
            Log("Save: asking the wizard to save its state");
            ReconcileWizardAgent.GetInstance().Save();
        }

        void OnWizardKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 || (e.Control && e.KeyCode == Keys.S))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Save();
            }
        }

        void OnWizardClosing(object sender, FormClosingEventArgs e)
        {
            if (wizardClosingByHost || sender != WizardForm) return;
            e.Cancel = true;   // the wizard closes it itself (CloseReconcileForm) after saving
            Log("the user closed the wizard window");
            Later(SaveAndClose);
        }

        /// <summary>CloseReconcileForm: closes the wizard window (more calls are harmless). After SetDoBackup(1): backs up
        /// the company file, posts the journal entries of state (5,-3), clears it and opens the success form.</summary>
        public void CloseReconcileForm()
        {
            Log("CloseReconcileForm{0}", WizardForm == null || wizardClosingByHost ? " (already closed)" : "");
            CloseWizardWindow();
            if (!DoBackup) return;
            DoBackup = false;
            BackupCompany();
            PostJournalEntries();
            pendingLaunches++;
            Later(() => { pendingLaunches--; LaunchSuccess(); });
        }

        void CloseWizardWindow()
        {
            Form form = WizardForm;
            if (form == null || wizardClosingByHost) return;
            wizardClosingByHost = true;
            form.Hide();
            Later(() => { form.Close(); if (WizardForm == form) WizardForm = null; });
        }

        /// <summary>Opens the success form (ReconcileWizardAgent.LaunchSuccessUI) and shows it.</summary>
        public Form LaunchSuccess()
        {
            IntPtr handle = ReconcileWizardAgent.GetInstance().LaunchSuccessUI(MetadataXml);
            Log("LaunchSuccessUI -> 0x{0:x}", handle.ToInt64());
            Form form = AsForm(handle, "Sales Tax Reconcile Wizard");
            if (form == null) { Log("the success form did not open"); ScheduleExitCheck(); return null; }
            SuccessForm = form;
            Track(form);
            form.Show();
            return form;
        }

        public void CloseReconcileSuccessForm()
        {
            Log("CloseReconcileSuccessForm");
            Form form = SuccessForm;
            SuccessForm = null;
            if (form != null && !form.IsDisposed) { form.Hide(); Later(form.Close); }
            ScheduleExitCheck();
        }

        public void HideSuccessFormWindow()
        {
            Log("HideSuccessFormWindow");
            SuccessForm?.Hide();
            ScheduleExitCheck();
        }

        public void LaunchReconcileWizard()
        {
            Log("LaunchReconcileWizard");
            pendingLaunches++;
            Later(() => { pendingLaunches--; if (LaunchWizard() == null) ScheduleExitCheck(); });
        }

        /// <summary>Opens the wizard and runs the message loop until no host window is left. 0 = ok, 1 = the wizard
        /// did not open.</summary>
        public int Run()
        {
            if (LaunchWizard() == null) return 1;
            Application.Run(Context);
            Log("exit");
            return 0;
        }

        Form AsForm(IntPtr handle, string title)
        {
            if (handle == IntPtr.Zero) return null;
            Control control = Control.FromHandle(handle);
            if (control == null) { Log("no window for handle 0x{0:x}", handle.ToInt64()); return null; }
            if (control is Form form) return form;
            // Not a Form: host it in one.
            form = new Form { Text = title, ClientSize = control.Size, StartPosition = FormStartPosition.CenterScreen };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            return form;
        }

        void Track(Form form)
        {
            openForms.Add(form);
            form.FormClosed += (s, e) =>
            {
                openForms.Remove(form);
                if (WizardForm == form) WizardForm = null;
                if (SuccessForm == form) SuccessForm = null;
                ScheduleExitCheck();
            };
        }

        void ScheduleExitCheck()
        {
            Later(() =>
            {
                if (pendingLaunches == 0 && !openForms.Any(f => f.Visible) && Application.MessageLoop)
                {
                    Log("no window left");
                    Context.ExitThread();
                }
            });
        }

        /// <summary>Runs the action after the current message when a message loop runs (so the wizard's own code
        /// finishes first), at once otherwise (tests driving the host without a loop).</summary>
        static void Later(Action action)
        {
            if (Application.MessageLoop && SynchronizationContext.Current is WindowsFormsSynchronizationContext context)
                context.Post(_ => action(), null);
            else
                action();
        }

        // ---------------------------------------------------------------------------------------------------------
        // The TRW.dll entry points, registered in libTRW.so

        /// <summary>Delegate types of the host's own for the wizard's plain DllImports of TRW.dll (these pass through
        /// the shim's real C exports).</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public delegate int ShowHelpProc(string topic, string action);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int UpsertTaxLineProc(int agency, int stMm, int stDd, int stYyyy, int endMm, int endDd, int endYyyy, int taxLine, double amount);

        /// <summary>Forwarders with the signatures of the wizard's delegate types, calling <see cref="Current"/>.</summary>
        public static class Exports
        {
            [DllImport("libTRW.so")]
            static extern int RegisterProc(string name, IntPtr proc);

            const string ProxyType = "Intuit.FenriVex.Features.TaxReconcileWizard.QBDataRetrieverProxy";

            /// <summary>Export name → QBDataRetrieverProxy field whose delegate type the wizard binds it to.</summary>
            public static readonly string[,] Bindings =
            {
                { "GetData", "m_pFuncGetData" }, { "ReadTaxAgencyRecords", "m_pFuncGetTaxAgencyData" },
                { "SetData", "m_pFuncSetData" },
                { "GetState", "m_pFuncGetState" }, { "SetState", "m_pFuncSetState" },
                { "ExecuteCommand", "m_pFuncExecCmd" }, { "SetDoBackup", "m_pFuncSetDoBackupCmd" },
                { "CloseReconcileForm", "m_pFuncCloseWizard" }, { "HideSuccessFormWindow", "m_pFuncHideSuccessForm" },
                { "CloseReconcileSuccessForm", "m_pFuncCloseSuccessForm" },
                { "LaunchReconcileWizard", "m_pFuncLaunchWizard" }, { "GetTOSAccountName", "m_pFuncGetTOSAccountName" },
                { "GetTOPAccountName", "m_pFuncGetTOPAccountName" }, { "GetDefaultInstallFolder", "m_pFuncGetDefaultInstallFolder" },
                { "CreateNewAccount", "m_pFuncCreateNewAccount" },
            };

            /// <summary>The registered delegates, kept alive for the life of the process.</summary>
            public static readonly List<Delegate> Registered = new List<Delegate>();

            /// <summary>Registers the entry points in libTRW.so, once per process (the wizard binds them once, on
            /// its first call); they always call the current host.</summary>
            public static void RegisterOnce(Host host)
            {
                if (Registered.Count > 0) return;
                Type proxy = typeof(ReconcileWizardAgent).Assembly.GetType(ProxyType, true);
                for (int i = 0; i < Bindings.GetLength(0); i++)
                {
                    string name = Bindings[i, 0];
                    // The field's type only: reading the field would run the proxy's static constructor too early.
                    FieldInfo field = proxy.GetField(Bindings[i, 1], BindingFlags.NonPublic | BindingFlags.Static);
                    MethodInfo method = typeof(Exports).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
                    try
                    {
                        if (field == null) throw new MissingFieldException(ProxyType, Bindings[i, 1]);
                        Register(name, Delegate.CreateDelegate(field.FieldType, method));
                    }
                    catch (Exception e)
                    {
                        host.Log("could not register {0}: {1}", name, e.Message);
                    }
                }
                Register("ShowHelp", new ShowHelpProc((t, a) => Current.ShowHelp(t, a)));
                Register("UpsertTaxLine", new UpsertTaxLineProc((a, sm, sd, sy, em, ed, ey, l, v) => Current.UpsertTaxLine(a, sm, sd, sy, em, ed, ey, l, v)));
                host.Log("registered {0} entry points in libTRW.so", Registered.Count);
            }

            static void Register(string name, Delegate d)
            {
                Registered.Add(d);
                if (RegisterProc(name, Marshal.GetFunctionPointerForDelegate(d)) == 0)
                    throw new InvalidOperationException("libTRW.so: RegisterProc(" + name + ") failed");
            }

            static int GetData(int id, int agency, string args, string[] o) { o[0] = Current.GetData(id, agency, args); return 1; }
            static int ReadTaxAgencyRecords(int a, int sm, int sd, int sy, int em, int ed, int ey, string[] o)
            { o[0] = Current.ReadTaxAgencyRecords(a, sm, sd, sy, em, ed, ey); return 1; }
            static int SetData(int screen, int agency, string data) => Current.SetData(screen, agency, data);
            static int GetState(int screen, int agency, string[] o) { o[0] = Current.GetState(screen, agency); return 1; }
            static int SetState(int screen, int agency, string xml) => Current.SetState(screen, agency, xml);
            static int ExecuteCommand(int screen, int link, string args) => Current.ExecuteCommand(screen, link, args);
            static void SetDoBackup(int backup) => Current.SetDoBackup(backup);
            static void CloseReconcileForm() => Current.CloseReconcileForm();
            static void HideSuccessFormWindow() => Current.HideSuccessFormWindow();
            static void CloseReconcileSuccessForm() => Current.CloseReconcileSuccessForm();
            static void LaunchReconcileWizard() => Current.LaunchReconcileWizard();
            static int GetTOSAccountName(int agency, string[] o) { o[0] = Current.GetTOSAccountName(agency); return o[0] == null ? 0 : 1; }
            static int GetTOPAccountName(int agency, string[] o) { o[0] = Current.GetTOPAccountName(agency); return o[0] == null ? 0 : 1; }
            static void GetDefaultInstallFolder(string[] o) => o[0] = Current.GetDefaultInstallFolder();
            static int CreateNewAccount(string[] o, int type) { int r = Current.CreateNewAccount(type, out string n); o[0] = n; return r; }
        }
    }
}
