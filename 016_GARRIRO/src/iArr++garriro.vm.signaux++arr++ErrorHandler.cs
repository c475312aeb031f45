/*
 * Runs a startup trust check and reports fatal startup errors. CheckFullTrust can run a check
 * guarded by a SecurityException handler, then goes on to CompleteStartup, which calls the empty
 * OnStartup hook. ReportError maps a known code to a message and a caption. In an interactive
 * session it shows a message box and exits with code 1; otherwise it throws an
 * InvalidOperationException.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;

[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
internal sealed partial class ErrorHandler
{
    [DllImport("kernel32.dll", EntryPoint="GetModuleHandle")]
    private static extern IntPtr GetModuleHandle(string moduleName);

    [DllImport("user32", EntryPoint="CallWindowProcW")]
    private static extern IntPtr CallWindowProc([In] ref byte code, IntPtr window, int message, [In] [Out] ref byte data, IntPtr lParam);

    /// <summary>
    /// When checkTrust is false the check is skipped and startup continues straight away.
    /// </summary>
    internal static void CheckFullTrust(bool demand, bool checkTrust)
    {
        if (checkTrust)
        {
            try
            {
                l(demand);
            }
            catch (SecurityException exception)
            {
                // ReportError never returns normally: it exits the process when interactive, and
                // otherwise throws InvalidOperationException wrapping this exception.
                ReportError("E_FullTrust", exception);
                throw;
            }
        }
        CompleteStartup();
    }

    private static void CompleteStartup()
    {
        OnStartup();
    }

    /// <summary>
    /// Returns false for every code and exception, so ReportError always goes on to its built-in
    /// messages.
    /// </summary>
    internal static bool IsReportHandled(string code, Exception exception)
    {
        return false;
    }

    internal static void ReportError(string code, Exception exception)
    {
        if (IsReportHandled(code, exception))
        {
            if (Environment.UserInteractive)
            {
                Environment.Exit(1);
            }
            throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", code));
        }
        string text = null;
        string text2 = null;
        // An unlisted code leaves text and text2 null, so neither the box nor the exception
        // carries specific text.
        switch (code)
        {
            case "E_FullTrust":
                text = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", Assembly.GetExecutingAssembly());
                text2 = "Full Trust Required";
                break;
            case "E_x86Required":
                text = "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version.";
                text2 = "32-bit Host Required";
                break;
            case "E_TamperDetected":
                text = "This software is encrypted to provide copy protection. Certain virus scanning programs may prevent the software from starting due to their heuristic analysis. \r\n\r\nPlease add this software to the white-list of the anti-virus program and restart. Contact the software publisher for additional information and compatibility";
                text2 = "Possible Tampering Detected";
                break;
        }
        // Non-interactive hosts get an exception whose InnerException is the original failure
        // instead of a dialog.
        if (Environment.UserInteractive)
        {
            MessageBox.Show(null, text, text2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Environment.Exit(1);
        }
        throw new InvalidOperationException(text, exception);
    }

    [SecuritySafeCritical]
    private static bool IsAllowed(int first, int second)
    {
        return true;
    }

    private static void OnStartup()
    {
    }
}
