namespace CALVEZA.Common.Extensions
{
  using HtmlAgilityPack;
  using System.Net;

  public static class HtmlAgilityPackExtensions
  {
    //some times a HREF value is HTML encoded. This is an issue when making requests. So we need to decode.
    public static string GetAttributeValueDecoded(this HtmlNode node, string name, string defaultValue = "")
    {
      string retVal = node.GetAttributeValue(name, defaultValue);
      return string.IsNullOrEmpty(retVal) ? retVal : WebUtility.HtmlDecode(retVal);
    }
  }
}
