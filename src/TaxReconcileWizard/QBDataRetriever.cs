/*
 * Binds the wizard's managed code to the native TRW.dll in two ways: three functions are declared
 * with DllImport, and the rest are looked up by export name once, when the static constructor runs
 * Initialize, and kept as delegates in private static fields. Each internal wrapper forwards its
 * arguments to one of those delegates. Wrappers that receive text from native code pass a
 * one-element string array and copy element 0 into their out parameter. A delegate that Initialize
 * could not bind stays null, and calling its wrapper then throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Intuit.FenriVex.Features.TaxReconcileWizard.Controller;

namespace Intuit.FenriVex.Features.TaxReconcileWizard
{
    internal static class QBDataRetrieverProxy
    {
        #region External Methods

        /// <summary>
        /// These externs are bound by the runtime's P/Invoke loader when first called, so whether
        /// they can be called does not depend on what Initialize managed to bind.
        /// </summary>
        [DllImport("TRW.dll")]
        public static extern int UpsertTaxLine(int taxAgencyId, int st_mm, int st_dd, int st_yyyy,
            int end_mm, int end_dd, int end_yyyy,
            int taxLine, double amount);

        /// <summary>
        /// pAmount is marshaled as a double array that the caller allocates, and its length is not
        /// checked here.
        /// </summary>
        [DllImport("TRW.dll")]
        public static extern int Read(int taxAgencyId, int st_mm, int st_dd, int st_yy,
            int end_mm, int end_dd, int end_yy, int taxLine, double[] pAmount);

        [DllImport("TRW.dll")]
        public static extern int ShowHelp(string sTopic, string sAction);

        #endregion

        #region Internal Methods

        /// <summary>
        /// Calls the delegate bound from the "ReadTaxAgencyRecords" export and returns its status
        /// unchanged.
        /// </summary>
        internal static int ReadTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm,
                                int end_dd, int end_yy, out string dataXml)
        {
            // The out parameter must be assigned before returning. This value is replaced below by
            // element 0 of the array, which is null if the native call left it unset.
            dataXml = string.Empty;

            string[] args = new string[1];
            int result = m_pFuncGetTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, args);
            dataXml = args[0];

            return result;
        }

        /// <summary>
        /// Forwards to the delegate bound from the "WriteTaxAgencyRecords" export and returns the
        /// native status as is.
        /// </summary>
        internal static int WriteTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm,
                                int end_dd, int end_yy, string dataXml)
        {
            return m_pFuncPutTaxAgencyData(taxAgencyId, st_mm, st_dd, st_yy, end_mm, end_dd, end_yy, dataXml);
        }

        #endregion
        #region Static Constructor

        /// <summary>
        /// Runs once, before any member is first used. The static field initializers at the bottom
        /// of the class run before this body, so their null assignments do not undo Initialize.
        /// Initialize's result is discarded, so a failed load only shows up when a wrapper is
        /// called.
        /// </summary>
        static QBDataRetrieverProxy()
        {
            Initialize();
        }

        #endregion

        /// <summary>
        /// Ignores the native return value and always returns 1. Callers only learn of problems
        /// through dataXml, which may be null.
        /// </summary>
        internal static int GetData(int wizardScreenId, int taxAgencyId, string args, out string dataXml)
        {
            dataXml = string.Empty;

            string[] pszData = new string[1];
            m_pFuncGetData(wizardScreenId, taxAgencyId, args, pszData);
            dataXml = pszData[0];

            return 1;
        }

        /// <summary>
        /// Encodes the input as UTF-16 little-endian bytes, cuts the string at the first zero byte,
        /// and decodes those same bytes as UTF-8. Characters above 255 are then replaced with a
        /// character built from a single byte. Empty input returns string.Empty, and null input
        /// makes GetBytes throw ArgumentNullException.
        /// </summary>
        private static string GetUnicodeString(string unicodeBytesData)
        {
            string stringContent = string.Empty;
            UnicodeEncoding unicodeEncoding = new UnicodeEncoding();

            byte[] unicodeEncodedBytes = unicodeEncoding.GetBytes(unicodeBytesData);
            int totalLength = unicodeEncodedBytes.Length;

            if (totalLength > 0)
            {
                // -1 means no zero byte was found, and the truncation check below then leaves the
                // string whole.
                int nullCharLocation = -1;
                // Find out index location where special character is found
                int incrementor;
                // For a character below 256 the high byte is 0, so the scan usually stops early.
                // For example, "AB" encodes to 41 00 42 00 and the loop stops at index 1.
                for (incrementor = 0; incrementor < totalLength; incrementor++)
                {
                    if (unicodeEncodedBytes[incrementor] == 0)
                    {
                        nullCharLocation = incrementor;
                        break;
                    }
                }

                // Convert bytes to string
                UTF8Encoding ascii = new UTF8Encoding();
                // Each zero byte decodes to its own '\0' character, so "AB" becomes "A\0B\0",
                // which is four characters. Cutting at index 1 below leaves "A".
                stringContent = ascii.GetString(unicodeEncodedBytes);

                // The upper bound keeps Remove from throwing when the byte index is past the end
                // of the decoded string.
                if (nullCharLocation >= 0 && nullCharLocation < stringContent.Length)
                {
                    // If null character is found, truncate string from that point
                    stringContent = stringContent.Remove(nullCharLocation);
                }

                // If character bits are more than 255 then its a double-byte character
                for (int charIndex = 0; charIndex < stringContent.Length; charIndex++)
                {
                    // Byte sequences that are not valid UTF-8 decode to U+FFFD, which is above
                    // 255, so they also take this branch.
                    if (stringContent[charIndex] > 255)
                    {
                        // Replace confused ASCII character with Unicode bytes
                        string doubleByte = unicodeEncoding.GetString(new byte[] { unicodeEncodedBytes[charIndex], 0 });
                        // The new character comes from the byte at the same index as the
                        // character, paired with a zero high byte, so its value is always between
                        // 0 and 255. Replace swaps every occurrence of the old character in the
                        // string, not only the one at charIndex.
                        stringContent = stringContent.Replace(stringContent[charIndex], doubleByte[0]);
                    }
                }
            }

            return stringContent;
        }

        /// <summary>
        /// Its delegate is bound only if GetData, ReadTaxAgencyRecords or WriteTaxAgencyRecords was
        /// found earlier in Initialize. Otherwise the call throws.
        /// </summary>
        internal static int SetData(int wizardScreenId, int taxAgencyId, string strData)
        {
            return m_pFuncSetData(wizardScreenId, taxAgencyId, strData);
        }

        /// <summary>
        /// Its delegate is bound under the same condition as SetData, and the native status is
        /// returned unchanged.
        /// </summary>
        internal static int ExecuteCommand(int wizardScreenId, int commandId, string strArgs)
        {
            return m_pFuncExecCmd(wizardScreenId, commandId, strArgs);
        }

        /// <summary>
        /// Like GetData, it discards the native result and always returns 1. stateXml may come back
        /// null.
        /// </summary>
        internal static int GetState(int wizardScreenId, int taxAgencyId, out string stateXml)
        {
            stateXml = string.Empty;

            string[] pszState = new string[1];
            m_pFuncGetState(wizardScreenId, taxAgencyId, pszState);
            stateXml = pszState[0];

            return 1;
        }

        /// <summary>
        /// Returns the native status from the "SetState" export. That delegate is bound only if an
        /// earlier ungated lookup succeeded.
        /// </summary>
        internal static int SetState(int wizardScreenId, int taxAgencyId, string strState)
        {
            return m_pFuncSetState(wizardScreenId, taxAgencyId, strState);
        }

        /// <summary>
        /// Bound from the export named "CloseReconcileForm", not from one matching this method's
        /// name.
        /// </summary>
        internal static void CloseWizardWindow()
        {
            m_pFuncCloseWizard();
        }

        /// <summary>
        /// Bound from the "CloseReconcileSuccessForm" export.
        /// </summary>
        internal static void CloseSuccessFormWindow()
        {
            m_pFuncCloseSuccessForm();
        }

        /// <summary>
        /// Bound from the "LaunchReconcileWizard" export, and only after an earlier ungated lookup
        /// succeeded.
        /// </summary>
        internal static void LaunchWizardWindow()
        {
            m_pFuncLaunchWizard();
        }

        /// <summary>
        /// The flag is passed to native code as a plain int, and any native result is dropped.
        /// </summary>
        internal static void SetDoBackup(int backup) {
            m_pFuncSetDoBackupCmd(backup);
        }

        internal static void HideSuccessFormWindow()
        {
            m_pFuncHideSuccessForm();
        }

        /// <summary>
        /// Uses the same one-element array handoff as ReadTaxAgencyData and returns the native
        /// status.
        /// </summary>
        internal static int GetTOSAccountName(int taxAgencyId, out string acntName) {
            acntName = string.Empty;
            string[] lpAcntName = new string[1];
            int retVal = m_pFuncGetTOSAccountName(taxAgencyId, lpAcntName);
            acntName = lpAcntName[0];
            return retVal;
        }

        internal static int GetTOPAccountName(int taxAgencyId, out string acntName)
        {
            acntName = string.Empty;
            string[] lpAcntName = new string[1];
            int retVal = m_pFuncGetTOPAccountName(taxAgencyId, lpAcntName);
            acntName = lpAcntName[0];
            return retVal;
        }

        /// <summary>
        /// The native function takes the array first and the account type second, which is the
        /// reverse of this method's parameter order.
        /// </summary>
        internal static int CreateNewAccount(out string acntName,int accountType) {
            acntName = string.Empty;
            string[] lpAcntName = new string[1];
            int retVal = m_pFuncCreateNewAccount(lpAcntName,accountType);
            acntName = lpAcntName[0];
            return retVal;
        }

        /// <summary>
        /// Returns no status. pathName is null if native code left the array element unset.
        /// </summary>
        internal static void GetDefaultInstallFolder(out string pathName) {
            pathName = string.Empty;
            string[] path = new string[1];
            m_pFuncGetDefaultInstallFolder(path);
            pathName = path[0];
        }

        /// <summary>
        /// Always returns 1, whatever the native call does with the ref argument.
        /// </summary>
        internal static int CreateGJEntry(ReconcileGJEData reconcileGJEData) {
            m_pFuncCreateGJEntry(ref reconcileGJEData);
            return 1;
        }

        /// <summary>
        /// Five lookups (GetData, ReadTaxAgencyRecords, WriteTaxAgencyRecords, GetState,
        /// CreateGJEntry) bind whenever their export exists. The rest bind only if returnValue is
        /// already true. Because returnValue is only ever set to true, the gated ones succeed once
        /// any earlier ungated lookup has. For example, if only SetData and GetState exist, SetData
        /// stays null while GetState and everything after it can bind.
        /// </summary>
        private static bool Initialize()
        {
            bool returnValue = false;

            // Load the TaxReconcileWizard.DLL
            if (IntPtr.Zero == m_pReconcileWizardDll)
            {
                m_pReconcileWizardDll = NativeMethods.LoadLibrary("TRW.dll");

                // Get pointers to all the functions
                IntPtr pAddr = IntPtr.Zero;
                // If LoadLibrary returns a zero handle, every delegate stays null and the method
                // returns false.
                if (m_pReconcileWizardDll != IntPtr.Zero)
                {
                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "GetData");
                    if (pAddr != IntPtr.Zero)
                    {
                        m_pFuncGetData = (GetData)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetData));
                        returnValue = true;
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "ReadTaxAgencyRecords");
                    if (pAddr != IntPtr.Zero)
                    {
                        m_pFuncGetTaxAgencyData = (GetTaxAgencyData)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetTaxAgencyData));
                        returnValue = true;
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "WriteTaxAgencyRecords");
                    if (pAddr != IntPtr.Zero)
                    {
                        m_pFuncPutTaxAgencyData = (PutTaxAgencyData)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(PutTaxAgencyData));
                        returnValue = true;
                    }

                    // This is the first gated lookup. It binds only if one of the three lookups
                    // above found its export.
                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "SetData");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncSetData = (SetData)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(SetData));
                            returnValue = true;
                        }
                    }

                    // This lookup is ungated, so a found GetState also turns on binding for the
                    // gated lookups that follow.
                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "GetState");
                    if (pAddr != IntPtr.Zero)
                    {
                        m_pFuncGetState = (GetState)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetState));
                        returnValue = true;
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "SetState");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncSetState = (SetState)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(SetState));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "ExecuteCommand");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncExecCmd = (ExecuteCommand)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(ExecuteCommand));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "SetDoBackup");
                    if (pAddr != IntPtr.Zero) {
                        if (returnValue == true) {
                            m_pFuncSetDoBackupCmd = (SetDoBackup)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(SetDoBackup));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "CloseReconcileForm");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncCloseWizard = (CloseWizardWindow)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(CloseWizardWindow));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "HideSuccessFormWindow");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncHideSuccessForm = (HideSuccessFormWindow)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(HideSuccessFormWindow));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "CloseReconcileSuccessForm");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncCloseSuccessForm = (CloseSuccessFormWindow)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(CloseSuccessFormWindow));
                            returnValue = true;
                        }
                    }

                    // This lookup is ungated, like GetData and GetState.
                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "CreateGJEntry");
                    if (pAddr != IntPtr.Zero)
                    {
                        m_pFuncCreateGJEntry = (CreateGJEntry)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(CreateGJEntry));
                        returnValue = true;
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "LaunchReconcileWizard");
                    if (pAddr != IntPtr.Zero)
                    {
                        if (returnValue == true)
                        {
                            m_pFuncLaunchWizard = (LaunchWizardWindow)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(LaunchWizardWindow));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "GetTOSAccountName");
                    if (pAddr != IntPtr.Zero) {
                        if (returnValue == true) {
                            m_pFuncGetTOSAccountName = (GetTOSAccountName)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetTOSAccountName));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "GetTOPAccountName");
                    if (pAddr != IntPtr.Zero) {
                        if (returnValue == true) {
                            m_pFuncGetTOPAccountName = (GetTOPAccountName)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetTOPAccountName));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "GetDefaultInstallFolder");
                    if (pAddr != IntPtr.Zero) {
                        if (returnValue == true) {
                            m_pFuncGetDefaultInstallFolder = (GetDefaultInstallFolder)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(GetDefaultInstallFolder));
                            returnValue = true;
                        }
                    }

                    pAddr = NativeMethods.GetProcAddress(m_pReconcileWizardDll, "CreateNewAccount");
                    if (pAddr != IntPtr.Zero) {
                        if (returnValue == true) {
                            m_pFuncCreateNewAccount = (CreateNewAccount)Marshal.GetDelegateForFunctionPointer(pAddr, typeof(CreateNewAccount));
                            returnValue = true;
                        }
                    }
                }
            }

            // The result is true when at least one ungated export was found, and false if the DLL
            // failed to load or none was found.
            return returnValue;
        }

        /// <summary>
        /// Each stays null until Initialize binds it, and is never reassigned afterwards.
        /// </summary>
        private static GetData m_pFuncGetData = null;
        private static GetTaxAgencyData m_pFuncGetTaxAgencyData = null;
        private static PutTaxAgencyData m_pFuncPutTaxAgencyData = null;
        private static SetData m_pFuncSetData = null;
        private static GetState m_pFuncGetState = null;
        private static SetState m_pFuncSetState = null;
        private static ExecuteCommand m_pFuncExecCmd = null;
        private static CloseWizardWindow m_pFuncCloseWizard = null;
        private static CloseSuccessFormWindow m_pFuncCloseSuccessForm = null;
        private static LaunchWizardWindow m_pFuncLaunchWizard = null;

        /// <summary>
        /// Handle to the loaded module. Nothing in this class releases it, and it also guards
        /// against loading the DLL a second time.
        /// </summary>
        private static IntPtr m_pReconcileWizardDll = IntPtr.Zero;
        private static SetDoBackup m_pFuncSetDoBackupCmd = null;
        private static CreateGJEntry m_pFuncCreateGJEntry = null;
        private static GetTOSAccountName m_pFuncGetTOSAccountName = null;
        private static GetTOPAccountName m_pFuncGetTOPAccountName = null;
        private static GetDefaultInstallFolder m_pFuncGetDefaultInstallFolder = null;
        private static CreateNewAccount m_pFuncCreateNewAccount = null;
        private static HideSuccessFormWindow m_pFuncHideSuccessForm = null;
    }
}
