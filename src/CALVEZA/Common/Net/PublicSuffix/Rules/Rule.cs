using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using CALVEZA.Common.Extensions;

namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// Base class for a rule in the domain specification.
    /// </summary>
    public abstract class Rule
    {
        protected static readonly IdnMapping _idnMapping = new IdnMapping();
        private string _name;
        private string[] _parts;

        /// <summary>
        /// Gets the name/definition of the rule.
        /// </summary>
        public string Name
        {
            get { return _name; }
            protected set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Labels are stored in ASCII form for comparison with host labels. Interning
                    // shares repeated labels such as "com" across rules. GetAscii throws on names
                    // it cannot map.
                    _name = string.Intern(_idnMapping.GetAscii(value));

                    // Stored right to left, e.g. "example.co.uk" becomes ["uk", "co", "example"],
                    // the same order Canonicalize gives hosts.
                    _parts =
                        _name.Split(StringExtensions.StringSplitDot)
                            .Select(part => string.Intern(part))
                            .ToArray();

                    // reverse the array is more effectively than use Enumerable.Reverse()
                    Array.Reverse(_parts);
                }
                else
                {
                    // An empty name has no parts, so Length is 0.
                    _name = value;
                    _parts = new string[0];
                }
            }
        }

        /// <summary>
        /// Gets the name parts that makes up the rule.
        /// </summary>
        public string[] Parts
        {
            get { return _parts; }
        }

        /// <summary>
        /// Gets the number/length of main parts for the rule.
        /// </summary>
        public int Length
        {
            get { return Parts.Length; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rule"/> class.
        /// </summary>
        /// <param name="name">The name/definition of the rule.</param>
        protected Rule(string name)
        {
            // Lowercased before the setter runs; a null name throws here.
            Name = name.ToLowerInvariant();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            Contract.Ensures(Contract.Result<string>() != null);
            return Name;
        }

        /// <summary>
        /// Determines whether the specified url matches the rule.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>
        ///   <c>true</c> if URL matches the rule; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsMatch(string url)
        {
            string[] host = Canonicalize(url);
            return IsMatch(host);
        }

        /// <summary>
        /// Determines whether the specified host array matches the rule.
        /// </summary>
        /// <param name="host">The host array.</param>
        /// <returns>
        ///   <c>true</c> if matches the host array; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsMatch(string[] host)
        {
            // A host with fewer labels than the rule can match only when the rule contains a "*"
            // label.
            if (host.Length < Length)
            {
                if (Parts.All(part => part != "*")) return false;
            }

            // Compares labels from the rightmost one, and "*" accepts any single label, e.g. rule
            // "*.ck" matches host ["ck", "foo", "a"]. Labels beyond the shorter array are not
            // compared.
            for (int i = 0; i < host.Length && i < Length; i++)
            {
                string part = Parts[i];
                if (part == host[i]) continue;
                if (part != "*") return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a URL using the description of the rule.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns></returns>
        public virtual Domain Parse(string url)
        {
            // The rightmost Length labels form the suffix, the next label the main part, and the
            // rest the subdomain. For example, rule "co.uk" on "a.b.example.co.uk" gives "co.uk",
            // "example" and "a.b". A host that is only the suffix gets a null main part and an
            // empty subdomain.
            string[] host = Canonicalize(url);
            return new Domain
            {
                TopLevelDomain = string.Join(".", host.Take(Length).Reverse().ToArray()),
                MainDomain = host.Skip(Length).FirstOrDefault(),
                SubDomain = string.Join(".", host.Skip(Length + 1).Reverse().ToArray())
            };
        }

        /// <summary>
        /// Parses a host array using the description of the rule.
        /// </summary>
        /// <param name="host">The host array.</param>
        /// <returns></returns>
        public virtual Domain Parse(string[] host)
        {
            return new Domain
            {
                TopLevelDomain = string.Join(".", host.Take(Length).Reverse().ToArray()),
                MainDomain = host.Skip(Length).FirstOrDefault(),
                SubDomain = string.Join(".", host.Skip(Length + 1).Reverse().ToArray())
            };
        }

        /// <summary>
        /// <para>Takes a URL and transforms it into a canonicalized host string array.</para>
        /// <para>http://foo.example.com.ar/api/v1 -> ['ar', 'com', 'example', 'foo']</para>
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>Canonicalized host in an array.</returns>
        public static string[] Canonicalize(string url)
        {
            // Throws UriFormatException on input it cannot parse, which is why callers check with
            // Uri.TryCreate first. IdnHost is lowercased, carries no port and gives internationalized
            // labels in the ASCII form that the rule names are stored in.
            Uri uri = new Uri(url);
            return uri.IdnHost.Split(StringExtensions.StringSplitDot).Reverse().ToArray();
        }
    }
}
