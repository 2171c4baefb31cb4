/*
 * Wraps an HtmlAgilityPack document so that loaded markup can be given a base URI or an injected
 * script and then written back out through ToString. Each element getter calls the one above it:
 * base calls head, and head and body both call html. Any getter can therefore change the
 * document's structure, because it creates whatever element it finds missing.
 */
using System;
using System.Net;
using HtmlAgilityPack;

namespace CALVEZA.Common.Web
{
  public class HtmlManipulator
  {
    private readonly HtmlDocument _document;

    public HtmlManipulator(string html) : this()
    {
      if (string.IsNullOrEmpty(html))
      {
        // An empty string is rejected here as well, with the same exception that a null gets.
        throw new ArgumentNullException(nameof(html));
      }

      _document.LoadHtml(html);
    }

    public HtmlManipulator()
    {
      _document = new HtmlDocument();
    }

    public HtmlNode GetHtmlElement()
    {
      const string html = "html";

      var htmlElement = _document.DocumentNode.Element(html);

      if (htmlElement != null)
      {
        return htmlElement;
      }

      // With no top-level html element, every root child is moved under a new one and the root is
      // then cleared, so the root ends up holding only the html element.
      htmlElement = _document.CreateElement(html);
      htmlElement.AppendChildren(_document.DocumentNode.ChildNodes);
      _document.DocumentNode.ChildNodes.Clear();
      _document.DocumentNode.AppendChild(htmlElement);

      return htmlElement;
    }

    public HtmlNode GetHeadElement()
    {
      const string htm = "head";

      var htmlElement = GetHtmlElement();

      var headElement = htmlElement.Element(htm);

      if (headElement != null)
      {
        return headElement;
      }

      headElement = _document.CreateElement(htm);
      // Prepending puts the created head before any body, as HTML expects.
      htmlElement.PrependChild(headElement);

      return headElement;
    }

    public HtmlNode GetBodyElement()
    {
      const string tag = "body";

      var htmlElement = GetHtmlElement();

      var bodyElement = htmlElement.Element(tag);

      if (bodyElement != null)
      {
        return bodyElement;
      }

      bodyElement = _document.CreateElement(tag);
      htmlElement.AppendChild(bodyElement);

      return bodyElement;
    }

    public HtmlNode GetBaseElement()
    {
      const string ase = "base";

      var headElement = GetHeadElement();

      var baseElement = headElement.Element(ase);

      if (baseElement != null)
      {
        return baseElement;
      }

      baseElement = _document.CreateElement(ase);
      headElement.AppendChild(baseElement);

      return baseElement;
    }

    public void SetBaseUri(Uri uri)
    {
      var baseElement = GetBaseElement();

      // HtmlEncode escapes the URI text, so a query such as "?a=1&b=2" is stored as "&amp;b=2".
      baseElement.SetAttributeValue("href", WebUtility.HtmlEncode(uri.AbsoluteUri));
    }

    public void InjectScript(string script)
    {
      var scriptElement = _document.CreateElement("script");
      scriptElement.AppendChild(_document.CreateTextNode(script));

      // Each call appends a new script at the end of head, so repeating a call adds a duplicate
      // script.
      var headTag = GetHeadElement();
      headTag.AppendChild(scriptElement);
    }

    public override string ToString()
    {
      return _document.DocumentNode.OuterHtml;
    }
  }
}
