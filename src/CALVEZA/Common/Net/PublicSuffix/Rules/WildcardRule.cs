namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// Represents a wildcard rule in the domain specification.
    /// </summary>
    public class WildcardRule : Rule
    {
        /// <inheritdoc />
        public WildcardRule(string name) : base(name) {}
    }
}
