/*
 * Supplies localized error texts for the math functions and wraps them in error objects.
 * ErrorMessages creates one ResourceManager on first use and keeps it in a static field. Each
 * message property asks that manager for the string whose key equals the property name, in the
 * culture held by CultureOverride. ErrorCodes turns each string into a fresh Erreur on every read,
 * so the text follows whatever culture is set at that moment. Setting Culture before reading an
 * error changes the language of that message and of every later one.
 */
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace GARRIRO.MSG
{
	[DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class ErrorMessages {

		/// <summary>
		/// Null until ResourceManager is first read; after that, every lookup reuses this one
		/// instance.
		/// </summary>
		internal static ResourceManager ManagerCache = null;

		/// <summary>
		/// Passed to each GetString call; while it stays null, the lookup falls back to the current
		/// thread's UI culture.
		/// </summary>
		internal static CultureInfo CultureOverride = null;

		internal ErrorMessages() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				// Builds the manager only on the first read, bound to the named resource set
				// inside this class's own assembly.
				if (object.ReferenceEquals(ManagerCache, null)) {
					ResourceManager temp = new ResourceManager("GARRIRO.T.U", typeof(ErrorMessages).Assembly);
					ManagerCache = temp;
				}
				return ManagerCache;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get {
				return CultureOverride;
			}
			// The field is static and shared by all callers, so one change affects every message
			// read afterwards.
			set {
				CultureOverride = value;
			}
		}

		/// <summary>
		/// Each message is read from the resource under the property's name.
		/// </summary>
		internal static string CotangentMessage {
			get {
				return ResourceManager.GetString("CotangentMessage", CultureOverride);
			}
		}

		internal static string NegativeDecimalsMessage {
			get {
				return ResourceManager.GetString("NegativeDecimalsMessage", CultureOverride);
			}
		}

		internal static string NegativeRootMessage {
			get {
				return ResourceManager.GetString("NegativeRootMessage", CultureOverride);
			}
		}

		internal static string ZeroRootMessage {
			get {
				return ResourceManager.GetString("ZeroRootMessage", CultureOverride);
			}
		}

        internal static string TangentMessage
        {
            get
            {
                return ResourceManager.GetString("TangentMessage", CultureOverride);
            }
        }

        internal static string NegativeFactorialMessage
        {
            get
            {
                return ResourceManager.GetString("NegativeFactorialMessage", CultureOverride);
            }
        }
    }
}


namespace GARRIRO.Interne.WL.Mathematique
{
	/// <summary>
	/// APIMath passes these objects to Erreur.ThrowFatal when an argument falls outside a
	/// function's domain.
	/// </summary>
	public static class ErrorCodes
	{
		/// <summary>
		/// Every read builds a new error object around the message text, with no exception type.
		/// </summary>
		public static global::GARRIRO.Interne.Core.Erreur CotangentError {
			get {
				return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.CotangentMessage);
			}
		}

		public static global::GARRIRO.Interne.Core.Erreur TangentError {
			get {
				return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.TangentMessage);
			}
		}

		public static global::GARRIRO.Interne.Core.Erreur NegativeRootError {
			get {
				return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.NegativeRootMessage);
			}
		}

		public static global::GARRIRO.Interne.Core.Erreur ZeroRootError {
			get {
				return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.ZeroRootMessage);
			}
		}

		public static global::GARRIRO.Interne.Core.Erreur NegativeDecimalsError {
			get {
				return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.NegativeDecimalsMessage);
			}
		}

        public static global::GARRIRO.Interne.Core.Erreur NegativeFactorialError
        {
            get
            {
                return new global::GARRIRO.Interne.Core.Erreur(global::GARRIRO.MSG.ErrorMessages.NegativeFactorialMessage);
            }
        }
    }
}
