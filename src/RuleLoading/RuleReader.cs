/*
 * Loads public-suffix rules from a UTF-8 file or an assembly resource. Blank lines and '//'
 * comment lines are skipped, and every other line becomes a rule through RuleFactory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CALVEZA.Common.Net.PublicSuffix.Rules;

namespace RuleLoading
{
    static class RuleReader
    {
        public static IEnumerable<Rule> ReadRulesFromFile(string filePath)
        {
            // ToArray parses every line now, so a bad rule throws here rather than during later
            // enumeration.
            return File.ReadAllLines(filePath, Encoding.UTF8)
                        .Where(line => IsValidLine(line))
                        .Select(line => RuleFactory.CreateRule(line))
                        .ToArray();
        }

        public static IEnumerable<Rule> ReadRulesFromResource(Assembly assembly, string resourceName)
        {
            var rules = new List<Rule>();

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    // Lines are not trimmed, so leading whitespace keeps a line from counting as a
                    // comment.
                    if (IsValidLine(line)) rules.Add(RuleFactory.CreateRule(line));
                }
            }

            return rules;
        }

        private static bool IsValidLine(string line)
        {
            return !string.IsNullOrEmpty(line) && !line.StartsWith("//");
        }
    }
}
