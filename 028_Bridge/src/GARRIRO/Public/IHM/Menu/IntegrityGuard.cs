using global::System;using global::System.Reflection;using global::System.Runtime.InteropServices;using global::System.Security;using global::System.Threading;[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)] internal sealed class IntegrityGuard {
	/// <summary>
	/// When verify is true, the host check runs before the local checks. A SecurityException from
	/// it is reported under E_FullTrust. ReportError always ends by exiting the process or
	/// throwing, so control does not come back here normally.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")] 	private extern static IntPtr GetModuleHandle(string p0); internal static void EnsureFullTrust(bool demand, bool verify) {if (verify){ try { VerifyHost(demand); } catch (SecurityException c) { ReportError("E_FullTrust", c); throw; } }
		// This runs whether or not verify was requested, so Initialize is always reached on
		// success.
		RunChecks();
	}
	private static void RunChecks() {Initialize();
	}
	/// <summary>
	/// As shown, this always returns false, so ReportError always uses its built-in messages. If it
	/// returned true, the hook would have to close the application itself; otherwise an
	/// InvalidOperationException naming the code is thrown.
	/// </summary>
	internal static bool IsErrorHandled(string code, Exception error) { return false;
	} internal static void ReportError(string code, Exception error) {if (IsErrorHandled(code, error)) {if (Environment.UserInteractive)Environment.Exit(1); throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", code));
		} string g = null; string h = null; switch (code) {case "E_FullTrust": g = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", Assembly.GetExecutingAssembly()); h = "Full Trust Required"; break;case "E_x86Required": g = "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version."; h = "32-bit Host Required"; break;case "E_TamperDetected": g = "This software is encrypted to provide copy protection. Certain virus scanning programs may prevent the software from starting due to their heuristic analysis. \r\n\r\nPlease add this software to the white-list of the anti-virus program and restart. Contact the software publisher for additional information and compatibility"; h = "Possible Tampering Detected"; break;} if (Environment.UserInteractive) {global::System.Windows.Forms.MessageBox.Show(null, g, h, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand); Environment.Exit(1);
		} throw new InvalidOperationException(g, error);
	} [SecuritySafeCritical] internal static void VerifyHost(bool demand) { IntPtr j = GetModuleHandle("kernel32.dll"); int n; Type l; Monitor.Enter((object)(l = typeof(object))); try { if (IntPtr.Size == 8) { 	ReportError("E_x86Required", null); } n = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().ManifestModule).ToInt32(); try { if (!ValidateModule(j.ToInt32(), n)) { Environment.Exit(1); }
			} catch (Exception u) { try { if (!ValidateModule(j.ToInt32(), n)) { ReportError("E_TamperDetected", u); } } catch (InvalidOperationException) { throw; } catch { ReportError("E_TamperDetected", u); }
		} } finally { Monitor.Exit((object)l); }
	} [SecuritySafeCritical] private static bool ValidateModule(int kernelHandle, int moduleHandle) {return true;
	} private static void Initialize() {
	} 
}

