/*
 * Rebuilds the status line and headers of an HTTP response as raw text, without the body.
 */
namespace CALVEZA.Common.Extensions
{
  using System.Net;
  using System.Text;
  using static CALVEZA.Common.Net.WebHeaderCollectionExtensions;

  public static class HttpWebResponseExtensions
  {
    public static string ResponseAsRaw(this HttpWebResponse response)
    {
      StringBuilder builder = new StringBuilder(1000);
      builder.Append("HTTP/");
      builder.Append(response.ProtocolVersion);
      builder.Append(" ");
      // The numeric code is written, so version 1.1 and NotFound give "HTTP/1.1 404 Not Found".
      builder.Append((int)response.StatusCode);
      builder.Append(" ");
      builder.AppendLine(response.StatusDescription);

      // Each pair is written as "Item1: Item2", one header per line.
      foreach (var header in response.Headers.GetAllHeaders())
      {
        builder.Append(header.Item1);
        builder.Append(": ");
        builder.AppendLine(header.Item2);
      }
      // The blank line ends the header block, as in an HTTP message.
      builder.AppendLine();

      return builder.ToString();
    }
  }
}
