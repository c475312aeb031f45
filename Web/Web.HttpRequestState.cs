/*
 * Sends one blocking HTTP exchange and keeps its result. Send clears the previous buffer, text and
 * error, builds an HttpWebRequest using the current HttpSession's timeout, and sends either a GET
 * or a POST body. It stores the whole response both as raw bytes and as decoded text. If anything
 * fails, the exception is kept in LastError before a TextProvider error is raised. The nested
 * PostRequest and AsyncRequest types pair a request with its body bytes or with a completion
 * Signal.
 */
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
using System.Xml.Schema;
using System.Xml.Serialization;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;


namespace Web
{
	public class HttpRequestState
	{
		internal Exception LastError;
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
		/// Send calls this first, so a failed Send does not leave the previous call's response in
		/// Buffer or Text.
		/// </summary>
		private void Reset()
		{
			this.ResponseBuffer.RazVariable();
			this.ResponseText.RazVariable();
			this.LastError = null;
		}

		/// <summary>
		/// Sends the request (POST when there is post data, else GET) and waits for the answer, at most the session's
		/// Timeout; the answer fills Buffer and Text (read as UTF-8). A failure raises FrameworkException (TextProvider).
		/// The extra header holds "Name: value" lines.
		/// </summary>
		public void Send(string sURL, string sUserAgent, string sEnteteSupplementaire, WDObjet donneePost, string sContentType, string sUser, string sPassword)
		{
			this.Reset();
			try
			{
				HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(sURL);
				// The timeout is in milliseconds, so the session default of 200000 lets a request
				// wait up to 200 seconds. A null session makes this line throw, and the catch
				// below handles it.
				requete.Timeout = HttpSession.GetInstance().Timeout;
				requete.UserAgent = string.IsNullOrEmpty(sUserAgent) ? UserAgent : sUserAgent;
				if (!string.IsNullOrEmpty(sEnteteSupplementaire))
				{
					// Splitting on both CR and LF with empty entries removed turns "A: 1\r\nB: 2"
					// into "A: 1" and "B: 2". A line that Headers.Add rejects throws, and the send
					// fails through the catch.
					foreach (string sLigne in sEnteteSupplementaire.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
					{
						requete.Headers.Add(sLigne);
					}
				}
				if (!string.IsNullOrEmpty(sUser))
				{
					// Credentials are set only when a user name is given.
					requete.Credentials = new NetworkCredential(sUser, sPassword);
				}
				// A null value selects GET; any non-null object, even an empty one, selects POST.
				if (donneePost == null)
				{
					requete.Method = GetMethod;
				}
				else
				{
					byte[] donnees = donneePost is WDBuffer ? donneePost.GetDonneeBinaire() : System.Text.Encoding.UTF8.GetBytes(donneePost.GetString());
					requete.Method = PostMethod;
					requete.ContentType = string.IsNullOrEmpty(sContentType) ? FormContentType : sContentType;
					// Method and ContentType must be set before GetRequestStream, because
					// HttpWebRequest rejects changes to them once the request has started.
					using (System.IO.Stream flux = requete.GetRequestStream())
					{
						flux.Write(donnees, 0, donnees.Length);
					}
				}
				using (WebResponse reponse = requete.GetResponse())
				using (System.IO.Stream flux = reponse.GetResponseStream())
				using (System.IO.MemoryStream contenu = new System.IO.MemoryStream())
				{
					// The whole body is buffered in memory, and each ToArray call makes another
					// full copy of it.
					flux.CopyTo(contenu);
					this.ResponseBuffer.SetValeur(contenu.ToArray());
					this.ResponseText.SetValeur(System.Text.Encoding.UTF8.GetString(contenu.ToArray()));
				}
			}
			catch (Exception ex)
			{
				// ThrowFatal receives only the URL and the message text, so the original exception
				// stays available here.
				this.LastError = ex;
				Erreur.ThrowFatal(ServiceHandles.TextProvider, sURL, ex.Message);
			}
		}

		/// <summary>
		/// Used whenever the caller passes a null or empty user agent.
		/// </summary>
		internal static readonly string UserAgent = "PC SOFT Framework";

		private class PostRequest : Signal
		{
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

		private class AsyncRequest
		{
			public AsyncRequest(HttpWebRequest requeteHTTP, Signal signalTerminee)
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

			internal Signal CompletionSignal;
			public Signal Completion
			{
				get
				{
					return this.CompletionSignal;
				}
			}
		}

		/// <summary>
		/// Used for a POST when the caller gives no content type.
		/// </summary>
		internal static readonly string FormContentType = "application/x-www-form-urlencoded";

		internal static readonly string PostMethod = "POST";

		internal static readonly string GetMethod = "GET";
	}
}
