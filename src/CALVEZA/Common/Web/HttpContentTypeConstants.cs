/*
 * Content type strings as const fields, so the compiler copies each value into every assembly that
 * uses it; a changed value only reaches those assemblies after they are rebuilt. All values are
 * lowercase and carry no parameters such as charset, so a raw header like "text/html;
 * charset=utf-8" does not equal HttpContentTypeTextHtml under plain string comparison.
 */
namespace CALVEZA.Common.Web
{
	public static class HttpContentTypeConstants
	{
		public const string HttpContentTypeApplicationEcmaScript = "application/ecmascript";
		public const string HttpContentTypeApplicationJavaScript = "application/javascript";
		public const string HttpContentTypeApplicationJson = "application/json";
		public const string HttpContentTypeApplicationOctetStream = "application/octet-stream";
		/// <summary>
		/// Both the bare rss form and the rss+xml form are kept as separate values.
		/// </summary>
		public const string HttpContentTypeApplicationRss = "application/rss";
		public const string HttpContentTypeApplicationRssXml = "application/rss+xml";
		/// <summary>
		/// x- prefixed variants are separate strings and do not equal their unprefixed forms.
		/// </summary>
		public const string HttpContentTypeApplicationXEcmaScript = "application/x-ecmascript";
		public const string HttpContentTypeApplicationXJavaScript = "application/x-javascript";
		public const string HttpContentTypeApplicationXShockwaveFlash = "application/x-shockwave-flash";
		public const string HttpContentTypeApplicationXml = "application/xml";
		public const string HttpContentTypeApplicationXmlDtd = "application/xml-dtd";
		public const string HttpContentTypeApplicationXmlExternalParsedEntity = "application/xml-external-parsed-entity";
		/// <summary>
		/// Form bodies come in two forms: this url-encoded one and the multipart one declared
		/// below.
		/// </summary>
		public const string HttpContentTypeFormUrlEncoded = "application/x-www-form-urlencoded";
		/// <summary>
		/// GWT RPC appears twice, under a gwt top-level type here and under text further down.
		/// </summary>
		public const string HttpContentTypeGwtRpc = "gwt/x-gwt-rpc";
		public const string HttpContentTypeMessageRfc822 = "message/rfc822";
		public const string HttpContentTypeMultiPartFormData = "multipart/form-data";
		public const string HttpContentTypeTextCss = "text/css";
		public const string HttpContentTypeTextEcmaScript = "text/ecmascript";
		public const string HttpContentTypeTextGwtRpc = "text/x-gwt-rpc";
		public const string HttpContentTypeTextHtml = "text/html";
		/// <summary>
		/// Listed among the text entries even though its top-level type is application.
		/// </summary>
		public const string HttpContentTypeApplicationXhtmlXml = "application/xhtml+xml";
		public const string HttpContentTypeTextJScript = "text/jscript";
		public const string HttpContentTypeTextJavaScript = "text/javascript";
		/// <summary>
		/// Versioned script types, one constant for each version from 1.0 to 1.5.
		/// </summary>
		public const string HttpContentTypeTextJavaScript10 = "text/javascript1.0";
		public const string HttpContentTypeTextJavaScript11 = "text/javascript1.1";
		public const string HttpContentTypeTextJavaScript12 = "text/javascript1.2";
		public const string HttpContentTypeTextJavaScript13 = "text/javascript1.3";
		public const string HttpContentTypeTextJavaScript14 = "text/javascript1.4";
		public const string HttpContentTypeTextJavaScript15 = "text/javascript1.5";
		public const string HttpContentTypeTextLiveScript = "text/livescript";
		public const string HttpContentTypeTextPlain = "text/plain";
		public const string HttpContentTypeTextVbScript = "text/vbscript";
		public const string HttpContentTypeTextXEcmaScript = "text/x-ecmascript";
		public const string HttpContentTypeTextXJavaScript = "text/x-javascript";
		public const string HttpContentTypeTextXml = "text/xml";
		public const string HttpContentTypeTextXmlExternalParsedEntity = "text/xml-external-parsed-entity";
	}
}
