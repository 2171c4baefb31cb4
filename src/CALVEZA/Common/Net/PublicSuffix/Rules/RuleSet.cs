using System.Collections.Generic;
using System.Linq;

namespace CALVEZA.Common.Net.PublicSuffix.Rules
{
    /// <summary>
    /// The public suffix rules, indexed by their rightmost label.
    /// </summary>
    public class RuleSet
    {
        private static readonly Rule _defaultRule = new DefaultRule("*");
        private readonly Dictionary<string, List<Rule>> _rulesByLastLabel = new Dictionary<string, List<Rule>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RuleSet"/> class.
        /// </summary>
        /// <param name="rules">The rules.</param>
        public RuleSet(IEnumerable<Rule> rules)
        {
            foreach (Rule rule in rules)
            {
                if (!_rulesByLastLabel.TryGetValue(rule.Parts[0], out List<Rule> list))
                {
                    _rulesByLastLabel[rule.Parts[0]] = list = new List<Rule>();
                }
                list.Add(rule);
            }
        }

        /// <summary>
        /// Parses the URL's host with the prevailing rule: a matching exception rule, else the
        /// matching rule with the most labels, else the default rule.
        /// </summary>
        /// <param name="url">The URL.</param>
        public Domain Search(string url)
        {
            string[] host = Rule.Canonicalize(url);
            if (!_rulesByLastLabel.TryGetValue(host[0], out List<Rule> candidates))
            {
                return _defaultRule.Parse(url);
            }

            Rule[] matches = candidates.Where(rule => rule.IsMatch(host)).ToArray();
            Rule prevailing = matches.OfType<ExceptionRule>().FirstOrDefault()
                              ?? matches.OrderByDescending(rule => rule.Length).FirstOrDefault()
                              ?? _defaultRule;
            return prevailing.Parse(url);
        }
    }
}
