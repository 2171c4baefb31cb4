/*
 * Exception rules mark a name as registrable even though a broader rule covers it. Parsing
 * therefore treats the rule's leftmost label as the main domain and the rest of the rule as the
 * suffix.
 */
using System.Linq;

namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// Represents an exception rule in the domain specification.
    /// </summary>
    public class ExceptionRule : Rule
    {
        /// <inheritdoc />
        public ExceptionRule(string name) : base(name) 
        {
            // Strips the leading '!' after the base constructor has set the name, so the setter
            // runs again and Parts holds only real labels.
            Name = Name.Substring(1);
        }

        /// <inheritdoc />
        public override Domain Parse(string url)
        {
            string[] host = Canonicalize(url);

            return new Domain
            {
                TopLevelDomain = string.Join(".", Parts.Reverse().Skip(1).ToArray()),
                MainDomain = Parts.Last(),
                SubDomain = string.Join(".", host.Skip(Length).Reverse().ToArray())
            };
        }

        /// <inheritdoc />
        public override Domain Parse(string[] host)
        {
            return new Domain
            {
                TopLevelDomain = string.Join(".", Parts.Reverse().Skip(1).ToArray()),
                MainDomain = Parts.Last(),
                SubDomain = string.Join(".", host.Skip(Length).Reverse().ToArray())
            };
        }
    }
}
