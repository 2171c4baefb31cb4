using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using CALVEZA.Common.Net.PublicSuffix.Rules;
using RuleLoading;

namespace CALVEZA.Common.Net.PublicSuffix
{
    /// <summary>
    ///     Parses domains against the public suffix list.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class PublicSuffixParser
    {
        [ContractInvariantMethod]
        private void CheckInvariants()
        {
            Contract.Invariant(_publicSuffix != null);
            Contract.Invariant(_publicSuffixCache != null);
        }

        /// <summary>
        /// Static and lazy, so the rule set is read from the embedded resource once per process, on
        /// first use, and shared by all parser instances.
        /// </summary>
        private static readonly Lazy<RuleSet> _publicSuffix;
        private readonly ConcurrentDictionary<string, bool> _publicSuffixCache = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Initializes the <see cref="PublicSuffixParser"/> type.
        /// </summary>
        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        static PublicSuffixParser()
        {
            _publicSuffix = new Lazy<RuleSet>(() =>
            {
                // The name must match the embedded resource's manifest name. A load failure
                // surfaces on first access to Value, and Lazy rethrows it on later accesses.
                var tree = new RuleSet(RuleReader.ReadRulesFromResource(Assembly.GetExecutingAssembly(), "CALVEZA.Common.Net.PublicSuffix.public_suffix_list.dat"));
                return tree;
            });

            Contract.Ensures(_publicSuffix != null);
        }

        /// <summary>
        /// Determines whether the specified domain is public suffix.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>
        ///   <c>true</c> if the specified domain is public suffix; otherwise, <c>false</c>.
        /// </returns>
        [Pure]
        public bool IsPublicSuffix(string domain)
        {
            // Null or empty input is never a public suffix and is not cached.
            if (string.IsNullOrEmpty(domain)) return false;

            bool value;
            if (_publicSuffixCache.TryGetValue(domain, out value)) return value;

            // The scheme prefix turns a bare host into an absolute URI for Canonicalize. Input
            // that still fails to parse returns false and is not cached.
            string url = $"http://{domain}";
            Uri result;
            if (!Uri.TryCreate(url, UriKind.Absolute, out result)) return false;

            Domain d = _publicSuffix.Value.Search(url);

            // Only an input that matched as nothing but a suffix counts, e.g. "co.uk". Uri
            // lowercases the host, so the input is compared ignoring case.
            value = string.IsNullOrEmpty(d.MainDomain) && string.IsNullOrEmpty(d.SubDomain) && string.Equals(d.TopLevelDomain, domain, StringComparison.OrdinalIgnoreCase);
            _publicSuffixCache.TryAdd(domain, value);

            return value;
        }

        /// <summary>
        /// Parses the specified domain.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        [Pure]
        public Domain ParseDomain(string domain)
        {
            // Null, empty or unparsable input gives null rather than an exception.
            if (string.IsNullOrEmpty(domain)) return null;

            string url = $"http://{domain}";
            Uri result;
            if (!Uri.TryCreate(url, UriKind.Absolute, out result)) return null;

            return _publicSuffix.Value.Search(url);
        }
    }
}
