using System.IO;

namespace CALVEZA.Common.Extensions
{
  /// <summary>
  ///   Contains generic extension methods relevant to the <see cref="System.Xml" /> namespace.
  /// </summary>
  public static class XmlExtensions
  {
    /// <summary>
    ///   Determines whether the <c>StringReader</c> starts with an XML element.
    /// </summary>
    /// <param name="reader">
    ///   The <c>StringReader</c> being checked.
    /// </param>
    public static bool StartsWithXmlElement(StringReader reader)
    {
      const int lessThan = 60;

      // Peek returns -1 at end of input, which casts to a non-whitespace char, so the loop stops
      // there.
      while (char.IsWhiteSpace((char) reader.Peek()))
      {
        reader.Read();
      }

      // Leading whitespace has already been consumed from the reader, even when the result is
      // false.
      return reader.Peek() == lessThan;
    }
  }
}
