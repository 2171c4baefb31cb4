using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace CALVEZA.Common.Xml
{
  /// <summary>
  ///   Provides static methods for normalizing XML Documents.
  /// </summary>
  public static class XmlNormalizer
  {
    private static readonly XNamespace _xsi;
    private static readonly XName _schemaLocation;
    private static readonly XName _noNamespaceSchemaLocation;

    static XmlNormalizer()
    {
      // Schema-location attributes live in this namespace and are dropped during normalization.
      _xsi = "http://www.w3.org/2001/XMLSchema-instance";
      _schemaLocation = _xsi + "schemaLocation";
      _noNamespaceSchemaLocation = _xsi + "noNamespaceSchemaLocation";
    }

    /// <summary>
    ///   Normalizes the specified XDocument.
    /// </summary>
    /// <param name="source">
    ///   The XDocument to normalize.
    /// </param>
    /// <remarks>
    ///   Normalizations :
    ///   <list type="bullet">
    ///     <listheader>
    ///       <term>Normalization</term>
    ///       <description>Description</description>
    ///     </listheader>
    ///     <item>
    ///       <term>Comments</term>
    ///       <description>Any comments are removed.</description>
    ///     </item>
    ///     <item>
    ///       <term>Processing instructions</term>
    ///       <description>Any processing instructions are removed.</description>
    ///     </item>
    ///     <item>
    ///       <term>White space</term>
    ///       <description>Any text nodes directly under the document are removed.</description>
    ///     </item>
    ///     <item>
    ///       <term>Attributes</term>
    ///       <description>Any schema-location attributes or namespace declarations are removed.</description>
    ///     </item>
    ///   </list>
    /// </remarks>
    public static XDocument Normalize(XDocument source)
    {
      // Comments, processing instructions and top-level whitespace become null, which the
      // XDocument constructor ignores.
      return new XDocument(source.Declaration, source.Nodes().Select(node => Normalize(node, true) as XNode));
    }

    private static XNode Normalize(XNode node, bool removeOutermostTextNodes = false)
    {
      if ((node is XComment) || (node is XProcessingInstruction))
      {
        return null;
      }

      // Text is dropped only directly under the document; text inside elements is kept.
      if (removeOutermostTextNodes && node is XText)
      {
        return null;
      }

      if (node is XElement)
      {
        return Normalize(node as XElement);
      }

      return node; // CDATA, Text, etc
    }

    private static XElement Normalize(XElement element)
    {
      // A new element is built so the source document is left unchanged.
      return new XElement(element.Name,
        NormalizeAttributes(element),
        element.Nodes().Select(node => Normalize(node)));
    }

    private static IEnumerable<XAttribute> NormalizeAttributes(XElement element)
    {
      // Sorting by namespace and then local name makes documents that differ only in attribute
      // order compare equal.
      return element.Attributes()
        .Where(attribute =>
          !attribute.IsNamespaceDeclaration &&
          attribute.Name != _schemaLocation &&
          attribute.Name != _noNamespaceSchemaLocation)
        .OrderBy(attribute => attribute.Name.NamespaceName)
        .ThenBy(attribute => attribute.Name.LocalName);
    }
  }
}
