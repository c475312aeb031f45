using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Globalization;

using GARRIRO.Public.WL.Mathematique;

namespace GARRIRO.T
{
	[DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class ErrorMessages {

		/// <summary>
		/// Null until the ResourceManager property first reads it; afterwards the same instance is
		/// always returned.
		/// </summary>
		internal static ResourceManager ManagerCache = null;

		/// <summary>
		/// Null unless set through Culture; the property only stores and returns it.
		/// </summary>
		internal static CultureInfo CultureOverride = null;

		internal ErrorMessages() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(ManagerCache, null)) {
					// Built on first access only. Two threads reading at once may each build one;
					// the last assignment wins.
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
			set {
				CultureOverride = value;
			}
		}

		/// <summary>
		/// Auto-properties with no setter or initializer, so each message stays null unless it is
		/// assigned within this class.
		/// </summary>
		internal static string CotangentMessage {
			get;
		}

		internal static string NegativeDecimalsMessage {
			get;
		}

		internal static string NegativeRootMessage {
			get;
		}

		internal static string ZeroRootMessage {
			get;
		}

        internal static string TangentMessage
        {
            get;
        }
    }
}


namespace GARRIRO.U.T.T
{
	public static class ErrorCodes
	{
		/// <summary>
		/// Every read builds a new error object around the message text, with null as the second
		/// argument.
		/// </summary>
		public static global::GARRIRO.U.U.c CotangentError {
			get {
				return new global::GARRIRO.U.U.c(global::GARRIRO.T.ErrorMessages.CotangentMessage, null);
			}
		}

		public static global::GARRIRO.U.U.c TangentError {
			get {
				return new global::GARRIRO.U.U.c(global::GARRIRO.T.ErrorMessages.TangentMessage, null);
			}
		}

		public static global::GARRIRO.U.U.c NegativeRootError {
			get {
				return new global::GARRIRO.U.U.c(global::GARRIRO.T.ErrorMessages.NegativeRootMessage, null);
			}
		}

		public static global::GARRIRO.U.U.c ZeroRootError {
			get {
				return new global::GARRIRO.U.U.c(global::GARRIRO.T.ErrorMessages.ZeroRootMessage, null);
			}
		}

		public static global::GARRIRO.U.U.c NegativeDecimalsError {
			get {
				return new global::GARRIRO.U.U.c(global::GARRIRO.T.ErrorMessages.NegativeDecimalsMessage, null);
			}
		}

        /// <summary>
        /// Unlike the other codes this has no body, so it returns whatever value the property
        /// holds, null unless it is set within this class.
        /// </summary>
        public static global::GARRIRO.U.U.c NegativeFactorialError
        {
            get;
        }
    }
}
