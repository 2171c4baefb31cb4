/*
 * Unit tests for the library's extension methods and small helpers: string, char, Uri, collection,
 * reflection, XML, HtmlAgilityPack, event-handler and exception extensions, the default pooled
 * memory stream manager, and the component-model and globalization utilities. Each test pins
 * behaviour by example, especially null receivers, empty arguments and inputs that must throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using CALVEZA.Common.ComponentModel;
using CALVEZA.Common.Extensions;
using CALVEZA.Common.Globalization;
using CALVEZA.Common.IO;
using HtmlAgilityPack;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void JoinsAndSplitsAroundSeparators()
        {
            // A separator is added only between non-empty parts, so an empty start gives "1066"
            // with no leading ".".
            Assert.Equal("1.0.1.1066", "1.0.1".AppendSeparated("1066", "."));
            Assert.Equal("1066", "".AppendSeparated("1066", "."));
            Assert.Equal("key", "key=value".GetUntil("="));
            Assert.Equal("value", "key=value".GetAfter("="));
            // With no separator present, GetAfter returns the whole string.
            Assert.Equal("plain", "plain".GetAfter("="));
            // Trailing repeats collapse to one: "a///" keeps a single "/". An empty trim string
            // leaves the text unchanged.
            Assert.Equal("a/", "a///".TrimEndExcessive("/"));
            Assert.Equal("a", "a".TrimEndExcessive(""));
            // Replacement repeats until no match is left: "a////b" becomes "a//b", then "a/b".
            Assert.Equal("a/b", "a////b".ReplaceRecursively("//", "/"));
            // A replacement that contains the searched text would match again for ever, so it is
            // rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => "a".ReplaceRecursively("ab", "xab"));
            // Pairs are applied in order, so "a" becomes "b" and then "c". An odd argument count
            // cannot form pairs and throws.
            Assert.Equal("c", "a".ReplaceEach("a", "b", "b", "c"));
            Assert.Throws<ArgumentException>(() => "a".ReplaceEach("a"));
        }

        [Fact]
        public void MatchesIgnoringCase()
        {
            // All these matches ignore case. With no candidates EndsWithAny is false, and a null
            // string contains no char.
            Assert.True("Hello World".ContainsAny("xyz", "WORLD"));
            Assert.True("Hello".StartsWithAny("he"));
            Assert.True("Hello".EndsWithAny("LO"));
            Assert.False("Hello".EndsWithAny());
            Assert.False(((string)null).ContainsChar('a'));
        }

        [Fact]
        public void ReadsLinesWithFilters()
        {
            // Lines split on both \n and \r\n, giving a, "", " ", a, b, c. Whitespace-only lines
            // count as empty and are dropped, distinct removes the second a, and limit 2 keeps a
            // and b.
            Assert.Equal(new[] { "a", "b" }, "a\n\n \na\r\nb\nc".ReadLines(discardEmptyLines: true, distinct: true, limit: 2));
            Assert.Empty(((string)null).ReadLines());
        }

        [Fact]
        public void TrimsQuotesSlashesAndFirstLine()
        {
            // Outer spaces are trimmed before the quotes are removed. A lone quote has no pair and
            // is kept.
            Assert.Equal("x", " \"x\" ".Unquote());
            Assert.Equal("\"", "\"".Unquote());
            // Only one trailing slash is removed, and a lone "/" is left as it is.
            Assert.Equal("a/", "a//".RemoveForwardSlashAtTheEnd());
            Assert.Equal("/", "/".RemoveForwardSlashAtTheEnd());
            Assert.Equal("a", (Environment.NewLine + "a").RemoveFirstEmptyLine());
            // Upper-case hex letters count.
            Assert.True('F'.IsHexChar());
            Assert.False('g'.IsHexChar());
        }
    }

    public class CharExtensionsTests
    {
        [Fact]
        public void AcceptsOnlyLatinLettersAndDigits()
        {
            Assert.True('z'.IsLatinLetterOrDigit());
            Assert.True('7'.IsLatinLetterOrDigit());
            // Only ASCII letters and digits count, so an accented letter and a non-ASCII decimal
            // digit are both rejected.
            Assert.False('é'.IsLatinLetter());
            Assert.False('٣'.IsLatinDigit());
        }
    }

    public class UriExtensionsTests
    {
        [Fact]
        public void CombinesAndComparesUris()
        {
            var baseUri = new Uri("http://example.com/dir/page");
            // A relative path replaces the last segment, "page".
            Assert.Equal("http://example.com/dir/other", baseUri.CombineWith("other").AbsoluteUri);
            // A "//x" string is appended to the path, while a relative Uri starting "//" on the
            // next line switches the host.
            Assert.Equal("http://example.com/dir/page//x", baseUri.CombineWith("//x").AbsoluteUri);
            Assert.Equal("http://host.org/x", new Uri("http://example.com/dir/").CombineWith(new Uri("//host.org/x", UriKind.Relative)).AbsoluteUri);
            // A null base gives null instead of throwing.
            Assert.Null(((Uri)null).CombineWith("x"));
            // A path counts as a directory only when it ends with "/".
            Assert.True(new Uri("http://example.com/dir/").IsDirectoryPath());
            Assert.False(baseUri.IsDirectoryPath());
            // Same origin ignores host case and the default port 80, but a different scheme fails.
            Assert.True(baseUri.IsInSameOrigin(new Uri("http://EXAMPLE.com:80/x")));
            Assert.False(baseUri.IsInSameOrigin(new Uri("https://example.com/dir/page")));
        }
    }

    public class CollectionExtensionsTests
    {
        [Fact]
        public void ConvertsAndEmptiesCollections()
        {
            var values = new NameValueCollection { { "a", "1" }, { "a", "2" } };
            // NameValueCollection joins repeated values with a comma, so "a" maps to "1,2". A null
            // collection converts to null.
            Assert.Equal("1,2", values.ToDictionary()["a"]);
            Assert.Null(((NameValueCollection)null).ToDictionary());
            // A null collection counts as empty.
            Assert.True(((ICollection<int>)null).IsNullOrEmpty());
            var blocking = new BlockingCollection<int> { 1, 2 };
            blocking.Clear();
            Assert.Empty(blocking);
            // Duplicates collapse, so three items give two.
            Assert.Equal(2, ConversionExtensions.ToHashSet(new[] { 1, 1, 2 }).Count);
            // The lower bound is inclusive: 5 is in 5..6.
            Assert.True(5.IsInRange(5, 6));
        }
    }

    public class ReflectionExtensionsTests
    {
        private enum Colour
        {
            [Description("Bright red")] Red
        }

        [Description("type")]
        private class Sample
        {
            [Description("name")] public string Name { get; set; }
            public string ReadOnly => "";
        }

        [Fact]
        public void ReadsAttributesResourcesAndProperties()
        {
            // Attributes are read from a type, a property and an enum member.
            Assert.True(typeof(Sample).HasAttribute<DescriptionAttribute>());
            Assert.Equal("name", typeof(Sample).GetProperty("Name").GetAttribute<DescriptionAttribute>().Description);
            Assert.Equal("Bright red", Colour.Red.GetAttribute<DescriptionAttribute>().Description);
            // ReadOnly has no setter, so only Name is listed.
            Assert.Equal(new[] { "Name" }, Array.ConvertAll(ReflectionExtensions.GetPublicInstanceWritablePropertyInfos(new Sample()), p => p.Name));
            // Resources are found by file name: a missing name gives null rather than throwing,
            // and the library embeds its own list.
            Assert.Contains("urn:test:order", typeof(ReflectionExtensionsTests).Assembly.GetManifestResourceString("order.xsd"));
            Assert.Null(typeof(ReflectionExtensionsTests).Assembly.GetManifestResourceString("missing"));
            Assert.Contains("co.uk", typeof(ReflectionExtensions).Assembly.GetManifestResourceString("public_suffix_list.dat"));
        }
    }

    public class XmlExtensionsTests
    {
        [Fact]
        public void SkipsWhitespaceBeforeAnElement()
        {
            // Leading spaces and newlines are skipped before the "<" is checked, while other text
            // fails.
            Assert.True(XmlExtensions.StartsWithXmlElement(new StringReader("  \n<a/>")));
            Assert.False(XmlExtensions.StartsWithXmlElement(new StringReader(" text")));
        }
    }

    public class HtmlAgilityPackExtensionsTests
    {
        [Fact]
        public void DecodesAttributeValues()
        {
            var document = new HtmlDocument();
            document.LoadHtml("<a title=\"Tom &amp; Jerry\"></a>");
            var node = document.DocumentNode.FirstChild;
            // The &amp; entity is decoded, and a missing attribute yields the default passed in.
            Assert.Equal("Tom & Jerry", node.GetAttributeValueDecoded("title"));
            Assert.Equal("none", node.GetAttributeValueDecoded("href", "none"));
        }
    }

    public class EventHandlerExtensionsTests
    {
        [Fact]
        public void RaisesSynchronouslyAndAsynchronously()
        {
            object seen = null;
            EventHandler handler = (sender, e) => seen = sender;
            // Raise calls the handler at once on this thread, and a null handler is expected not
            // to throw.
            handler.Raise("sync");
            Assert.Equal("sync", seen);
            ((EventHandler)null).Raise(this);

            using (var raised = new ManualResetEventSlim())
            {
                EventHandler<UnhandledExceptionEventArgs> typed = (sender, e) => raised.Set();
                // RaiseAsync returns before the handler need run, so the test waits up to five
                // seconds for it.
                typed.RaiseAsync(this, new UnhandledExceptionEventArgs(null, false));
                Assert.True(raised.Wait(5000));
            }
        }
    }

    public class MemoryStreamManagerTests
    {
        [Fact]
        public void TheDefaultManagerHandsOutPooledStreams()
        {
            // Default is a single shared instance whose blocks are 128 KiB, 131072 bytes.
            Assert.Same(MemoryStreamManager.Default, MemoryStreamManager.Default);
            Assert.Equal(128 * 1024, MemoryStreamManager.Default.BlockSize);
            using (var stream = MemoryStreamManager.Default.GetStream())
            {
                stream.WriteByte(1);
                Assert.Equal(1, stream.Length);
            }
        }
    }

    public class ExceptionExtensionsTests
    {
        [Fact]
        public void RecognisesDiskFullResults()
        {
            // Both the 0x8007-prefixed value and the bare 0x27 count as disk full. Code 2 does
            // not, and null gives false.
            Assert.True(new IOException("full", unchecked((int)0x80070070)).IsOutOfDiskSpace());
            Assert.True(new IOException("full", 0x27).IsOutOfDiskSpace());
            Assert.False(new IOException("other", 2).IsOutOfDiskSpace());
            Assert.False(((IOException)null).IsOutOfDiskSpace());
        }
    }

    public class ComponentModelTests
    {
        internal static string Greeting => "Hello";

        public string Title { get; set; }

        [Fact]
        public void LocalizedDisplayNameReadsTheStaticProperty()
        {
            // The named static property may be non-public, as Greeting is. An unknown name gives
            // an empty string.
            Assert.Equal("Hello", new LocalizedDisplayNameAttribute(typeof(ComponentModelTests), "Greeting").DisplayName);
            Assert.Equal(string.Empty, new LocalizedDisplayNameAttribute(typeof(ComponentModelTests), "Missing").DisplayName);
        }

        [Fact]
        public void GetPropertyNameReadsMemberAndConvertedMember()
        {
            Expression<Func<ComponentModelTests, string>> member = t => t.Title;
            // Converting int Length to object wraps the member access in a Convert node, and
            // GetPropertyName must look through it to find "Length".
            Expression<Func<ComponentModelTests, object>> converted = t => t.Title.Length;
            Assert.Equal("Title", member.GetPropertyName());
            Assert.Equal("Length", converted.GetPropertyName());
        }

        [Fact]
        public void KnowsCultureNamesIgnoringCase()
        {
            // Culture names match ignoring case. Unknown names and null are rejected.
            Assert.True(GlobalizationUtility.IsValidCultureName("EN-us"));
            Assert.False(GlobalizationUtility.IsValidCultureName("xx-nowhere"));
            Assert.False(GlobalizationUtility.IsValidCultureName(null));
        }
    }
}
