// Stand-in for the phone platform: System.Net.HttpUtility (URL encoding; a space is encoded as '+').
namespace System.Net
{
	public static class HttpUtility
	{
		public static string UrlEncode(string url)
		{
			return WebUtility.UrlEncode(url);
		}

		public static string UrlDecode(string url)
		{
			return WebUtility.UrlDecode(url);
		}
	}
}
