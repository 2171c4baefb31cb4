/*
 * Chooses the rule type by a line's first character and passes the whole line, prefix included, to
 * that type's constructor.
 */
using CALVEZA.Common.Net.PublicSuffix.Rules;

namespace RuleLoading
{
    static class RuleFactory
    {
        public static Rule CreateRule(string line)
        {
            // An empty line throws here, so RuleReader filters those out first.
            var ch = line[0];
            switch (ch)
            {
                case '!':
                    return new ExceptionRule(line);
                case '*':
                    return new WildcardRule(line);
                default:
                    return new NormalRule(line);
            }
        }
    }
}
