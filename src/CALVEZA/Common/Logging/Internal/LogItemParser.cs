using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CALVEZA.Common.Logging.Internal.Model;

namespace CALVEZA.Common.Logging.Internal
{
    /// <summary>
    /// Parses the delimited lines that <see cref="TraceListeners.ActivityLoggingDelimitedListTraceListener"/> writes:
    /// "source";type;id;"message";data;pid;"stack";"tid";"datetime";timestamp;activityid
    /// </summary>
    internal class LogItemParser
    {
        private const char Delimiter = ';';
        private const char Quote = '"';

        /// <summary>
        /// A delimited record carries no annotations, so <paramref name="annotated"/> changes nothing.
        /// </summary>
        public LogItem Parse(string line, bool annotated)
        {
            List<string> fields = Split(line);
            return new LogItem
            {
                Source = fields[0],
                EventTypes = (EventTypes)Enum.Parse(typeof(EventTypes), fields[1]),
                Id = int.Parse(fields[2], CultureInfo.InvariantCulture),
                // TraceData writes its data in the field after the message.
                Message = fields[3].Length > 0 ? fields[3] : fields[4],
                DateTime = DateTime.Parse(fields[8], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                ActivityId = Guid.ParseExact(fields[fields.Count - 1].Trim(), "N")
            };
        }

        /// <summary>
        /// Splits at the delimiters outside quotes; a quoted field loses its quotes and a doubled quote
        /// stands for one.
        /// </summary>
        private static List<string> Split(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == Quote)
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == Quote)
                    {
                        field.Append(Quote);
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (c == Delimiter && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
