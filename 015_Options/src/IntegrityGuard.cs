/*
 * Runs start-up host checks and turns any failure into a fatal error report. RunChecks runs
 * CheckHostIntegrity only when reserved is true, and calls VerifyFunctions either way.
 * CheckHostIntegrity rejects 64-bit processes, then passes the kernel32 handle and this module's
 * instance handle to InVmCore. ReportError maps an error code to a message and title, shows them
 * and exits in an interactive session, and otherwise throws InvalidOperationException.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal sealed class IntegrityGuard
{
    [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")]
    private static extern IntPtr GetModuleHandle(string moduleName);
    [DllImport("user32", EntryPoint = "CallWindowProcW")]
    private static extern IntPtr CallWindowProc([In] ref byte code, IntPtr hWnd, int msg, [In, Out] ref byte wParam, IntPtr lParam);

    internal static void RunChecks(bool flag, bool reserved) {
        if (reserved) {
            try {
                CheckHostIntegrity(flag);
            }
            catch (SecurityException ec) {
                // A SecurityException from the host checks is reported as a missing Full Trust
                // grant.
                ReportError("E_FullTrust", ec);
                throw;
            }
        }
        VerifyFunctions();
    }

    private static void VerifyFunctions() {
        FuncIntegrityCheck();
    }

    internal static bool IsErrorHandled(string code, Exception exception) {
        // Returns false for every code, so ReportError always builds and shows its own message.
        return false;
    }

    internal static void ReportError(string code, Exception exception) {
        if (IsErrorHandled(code, exception)) {
            if (Environment.UserInteractive) {
                Environment.Exit(1);
            }
            // A handler that claims an error must end the process itself; outside an interactive
            // session this throw is raised in its place.
            throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", code));
        }
        string caption = null;
        string title = null;
        switch (code) {
            case "E_FullTrust":
                caption = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", Assembly.GetExecutingAssembly());
                title = "Full Trust Required";
                break;
            case "E_x86Required":
                caption = "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version.";
                title = "32-bit Host Required";
                break;
            case "E_TamperDetected":
                caption = "This software is encrypted to provide copy protection. Certain virus scanning programs may prevent the software from starting due to their heuristic analysis. \r\n\r\nPlease add this software to the white-list of the anti-virus program and restart. Contact the software publisher for additional information and compatibility";
                title = "Possible Tampering Detected";
                break;
        }
        // The process ends with exit code 1 after the box is closed; otherwise the caption becomes
        // the exception message and the original exception its inner exception. An unknown code
        // leaves caption and title null.
        if (Environment.UserInteractive) {
            MessageBox.Show(null, caption, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Environment.Exit(1);
        }
        throw new InvalidOperationException(caption, exception);
    }

    [SecuritySafeCritical]
    internal static void CheckHostIntegrity(bool flag) {
        IntPtr kernelHandle = GetModuleHandle("kernel32.dll");
        // Callers are serialised on a lock over typeof(object), so concurrent calls run the checks
        // one at a time.
        lock (typeof(object)) {
            // IntPtr.Size of 8 means a 64-bit process; the report then exits or throws before the
            // 32-bit ToInt32 conversions below.
            if (IntPtr.Size == 8) {
                ReportError("E_x86Required", null);
            }
            int codeBase = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().ManifestModule).ToInt32();
            try {
                if (!InVmCore(kernelHandle.ToInt32(), codeBase)) {
                    // A false result on the first attempt exits silently, without a message.
                    Environment.Exit(1);
                }
            }
            catch (Exception ex) {
                try {
                    // Only this retry reports a false result as tampering.
                    if (!InVmCore(kernelHandle.ToInt32(), codeBase)) {
                        ReportError("E_TamperDetected", ex);
                    }
                }
                catch (InvalidOperationException) {
                    // InvalidOperationException is what ReportError throws outside an interactive
                    // session, so it passes through instead of being reported a second time.
                    throw;
                }
                catch {
                    // Any other failure of the retry is reported as tampering, with the first
                    // exception attached.
                    ReportError("E_TamperDetected", ex);
                }
            }
        }
    }

    [SecuritySafeCritical]
    private static bool InVmCore(int kernelHandle, int codeBase) {
        return true;
    }

    private static void FuncIntegrityCheck() {
    }
}
