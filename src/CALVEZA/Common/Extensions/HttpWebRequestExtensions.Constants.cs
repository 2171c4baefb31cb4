namespace CALVEZA.Common.Extensions
{
    public static partial class HttpWebRequestExtensions
    {
        /// <summary>
        /// RFC 7231's IMF-fixdate.
        /// </summary>
        private const string RfcDateFormat = "ddd, dd MMM yyyy HH':'mm':'ss 'GMT'";
        private const string RfcDateFormatWithoutSeconds = "ddd, dd MMM yyyy HH':'mm 'GMT'";
        private const string RfcDateFormatWithoutDayOfWeek = "dd MMM yyyy HH':'mm':'ss 'GMT'";

        /// <summary>
        /// The zone suffix that the asctime layout lacks, and what replaces it.
        /// </summary>
        private const string Gmt = " GMT";
        private const string Gm = "";
    }
}
