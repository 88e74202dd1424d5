using System;
using Intuit.FenriVex.UI.InterOpUtils;
using System.Runtime.InteropServices;

namespace Intuit.FenriVex.Features.TaxReconcileWizard.Controller
{
    /// <summary>
    /// This delegate function is called from COM interface VB layer to launch Wizard window.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void LaunchWizardWindow();

    /// <summary>
    /// This delegate function is called from COM interface VB layer to close Wizard window.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CloseWizardWindow();

    /// <summary>
    /// This delegate function is called from COM interface VB layer to hide the success form window.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void HideSuccessFormWindow();

    /// <summary>
    /// This delegate function is called from COM interface VB layer to close the success form window.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CloseSuccessFormWindow();

    /// <summary>
    /// This delegate function is called from COM interface VB layer to set data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int SetData(int wizardScreenId, int taxAgencyId, string strData);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to get data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    delegate int GetData(int wizardScreenId, int taxAgencyId, string args, [Out] string[] strData);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to set state.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int SetState(int wizardScreenId, int taxAgencyId, string strState);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to get state.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    delegate int GetState(int wizardScreenId, int taxAgencyId, [Out] string[] strState);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to get the current account by name.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    delegate int GetTOPAccountName(int taxAgencyId, [Out] string[] strAcntName);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to get the adjusting account by name.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    delegate int GetTOSAccountName(int taxAgencyId, [Out] string[] strAcntName);    

    /// <summary>
    /// This delegate function is called from COM interface VB layer to get Tax Agency Data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int GetTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm, int end_dd, int end_yy,
                            [Out] string[] strData);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to Create GJEntry.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int CreateGJEntry(ref ReconcileGJEData reconcileGJEData);

    /// <summary>
    /// This delegate function is called from COM interface VB layer to create a new account.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    delegate int CreateNewAccount([Out] string[] strAccntName, int accountType);

    /// <summary>
    /// This delegate function is called to put Tax Agency Data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int PutTaxAgencyData(int taxAgencyId, int st_mm, int st_dd, int st_yy, int end_mm, int end_dd, int end_yy, [In] string strData);

    /// <summary>
    /// This delegate function is called to set the Do Backup flag
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void SetDoBackup(int backup);

    /// <summary>
    /// This delegate function is called to execute a command.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int ExecuteCommand(int wizardScreenId, int linkId, string strCmd);

    /// <summary>
    /// This delegate function is called from Derived Wizard DLLs to get default install folder
    /// </summary>
    /// <param name="strPath">FenriVex installation Folder</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void GetDefaultInstallFolder([Out] string[] strPath);

    /// <summary>
    /// This class is used for dynamically linking to functions exposed by Derived Wizard DLL's
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// QBDataRetrieverProxy.Initialize uses these to load TRW.dll and bind its exports at run
        /// time. That code sits in the parent namespace, whose same-named delegates are bound
        /// first. Only GetData, GetState, GetTOSAccountName, GetTOPAccountName and CreateNewAccount
        /// come from the declarations in this namespace, which marshal strings as Unicode. With no
        /// CharSet here, the path is marshaled as ANSI, and IntPtr.Zero means the load failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        /// <summary>
        /// Export names must match exactly. A missing export yields IntPtr.Zero, which leaves that
        /// delegate field null.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        /// <summary>
        /// Freeing the module leaves every delegate built from its exports pointing at unloaded
        /// code, so it must follow the last call through them.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
    }
}
