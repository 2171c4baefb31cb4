/*
 * Checks the HTTP helpers. It covers parsing of the accepted header date forms, and how AddHeader
 * sends each header to a typed property, to the header collection or nowhere. It also checks the
 * raw text dumps of requests and responses; the response dump is taken from a local HttpListener
 * that serves exactly one request. The header and method classification tables, head injection
 * into HTML fragments and the completeness of the HTML name list are checked too.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CALVEZA.Common.Extensions;
using CALVEZA.Common.Web;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class HttpWebRequestExtensionsTests
    {
        /// <summary>
        /// These are six spellings of one instant: with and without weekday, with and without
        /// seconds, and the asctime form with one or two spaces before the day and an optional
        /// trailing zone. The result is compared after ToUniversalTime, so the parser may return
        /// either local or UTC kind.
        /// </summary>
        [Theory]
        [InlineData("Sun, 06 Nov 1994 08:49:37 GMT")]
        [InlineData("Sun, 06 Nov 1994 08:49 GMT")]
        [InlineData("06 Nov 1994 08:49:37 GMT")]
        [InlineData("Sun Nov 6 08:49:37 1994")]
        [InlineData("Sun Nov  6 08:49:37 1994")]
        [InlineData("Sun Nov  6 08:49:37 1994 GMT")]
        public void ParsesEachHttpDateFormat(string value)
        {
            Assert.True(HttpWebRequestExtensions.TryParseHttpDate(value, out var date));
            // Seconds are expected only when the input carries them: the minute-only form has no
            // ":37", so it expects 0.
            Assert.Equal(new DateTime(1994, 11, 6, 8, 49, value.Contains(":37") ? 37 : 0, DateTimeKind.Utc), date.ToUniversalTime());
        }

        [Fact]
        public void JunkAndNullAreNoDate()
        {
            Assert.False(HttpWebRequestExtensions.TryParseHttpDate("yesterday", out _));
            // Null must give false rather than throw.
            Assert.False(HttpWebRequestExtensions.TryParseHttpDate(null, out _));
        }

        [Fact]
        public void AddHeaderSkipsRestrictedMapsKnownAndAddsOthers()
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1/");
            // Range counts as restricted and is dropped, so it stays absent from Headers.
            request.AddHeader("Range", "bytes=0-1");
            // Known headers land in their typed properties instead of Headers; If-Modified-Since
            // is parsed into a DateTime first.
            request.AddHeader("User-Agent", "tester");
            request.AddHeader("If-Modified-Since", "Sun, 06 Nov 1994 08:49:37 GMT");
            request.AddHeader("X-Custom", "1");
            Assert.Null(request.Headers["Range"]);
            Assert.Equal("tester", request.UserAgent);
            Assert.Equal(new DateTime(1994, 11, 6, 8, 49, 37, DateTimeKind.Utc), request.IfModifiedSince.ToUniversalTime());
            Assert.Equal("1", request.Headers["X-Custom"]);
            // A name containing a space is rejected with ArgumentException rather than silently
            // skipped.
            Assert.Throws<ArgumentException>(() => request.AddHeader("Bad Name", "x"));
        }

        [Fact]
        public void RequestHeaderAsRawOrdersHeadersByName()
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1/a?b=1");
            request.Headers.Add("X-B", "2");
            request.Headers.Add("X-A", "1");
            // The expected text is the request line with method, absolute URI and HTTP/1.1, then
            // the headers sorted by name (X-A before X-B, though X-A was added last), then an
            // empty line. Line ends are Environment.NewLine, so the CRLF in the literal is swapped
            // before comparing.
            Assert.Equal("GET http://127.0.0.1/a?b=1 HTTP/1.1\r\nX-A: 1\r\nX-B: 2\r\n\r\n".Replace("\r\n", Environment.NewLine), request.RequestHeaderAsRaw());
        }
    }

    public class HttpWebResponseExtensionsTests
    {
        [Fact]
        public async Task ResponseAsRawListsStatusAndEachHeaderValue()
        {
            // Binding to port 0 lets the OS pick a free port. The port is read back from
            // LocalEndpoint before the listener is released for HttpListener to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new HttpListener();
            server.Prefixes.Add($"http://127.0.0.1:{port}/");
            server.Start();
            try
            {
                // GetContext blocks on a pool thread until the request made below arrives, then
                // answers it.
                var serve = Task.Run(() =>
                {
                    var context = server.GetContext();
                    context.Response.AddHeader("X-Multi", "a");
                    // Two values are set under one name, to check that each value is written on
                    // its own line.
                    context.Response.AppendHeader("X-Multi", "b");
                    context.Response.StatusCode = 202;
                    context.Response.Close();
                });
                using (var response = (HttpWebResponse)WebRequest.Create($"http://127.0.0.1:{port}/").GetResponse())
                {
                    var raw = response.ResponseAsRaw();
                    // The status line carries the protocol version, code and reason phrase. The
                    // dump ends with the blank line that closes a header block.
                    Assert.StartsWith("HTTP/1.1 202 Accepted" + Environment.NewLine, raw);
                    Assert.Contains("X-Multi: a" + Environment.NewLine + "X-Multi: b" + Environment.NewLine, raw);
                    Assert.EndsWith(Environment.NewLine + Environment.NewLine, raw);
                }
                // Awaiting here surfaces any exception thrown on the serving thread.
                await serve;
            }
            finally
            {
                server.Close();
            }
        }
    }

    public class HttpUtilityTests
    {
        [Fact]
        public void ClassifiesHeadersAndMethods()
        {
            // The inputs are in mixed case, so each lookup must ignore case.
            Assert.True(HttpUtility.IsRestrictedRequestHeader("proxy-connection"));
            Assert.False(HttpUtility.IsRestrictedRequestHeader("Accept"));
            Assert.True(HttpUtility.IsReservedResponseHeader("content-length"));
            Assert.False(HttpUtility.IsReservedResponseHeader("Content-Type"));
            Assert.True(HttpUtility.RequestBodyAllowed("post"));
            // POST allows a body and HEAD does not, again regardless of case.
            Assert.False(HttpUtility.RequestBodyAllowed("Head"));
        }
    }

    public class HtmlManipulatorTests
    {
        [Fact]
        public void WrapsFragmentsAndInjectsBaseAndScriptIntoHead()
        {
            // A bare fragment has no html or head element. The expected output shows both are
            // created, with the fragment placed after head.
            var html = new HtmlManipulator("<p>x</p>");
            html.SetBaseUri(new Uri("http://example.com/a?b=1&c=2"));
            html.InjectScript("run();");
            // The & in the query is written as &amp; inside the href attribute. The base element
            // precedes the script, matching the order of the calls here.
            Assert.Equal("<html><head><base href=\"http://example.com/a?b=1&amp;c=2\"><script>run();</script></head><p>x</p></html>", html.ToString());
            // Empty markup is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new HtmlManipulator(""));
        }
    }

    public class HtmlConstantsTests
    {
        [Fact]
        public void NamesHoldsEveryDeclaredName()
        {
            // GetFields without binding flags returns only public fields. IsLiteral keeps the
            // const strings and skips every non-const field.
            foreach (var field in typeof(HtmlConstants).GetFields())
            {
                if (field.IsLiteral) Assert.Contains((string)field.GetValue(null), HtmlConstants.Names);
            }
        }
    }
}
