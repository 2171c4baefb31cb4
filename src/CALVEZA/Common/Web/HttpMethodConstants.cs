/*
 * Upper-case HTTP method names as const strings; HTTP method tokens are case-sensitive, so "get"
 * does not equal GetMethod.
 */
namespace CALVEZA.Common.Web
{
	public static class HttpMethodConstants
	{
		public const string GetMethod = "GET";
		public const string PostMethod = "POST";
		public const string PutMethod = "PUT";
		public const string HeadMethod = "HEAD";
		public const string TraceMethod = "TRACE";
		public const string DeleteMethod = "DELETE";
		public const string OptionsMethod = "OPTIONS";
		public const string ConnectMethod = "CONNECT";
		public const string PatchMethod = "PATCH";
	}
}
