namespace CALVEZA.Common.Web
{
    /// <summary>
    /// HTTP header names that need special handling.
    /// </summary>
    public static class HttpHeaderConstants
    {
        /// <summary>
        /// Request headers that HttpWebRequest refuses in its Headers collection and that AddHeader maps to no property.
        /// </summary>
        public static readonly string[] RestrictedRequestHeaders = { "Connection", "Proxy-Connection", "Range" };

        /// <summary>
        /// Response headers that a WebHeaderCollection treats as restricted.
        /// </summary>
        public static readonly string[] ReservedResponseHeaders = { "Content-Length", "Keep-Alive", "Transfer-Encoding", "WWW-Authenticate" };
    }
}
