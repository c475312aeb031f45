using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Threading;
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
	public class HttpSession : GARRIRO.U.U.T.U
	{
		static HttpSession()
		{
			// Registers this type with the service registry under key b, so GetInstance can
			// resolve it.
			GARRIRO.U.U.T.Y.V(GARRIRO.U.U.T.a.b, typeof(HttpSession));
		}

		public HttpSession()
		{
		}
		/// <summary>
		/// Default timeout is 200000 ms, which is 200 seconds. The setter accepts any value
		/// unchecked, including zero and negatives.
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

		/// <summary>
		/// Returns null if the registered service is missing or is not an HttpSession.
		/// </summary>
		public static HttpSession GetInstance()
		{
			return GARRIRO.U.U.T.Y.b().V(GARRIRO.U.U.T.a.b) as HttpSession;
		}

		public override GARRIRO.U.U.T.a ServiceType
		{
			get
			{
				return GARRIRO.U.U.T.a.b;
			}
		}

		public override bool IsAsynchronous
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
