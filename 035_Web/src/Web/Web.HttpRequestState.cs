using System;
using System.CodeDom.Compiler;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Net;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Tools;
using GARRIRO.U.U.T.Internal;
using GARRIRO.U.U.T;
using GARRIRO.U.V;


namespace Web
{
	public class HttpRequestState
	{
		internal Exception LastError;
		/// <summary>
		/// Created once per state and reused across calls. Callers holding Buffer or Text see later
		/// resets.
		/// </summary>
		internal WDBuffer ResponseBuffer = new WDBuffer();
		public WDBuffer Buffer
		{
			get
			{
				return this.ResponseBuffer;
			}
		}

		internal WDChaine ResponseText = new WDChaine();
		public WDChaine Text
		{
			get
			{
				return this.ResponseText;
			}
		}

		/// <summary>
		/// Clears both response holders and the last error, so stale data from an earlier call is
		/// not read back.
		/// </summary>
		private void Reset()
		{
			this.ResponseBuffer.RazVariable();
			this.ResponseText.RazVariable();
			this.LastError = null;
		}

		internal static readonly string UserAgent = "PC SOFT Framework";

		private class PostRequest : GARRIRO.U.V.a
		{
			/// <summary>
			/// Keeps the request and post bytes by reference, so changing the array afterwards
			/// changes what is sent.
			/// </summary>
			public PostRequest(HttpWebRequest requeteHTTP, byte[] donneePost) : base(false, true)
			{
				this.HttpRequest = requeteHTTP;
				this.PostData = donneePost;
			}
			internal HttpWebRequest HttpRequest;
			public HttpWebRequest Request
			{
				get
				{
					return this.HttpRequest;
				}
			}

			internal byte[] PostData;
			public byte[] Data
			{
				get
				{
					return this.PostData;
				}
			}
		}

		/// <summary>
		/// Pairs a pending request with the signal that marks its completion.
		/// </summary>
		private class AsyncRequest
		{
			public AsyncRequest(HttpWebRequest requeteHTTP, GARRIRO.U.V.a signalTerminee)
			{
				this.PendingHttpRequest = requeteHTTP;
				this.CompletionSignal = signalTerminee;
			}
			internal HttpWebRequest PendingHttpRequest;
			public HttpWebRequest Request
			{
				get
				{
					return this.PendingHttpRequest;
				}
			}

			internal GARRIRO.U.V.a CompletionSignal;
			public GARRIRO.U.V.a Completion
			{
				get
				{
					return this.CompletionSignal;
				}
			}
		}

		/// <summary>
		/// Form-encoded content type used for POST bodies.
		/// </summary>
		internal static readonly string FormContentType = "application/x-www-form-urlencoded";

		internal static readonly string PostMethod = "POST";

		internal static readonly string GetMethod = "GET";
	}
}
