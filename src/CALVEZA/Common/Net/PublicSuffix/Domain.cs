using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

namespace CALVEZA.Common.Net.PublicSuffix
{
    /// <summary>
    /// Represents an internet domain.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class Domain
    {
        /// <summary>
        /// Top level domain of domain.
        /// </summary>
        public string TopLevelDomain { get; set; }

        /// <summary>
        /// The "main" part of the domain. For example "blogspot" is the main part for "calveza.blogspot.com".
        /// </summary>
        public string MainDomain { get; set; }

        /// <summary>
        /// The sub domain
        /// </summary>
        public string SubDomain { get; set; }

        /// <summary>
        /// If domain is valid
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Gets the registered domain.
        /// </summary>
        public string RegisteredDomain
        {
            // Joins the main part and the suffix with one dot, e.g. MainDomain "example" and
            // TopLevelDomain "co.uk" give "example.co.uk".
            get { return $"{MainDomain}.{TopLevelDomain}"; }
        }

        /// <summary>
        /// Initializes a new, valid instance of the <see cref="Domain"/> class with no parts.
        /// </summary>
        public Domain()
        {
            IsValid = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Domain"/> class.
        /// </summary>
        /// <param name="parts"></param>
        public Domain(params string[] parts)
        {
            // Parts are taken by position: suffix first, then main part, then subdomain, so at
            // least three are needed.
            TopLevelDomain = parts[0];
            MainDomain = parts[1];
            SubDomain = parts[2];
            // A new domain starts valid; DefaultRule clears this flag on its result.
            IsValid = true;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            Contract.Ensures(Contract.Result<string>() != null);
            return string.Join(".", ToArray());
        }

        /// <summary>
        /// Converts the domain to an array.
        /// </summary>
        /// <returns></returns>
        public string[] ToArray()
        {
            // SkipWhile drops only leading null or empty entries, so a missing subdomain adds no
            // leading dot, e.g. "", "example", "com" joins to "example.com".
            return new[] { SubDomain, MainDomain, TopLevelDomain }.SkipWhile(string.IsNullOrEmpty).ToArray();
        }
    }
}
