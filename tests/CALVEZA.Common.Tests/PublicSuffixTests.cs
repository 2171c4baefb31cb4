/*
 * Checks how the suffix parser splits a host into subdomain, registrable name and public suffix
 * under normal, wildcard, exception and default rules. It also checks suffix lookups and the
 * handling of null, empty or malformed input.
 */
using CALVEZA.Common.Net.PublicSuffix;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class PublicSuffixParserTests
    {
        private readonly PublicSuffixParser _parser = new PublicSuffixParser();

        [Theory]
        [InlineData("a.b.example.co.uk", "a.b", "example", "co.uk", true)] // normal rule
        [InlineData("a.foo.ck", "", "a", "foo.ck", true)] // wildcard rule *.ck
        [InlineData("a.www.ck", "a", "www", "ck", true)] // exception rule !www.ck
        [InlineData("x.example.unknowntld", "x", "example", "unknowntld", false)] // default rule
        [InlineData("www.例子.中国", "www", "xn--fsqu00a", "xn--fiqs8s", true)] // internationalized
        public void ParsesByThePrevailingRule(string host, string subDomain, string mainDomain, string suffix, bool valid)
        {
            Domain domain = _parser.ParseDomain(host);
            Assert.Equal(subDomain, domain.SubDomain);
            Assert.Equal(mainDomain, domain.MainDomain);
            Assert.Equal(suffix, domain.TopLevelDomain);
            Assert.Equal(valid, domain.IsValid);
        }

        [Fact]
        public void KnowsPublicSuffixes()
        {
            Assert.True(_parser.IsPublicSuffix("co.uk"));
            // The same lookup is asked twice, so a repeated lookup must give the same answer.
            Assert.True(_parser.IsPublicSuffix("co.uk"));
            Assert.False(_parser.IsPublicSuffix("example.co.uk"));
            Assert.False(_parser.IsPublicSuffix("www.ck"));
        }

        [Fact]
        public void NullEmptyAndBadInputGiveNothing()
        {
            Assert.Null(_parser.ParseDomain(null));
            Assert.Null(_parser.ParseDomain(""));
            // A space makes the host invalid, which gives null rather than a throw.
            Assert.Null(_parser.ParseDomain("bad host"));
            Assert.False(_parser.IsPublicSuffix(null));
            Assert.False(_parser.IsPublicSuffix(""));
        }
    }
}
