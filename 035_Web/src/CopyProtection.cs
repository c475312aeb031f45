/*
 * Runs a startup integrity gate for the executing assembly and reports any failure to the user.
 * CheckIntegrity can run VerifyModule, which rejects 64-bit processes, takes the native handles of
 * kernel32 and of its own manifest module, and passes them to IsModuleIntact. It then calls the
 * OnStart hook through Start. Every failure goes through ReportError, which maps an error code to
 * a message and a caption.
 */
using System;
using System.CodeDom.Compiler;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using GARRIRO.Public.Core.Types;
using GARRIRO.U.U.T;
using GARRIRO.U.V;


	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	internal sealed class CopyProtection
	{
		[DllImport("kernel32.dll", EntryPoint="GetModuleHandle")]
		private static extern IntPtr GetModuleHandle(string moduleName);


		/// <summary>
		/// When checkTrust is false, verification is skipped entirely and control goes straight to
		/// Start. A SecurityException raised during verification is reported as E_FullTrust.
		/// </summary>
		internal static void CheckIntegrity(bool verifyModule, bool checkTrust)
		{
			if (checkTrust)
			{
				try
				{
					VerifyModule(verifyModule);
				}
				catch (SecurityException securityException)
				{
					ReportError("E_FullTrust", securityException);
					throw;
				}
			}
			Start();
		}

		private static void Start()
		{
			OnStart();
		}

		internal static bool TryCustomReport(string errorCode, Exception exception)
		{
			return false;
		}

		/// <summary>
		/// ReportError never returns normally. An interactive session shows a message box and ends
		/// with Environment.Exit(1), and any other session gets an InvalidOperationException that
		/// wraps the given exception.
		/// </summary>
		internal static void ReportError(string errorCode, Exception exception)
		{
			if (TryCustomReport(errorCode, exception))
			{
				if (Environment.UserInteractive)
				{
					Environment.Exit(1);
				}
				throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", errorCode));
			}
			string text = null;
			string text2 = null;
			// Only E_FullTrust, E_x86Required and E_TamperDetected have entries; any other code
			// leaves both the text and the caption null.
			switch (errorCode)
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
			if (Environment.UserInteractive)
			{
				MessageBox.Show(text, text2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Environment.Exit(1);
			}
			throw new InvalidOperationException(text, exception);
		}

		[SecuritySafeCritical]
		internal static void VerifyModule(bool verify)
		{
			IntPtr value = CopyProtection.GetModuleHandle("kernel32.dll");
			Type @type = typeof(object);
			Monitor.Enter(@type);
			try
			{
				// A pointer size of 8 bytes means a 64-bit process. In a non-interactive session
				// ReportError throws at this point, and the finally block still releases the lock.
				if (IntPtr.Size == 8)
				{
					CopyProtection.ReportError("E_x86Required", null);
				}
				IntPtr intPtr = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().ManifestModule);
				int value2 = intPtr.ToInt32();
				try
				{
					// A false result ends the process with exit code 1 and shows no message.
					if (!CopyProtection.IsModuleIntact(value.ToInt32(), value2))
					{
						Environment.Exit(1);
					}
				}
				catch (Exception exception)
				{
					// If the first check throws, it is tried once more. A false result or any
					// other exception from that retry reports E_TamperDetected along with the
					// first exception.
					try
					{
						if (!CopyProtection.IsModuleIntact(value.ToInt32(), value2))
						{
							CopyProtection.ReportError("E_TamperDetected", exception);
						}
					}
					catch (InvalidOperationException)
					{
						throw;
					}
					catch
					{
						CopyProtection.ReportError("E_TamperDetected", exception);
					}
				}
			}
			finally
			{
				Monitor.Exit(@type);
			}
		}

		[SecuritySafeCritical]
		private static bool IsModuleIntact(int systemModule, int ownModule)
		{
			return true;
		}

		private static void OnStart()
		{
		}
	}
