/*
 * Checks that the process may run this code, optionally and before any later work. The check turns
 * away 64-bit processes, reads the module handles of kernel32 and of the running assembly, and has
 * ValidateModule judge them. A failure either exits the process or is reported as tampering. All
 * failures go through ReportFatalError, and Finish runs whether or not the check was enabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal sealed class NativeGuard
{
  [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")]
  private static extern nint GetModuleHandle(string moduleName);

  /// <summary>
  /// When enabled is false no verification runs. A SecurityException raised during verification is
  /// reported under the code E_FullTrust before it is rethrown.
  /// </summary>
  internal static void CheckFullTrust(bool strict, bool enabled)
  {
    if (enabled)
    {
      try
      {
        VerifyProcessModule(strict);
      }
      catch (SecurityException ex)
      {
        ReportFatalError("E_FullTrust", (Exception) ex);
        throw;
      }
    }
    NativeGuard.Finish();
  }

  private static void Finish()
  {
    NativeGuard.FinishCore();
  }

  internal static bool HandleCustomError(string code, Exception error)
  {
    return false;
  }

  /// <summary>
  /// Never returns normally. In an interactive session it shows a message box and exits with code
  /// 1; otherwise it throws InvalidOperationException wrapping the given error.
  /// </summary>
  internal static void ReportFatalError(string code, Exception error)
  {
    if (HandleCustomError(code, error))
    {
      if (Environment.UserInteractive)
        Environment.Exit(1);
      throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", (object) code));
    }
    string text = (string) null;
    string caption = (string) null;
    // A code not matched here leaves both the text and the caption null.
    switch (code)
    {
      case "E_FullTrust":
        text = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", (object) System.Reflection.Assembly.GetExecutingAssembly());
        caption = "Full Trust Required";
        break;
      case "E_x86Required":
        text = "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version.";
        caption = "32-bit Host Required";
        break;
      case "E_TamperDetected":
        text = "This software is encrypted to provide copy protection. Certain virus scanning programs may prevent the software from starting due to their heuristic analysis. \r\n\r\nPlease add this software to the white-list of the anti-virus program and restart. Contact the software publisher for additional information and compatibility";
        caption = "Possible Tampering Detected";
        break;
    }
    if (Environment.UserInteractive)
    {
      System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window) null, text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
      Environment.Exit(1);
    }
    throw new InvalidOperationException(text, error);
  }

  [SecuritySafeCritical]
  internal static void VerifyProcessModule(bool strict)
  {
    IntPtr kernelHandle = NativeGuard.GetModuleHandle("kernel32.dll");
    // The lock is taken on the shared typeof(object) instance, so concurrent callers run this
    // check one at a time.
    lock (typeof (object))
    {
      // A pointer size of 8 bytes means a 64-bit process, and ReportFatalError does not return
      // from that case.
      if (IntPtr.Size == 8)
        NativeGuard.ReportFatalError("E_x86Required", (Exception) null);
      int moduleHandle = Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule).ToInt32();
      try
      {
        if (!NativeGuard.ValidateModule(kernelHandle.ToInt32(), moduleHandle))
          Environment.Exit(1);
      }
      catch (Exception ex1)
      {
        // If the first validation throws, it is retried once. A false result, or any exception
        // other than InvalidOperationException, is then reported as tampering with the first
        // exception attached. An InvalidOperationException, which is how ReportFatalError fails
        // outside interactive sessions, passes through unchanged.
        try
        {
          if (!NativeGuard.ValidateModule(kernelHandle.ToInt32(), moduleHandle))
            NativeGuard.ReportFatalError("E_TamperDetected", ex1);
        }
        catch (InvalidOperationException)
        {
          throw;
        }
        catch
        {
          NativeGuard.ReportFatalError("E_TamperDetected", ex1);
        }
      }
    }
  }

  [SecuritySafeCritical]
  private static bool ValidateModule(int kernelHandle, int moduleHandle)
  {
    return true;
  }

  private static void FinishCore()
  {
  }
}
