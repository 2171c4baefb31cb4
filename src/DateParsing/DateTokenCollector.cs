using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Antlr4.Runtime.Tree;
using Http.CookieDateParsing;

namespace DateParsing
{
    /// <summary>
    /// Used to collect the date tokens found while parsing a date.
    /// </summary>
    class DateTokenCollector : DateGrammarListener
    {
        private readonly List<string> _dateTokens;

        /// <summary>
        /// Gets the date tokens found.
        /// </summary>
        /// <value>
        /// The date tokens.
        /// </value>
        public IEnumerable<string> DateTokens
        {
            // Returns the live list, so tokens added later show through.
            get { return _dateTokens; }
        }

        /// <inheritdoc />
        public override void ExitDate_token(DateParser.DateTokenContext context)
        {
            var result = context.GetText();
            // Each token is stored with a trailing space, so concatenating DateTokens gives a
            // space-separated string that ends in a space.
            _dateTokens.Add(result + " ");
        }

        [ContractInvariantMethod]
        private void CheckInvariants()
        {
            Contract.Invariant(DateTokens != null);
        }
    }
}
