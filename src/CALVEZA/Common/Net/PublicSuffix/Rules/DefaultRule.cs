namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// Represents a default rule for parsing a domain
    /// </summary>
    public class DefaultRule : Rule
    {
        /// <inheritdoc />
        public DefaultRule(string name) : base(name) {}

        /// <inheritdoc />
        public override Domain Parse(string url)
        {
            // Splits like a normal rule but marks the result invalid, unlike results from the
            // listed rules.
            Domain d = base.Parse(url);
            d.IsValid = false;

            return d;
        }
    }
}
