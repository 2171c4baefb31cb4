namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// Represents a normal, standard rule in the domain specification.
    /// </summary>
    public class NormalRule : Rule
    {
        /// <inheritdoc />
        public NormalRule(string name) : base(name) {}
    }
}
