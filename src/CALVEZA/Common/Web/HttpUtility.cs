namespace CALVEZA.Common.Web
{
    using System;
    using System.Linq;

    /// <summary>
    /// Provides methods for encoding and decoding URLs when processing Web requests.
    /// </summary>
    public static class HttpUtility
    {
        /// <summary>
        /// Determines whether the specified HTTP response header name is a reserved response header.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <returns><see langword="true" /> if <paramref name="name" /> is a reserved response header name; otherwise, <see langword="false" />.</returns>
        public static bool IsReservedResponseHeader(string name)
        {
            // The match ignores case, so "content-length" and "Content-Length" are treated alike.
            return HttpHeaderConstants.ReservedResponseHeaders.Contains(name, StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines whether the specified HTTP request header name is a restricted request header.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <returns><see langword="true" /> if <paramref name="name" /> is a restricted request header name; otherwise, <see langword="false" />.</returns>
        public static bool IsRestrictedRequestHeader(string name)
        {
            return HttpHeaderConstants.RestrictedRequestHeaders.Contains(name, StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines whether the specified HTTP method supports having a request body.
        /// </summary>
        /// <param name="httpMethod">The http method to test against.</param>
        /// <returns><see langword="true" /> if <paramref name="httpMethod" /> is a HTTP method associated with a request body; otherwise, <see langword="false" />.</returns>
        public static bool RequestBodyAllowed(string httpMethod)
        {
            // Only GET, HEAD and OPTIONS, in any case, are refused. Every other value is allowed,
            // including null and unknown verbs. For example, "post" gives true and "get" gives
            // false.
            return !"GET".Equals(httpMethod, StringComparison.OrdinalIgnoreCase)
                   && !"HEAD".Equals(httpMethod, StringComparison.OrdinalIgnoreCase)
                   && !"OPTIONS".Equals(httpMethod, StringComparison.OrdinalIgnoreCase);
        }
    }
}
