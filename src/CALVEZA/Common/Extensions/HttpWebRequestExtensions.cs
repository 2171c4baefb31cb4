using System;
using System.Globalization;
using System.Net;
using System.Text;
using CALVEZA.Common.Net;
using CALVEZA.Common.Web;

namespace CALVEZA.Common.Extensions
{
    /// <summary>
    /// HttpWebRequest Extensions
    /// </summary>
    public static partial class HttpWebRequestExtensions
    {
        /// <summary>
        /// Formats are tried in array order and the first exact match wins. The asctime layout is
        /// tried only after all of these fail.
        /// </summary>
        private static readonly string[] _httpRfcDateFormats = new[]
        {
            RfcDateFormat,
            RfcDateFormatWithoutSeconds,
            RfcDateFormatWithoutDayOfWeek,
        };

        /// <summary>
        /// A single d accepts a one- or two-digit day; a one-digit day is padded with a space.
        /// </summary>
        private const string AscTimeFormat = "ddd MMM d HH:mm:ss yyyy";

        /// <summary>
        /// Converts the HTTP Web Request header into a raw string with the requested URI, method, and protocol
        /// </summary>
        /// <param name="request">the <see cref="HttpWebRequest"/></param>
        /// <returns>the HTTP request header as a raw string</returns>
        public static string RequestHeaderAsRaw(this HttpWebRequest request)
        {
            // The capacity is only a starting size; the builder grows for longer header blocks.
            var builder = new StringBuilder(1000);

            // Method URI Version
            builder.Append(request.Method);
            builder.Append(' ');
            builder.Append(request.RequestUri.AbsoluteUri);
            builder.Append(' ');
            builder.Append("HTTP/");
            builder.AppendLine(request.ProtocolVersion.ToString());

            // Order headers
            builder.Append(request.Headers.OrderHeaders());

            // The trailing line break closes the raw text after the headers.
            builder.AppendLine();
            return builder.ToString();
        }

        /// <summary>
        /// Adds the specified value to the specified header collection
        /// </summary>
        /// <param name="webRequest">the <see cref="HttpWebRequest"/></param>
        /// <param name="name">the name of header</param>
        /// <param name="value">the value of header</param>
        public static void AddHeader(this HttpWebRequest webRequest, string name, string value)
        {
            // When the name counts as restricted, the call does nothing and raises no error.
            if (!HttpUtility.IsRestrictedRequestHeader(name))
            {
                // These headers are set through the typed properties because HttpWebRequest
                // rejects them in its Headers collection. Names match case-insensitively.
                if ("Accept".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.Accept = value;
                    return;
                }
                if ("Expect".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.Expect = value;
                    return;
                }
                if ("Content-Type".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.ContentType = value;
                    return;
                }
                if ("Content-Length".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A value that is not a whole number leaves ContentLength unchanged without
                    // error. A negative number reaches the setter, which throws.
                    if (long.TryParse(value, out var contentLength))
                    {
                        webRequest.ContentLength = contentLength;
                    }
                    return;
                }
                if ("Referer".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.Referer = value;
                    return;
                }
                if ("Host".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.Host = value;
                    return;
                }
                if ("User-Agent".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.UserAgent = value;
                    return;
                }
                if ("Transfer-Encoding".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    webRequest.TransferEncoding = value;
                    return;
                }
                if ("Date".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    // An unparseable date is ignored and the header is not set.
                    if (TryParseHttpDate(value, out var date))
                    {
                        webRequest.Date = date;
                    }
                    return;
                }
                if ("If-Modified-Since".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (TryParseHttpDate(value, out var date))
                    {
                        webRequest.IfModifiedSince = date;
                    }
                    return;
                }
                // Any other header goes to the Headers collection. A rejected name or value is
                // rethrown as ArgumentException carrying both, with the original as inner
                // exception.
                try
                {
                    webRequest.Headers.Add(name, value);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException($"Failed to add HTTP header '{name}' with a value of '{value}'", ex);
                }
            }
        }

        /// <summary>
        /// Takes a string as a HTTP date. Handles the various formats
        /// of a HTTP date as according to RFC 7231. 
        /// </summary>
        /// <param name="value">The string to parse</param>
        /// <param name="date">The parsed date</param>
        /// <returns>True if the string was parsed, false if it wasn't</returns>
        public static bool TryParseHttpDate(string value, out DateTime date)
        {
            // Null gives false, with date set to its default value.
            if (value == null)
            {
                date = default;
                return false;
            }

            for (int i = 0; i < _httpRfcDateFormats.Length; i++)
            {
                // AssumeUniversal without AdjustToUniversal reads the text as UTC and returns it
                // converted to local time, with Kind set to Local.
                if (DateTime.TryParseExact(value, _httpRfcDateFormats[i], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out date))
                {
                    return true;
                }
            }

            // Adjust expression of GMT.
            value = value.Replace(Gmt, Gm);

            // This is the last resort: the asctime layout, tried on the text after the GMT
            // spelling has been rewritten.
            return DateTime.TryParseExact(value, AscTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AllowInnerWhite, out date);
        }
    }
}
