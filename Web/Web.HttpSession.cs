/*
 * A per-context HTTP session that holds the request timeout and a single reusable
 * HttpRequestState. GetInstance looks it up through ContexteManager and returns null when the
 * context found is not an HttpSession.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Schema;
using System.Xml.Serialization;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.Contexte;


namespace Web
{
	public class HttpSession : IWDContexte
	{
		/// <summary>
		/// The static constructor declares the type before any instance or static member is used.
		/// </summary>
		static HttpSession()
		{
			// Registers this type under CTX_HTTP, so GetInstance can resolve it.
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_HTTP, typeof(HttpSession));
		}

		public HttpSession()
		{
		}
		/// <summary>
		/// 200000 ms is 200 seconds; Send copies this value into each request's timeout.
		/// </summary>
		internal int TimeoutMilliseconds = 200000;
		public int Timeout
		{
			get
			{
				return this.TimeoutMilliseconds;
			}
			set
			{
				this.TimeoutMilliseconds = value;
			}
		}

		internal HttpRequestState RequestState = new HttpRequestState();
		public HttpRequestState State
		{
			get
			{
				return this.RequestState;
			}
		}

		public static HttpSession GetInstance()
		{
			return ContexteManager.Current.GetContexte(TypeContexte.CTX_HTTP) as HttpSession;
		}

		public override TypeContexte Type
		{
			get
			{
				return TypeContexte.CTX_HTTP;
			}
		}

		public override bool Global
		{
			get
			{
				return false;
			}
		}

		public override void Dispose()
		{
			// After Dispose, State returns null.
			this.RequestState = null;
			base.Dispose();
		}
	}
}
