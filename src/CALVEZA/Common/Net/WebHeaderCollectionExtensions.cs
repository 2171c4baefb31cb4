using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace CALVEZA.Common.Net
{
    public static class WebHeaderCollectionExtensions
    {
        /// <summary>
        /// One (name, value) pair per value of each header, in the collection's order.
        /// </summary>
        public static IEnumerable<Tuple<string, string>> GetAllHeaders(this WebHeaderCollection headers)
        {
            for (int i = 0; i < headers.Count; i++)
            {
                string name = headers.GetKey(i);
                foreach (string value in headers.GetValues(i) ?? new string[0])
                {
                    yield return Tuple.Create(name, value);
                }
            }
        }

        /// <summary>
        /// The headers as "Name: value" lines ordered by name.
        /// </summary>
        public static string OrderHeaders(this WebHeaderCollection headers)
        {
            var builder = new StringBuilder();
            foreach (var header in headers.GetAllHeaders().OrderBy(header => header.Item1, StringComparer.OrdinalIgnoreCase))
            {
                builder.Append(header.Item1).Append(": ").AppendLine(header.Item2);
            }
            return builder.ToString();
        }
    }
}
