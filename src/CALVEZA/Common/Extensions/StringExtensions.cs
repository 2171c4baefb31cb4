using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

namespace CALVEZA.Common.Extensions
{
    /// <summary>
    /// String Extensions
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The forward slash character
        /// </summary>
        public const char ForwardSlash = '/';

        #region string arrays

        /// <summary>
        /// Each property returns the same shared array instance on every call, so callers must not
        /// change its elements. A change would alter every later split that uses it.
        /// </summary>
        private static readonly char[] cStringSplitComma = { ',' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {,}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitComma
        {
            get { return cStringSplitComma; }
        }

        private static readonly char[] cStringSplitSemiColon = { ';' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {;}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitSemiColon
        {
            get { return cStringSplitSemiColon; }
        }

        private static readonly char[] cStringSplitColon = { ':' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {:}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitColon
        {
            get { return cStringSplitColon; }
        }

        private static readonly char[] c_stringSplitEqual = { '=' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {=}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitEquals
        {
            get { return c_stringSplitEqual; }
        }

        private static readonly char[] c_stringSplitForwardSlash = { '/' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {/}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitForwardSlash
        {
            get { return c_stringSplitForwardSlash; }
        }

        private static readonly char[] cStringSplitBackwardSlash = { '\\' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {\}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitBackwardSlash
        {
            get { return cStringSplitBackwardSlash; }
        }

        private static readonly char[] cStringSplitAmpersand = { '&' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {&amp;}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitAmpersand
        {
            get { return cStringSplitAmpersand; }
        }

        private static readonly char[] cStringSplitDash = { '-' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {-}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitDash
        {
            get { return cStringSplitDash; }
        }

        private static readonly char[] cStringSplitUnderscore = { '_' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {_}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitUnderscore
        {
            get { return cStringSplitUnderscore; }
        }

        private static readonly char[] cStringSplitDot = { '.' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {.}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitDot
        {
            get { return cStringSplitDot; }
        }

        private static readonly char[] c_stringSplitSpace = { ' ' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s { }
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitSpace
        {
            get { return c_stringSplitSpace; }
        }

        private static readonly char[] cStringSplitVerticalBar = { '|' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {|}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitVerticalBar
        {
            get { return cStringSplitVerticalBar; }
        }

        /// <summary>
        /// Split treats \r and \n separately, so "a\r\nb" split on this array gives "a", "" and "b"
        /// unless StringSplitOptions.RemoveEmptyEntries is passed.
        /// </summary>
        private static readonly char[] cStringSplitCarriageReturnLineFeed = { '\r', '\n' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s {\r\n}
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitCarriageReturnLineFeed
        {
            get { return cStringSplitCarriageReturnLineFeed; }
        }

        /// <summary>
        /// Holds only \r, \n and \t. A space is not a delimiter here; it is in StringSplitSpace.
        /// </summary>
        private static readonly char[] cStringSplitWhiteSpace = { '\r', '\n', '\t' };

        /// <summary>
        /// Gets an array of delimiting <see cref="char"/>s { \r, \n, \t }
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static char[] StringSplitWhiteSpace
        {
            get { return cStringSplitWhiteSpace; }
        }

        /// <summary>
        /// Environment.NewLine is read once at type initialization. A string array is needed
        /// because the separator can be two characters, which a char split would break apart.
        /// </summary>
        private static readonly string[] cStringSplitNewLine = { System.Environment.NewLine };

        /// <summary>
        /// Gets an array of delimiting <see cref="string"/>s {System.Environment.NewLine }
        /// </summary>
        /// <value>
        /// The characters that delimit the string splitting.
        /// </value>
        public static string[] StringSplitNewLine
        {
            get { return cStringSplitNewLine; }
        }

        #endregion

        /// <summary>
        /// Appends a string to a source string and includes a character that separates
        /// the source with the string being appended
        /// </summary>
        /// <example>1.0.1 and '.1066' will yield 1.0.1.1066</example>
        /// <param name="value">Source string</param>
        /// <param name="extension">A string to append to the source string</param>
        /// <param name="separator">The separator.</param>
        /// <returns>
        /// A string that has the extension appended to the source string
        /// </returns>
        /// <example>1.0.1 and '.1066' will yield 1.0.1.1066</example>
        public static string AppendSeparated(this string value, string extension, string separator)
        {
            // Null arguments are treated as empty strings, so the result is never null.
            value = value == null ? string.Empty : value;
            extension = extension == null ? string.Empty : extension;
            separator = separator == null ? string.Empty : separator;

            // The separator is used only between two non-empty parts: "1.0.1", "1066" and "." give
            // "1.0.1.1066", while "", "1066" and "." give "1066".
            separator = string.IsNullOrEmpty(value) || string.IsNullOrEmpty(extension) ? string.Empty : separator;
            return value + separator + extension;
        }

        /// <summary>
        /// Determines whether the value string is found in this string is a culture-insensitive comparison.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="value">The string to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace contains the specified values; otherwise, <c>false</c>.
        /// </returns>
        public static bool ContainsCaseInsensitive(this string thisString, string value)
        {
            // thisString must not be null. An empty value is found at index 0, so it always
            // returns true. InvariantCultureIgnoreCase is a linguistic comparison, not an ordinal
            // one.
            return thisString.IndexOf(value, StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        /// <summary>
        /// Determines whether the string value is found in this string is a culture-insensitive comparison.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="value">The string to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace contains the specified values; otherwise, <c>false</c>.
        /// </returns>
        public static bool StartsWithCaseInsensitive(this string thisString, string value)
        {
            // thisString must not be null, and an empty value always returns true.
            return thisString.StartsWith(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines whether the string is found in this string is a culture-insensitive comparison.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="value">The string to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace contains the specified values; otherwise, <c>false</c>.
        /// </returns>
        public static bool EndsWithCaseInsensitive(this string thisString, string value)
        {
            // thisString must not be null, and an empty value always returns true.
            return thisString.EndsWith(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Indicates whether this string contains any of the strings provided in the params string array in a culture-insensitive comparison.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="values">The strings to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace contains the specified values; otherwise, <c>false</c>.
        /// </returns>
        public static bool ContainsAny(this string thisString, params string[] values)
        {
            // An empty values array gives false. The search stops at the first match.
            return values.Any(thisString.ContainsCaseInsensitive);
        }

        /// <summary>
        /// Determines if the <see cref="string"/> contains the specified <see cref="char"/>.
        /// </summary>
        /// <param name="text">The extended <see cref="string"/>.</param>
        /// <param name="c">The <see cref="char"/> to check for.</param>
        /// <returns>
        ///   <c>true</c> if this text contains the specified <see cref="char" />; otherwise, <c>false</c>.
        /// </returns>
        public static bool ContainsChar(this string text, char c)
        {
            // Null text gives false instead of throwing.
            return text != null && text.IndexOf(c) > -1;
        }

        /// <summary>
        /// Indicates whether this string ends with any of the strings provided in the params string array.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="values">The strings to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace ends with any of the strings provided;  otherwise, <c>false</c>.
        /// </returns>
        public static bool EndsWithAny(this string thisString, params string[] values)
        {
            // This uses the same invariant, case-insensitive rule as EndsWithCaseInsensitive. An
            // empty values array gives false.
            return values.Any(value => thisString.EndsWith(value, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Indicates whether this string starts with any of the strings provided in the params string array.
        /// </summary>
        /// <param name="thisString">This string.</param>
        /// <param name="values">The strings to check for.</param>
        /// <returns>
        ///   <c>true</c> if this instance null or whitespace starts with any of the strings provided;  otherwise, <c>false</c>.
        /// </returns>
        public static bool StartsWithAny(this string thisString, params string[] values)
        {
            return values.Any(thisString.StartsWithCaseInsensitive);
        }

        /// <summary>
        /// Replaces each even substring with the next odd substring.
        /// </summary>
        /// <param name="thisString">The source string.</param>
        /// <param name="values">The values to replace.</param>
        /// <returns></returns>
        public static string ReplaceEach(this string thisString, params string[] values)
        {
            // Values are old/new pairs, and an odd count is rejected before any replacement. Each
            // pair is applied to the result of the previous one, so "a" with "a", "b", "b", "c"
            // gives "c". Replace is ordinal and case-sensitive.
            if ((values.Length % 2) != 0)
            {
                throw new ArgumentException("odd number of arguments to ReplaceEach", nameof(values));
            }
            for (var i = 0; i < values.Length; i += 2)
            {
                thisString = thisString.Replace(values[i], values[i + 1]);
            }
            return thisString;
        }

        /// <summary>
        /// Removes excess value on the end of the string recursively.
        /// </summary>
        /// <param name="thisString">The source string.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string</returns>
        public static string TrimEndExcessive(this string thisString, string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // An empty value is never excess: every string ends with it.
            if (string.IsNullOrEmpty(thisString) || value.Length == 0)
                return thisString;

            // Two copies at the end mean excess, and one trailing copy is kept: "a///" with "/"
            // gives "a/". EndsWith here uses the current culture.
            var excessValue = value + value;
            while (thisString.EndsWith(excessValue))
            {
                thisString = thisString.Remove(thisString.Length - value.Length, value.Length);
            }
            return thisString;
        }

        /// <summary>
        /// 保留value左边部分
        /// Gets the characters in a string that precede the first instance of a specified character.
        /// </summary>
        /// <param name="thisString">The source string.</param>
        /// <param name="value">The value.</param>
        /// <returns>The part of thisString before the first occurrence of value, or thisString if value is not found</returns>
        public static string GetUntil(this string thisString, string value)
        {
            // A null value throws even when thisString is null or empty.
            if (value == null)
                throw new ArgumentNullException("value");
            if (string.IsNullOrEmpty(thisString))
                return thisString;

            // "key=value" with "=" gives "key". When value is absent, the whole string is returned
            // unchanged.
            var setterValueIndex = thisString.IndexOf(value, StringComparison.InvariantCulture);
            if (setterValueIndex != -1)
            {
                return thisString.Substring(0, setterValueIndex);
            }
            return thisString;
        }

        /// <summary>
        /// 保留value右边部分
        /// </summary>
        /// <param name="thisString"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetAfter(this string thisString, string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (string.IsNullOrEmpty(thisString))
                return thisString;

            // "key=value" with "=" gives "value". When value is absent, the whole string comes
            // back, not an empty one.
            var setterValueIndex = thisString.IndexOf(value, StringComparison.InvariantCulture);
            if (setterValueIndex != -1)
            {
                return thisString.Substring(setterValueIndex + value.Length);
            }
            return thisString;
        }

        /// <summary>
        /// Recursively replaces all occurrences of a string.
        /// </summary>
        /// <param name="thisString">The source string.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        /// <returns>A <see cref="string"/> that has all occurrences of oldValue replaced with the newValue</returns>
        public static string ReplaceRecursively(this string thisString, string oldValue, string newValue)
        {
            // Null or empty input returns before the arguments are checked.
            if (string.IsNullOrEmpty(thisString))
                return thisString;
            if (oldValue == null)
                throw new ArgumentNullException("oldValue");
            if (newValue == null)
                throw new ArgumentNullException("newValue");
            // A length of one is rejected. An empty oldValue passes this check but fails the next
            // one, since every string contains the empty string.
            if (oldValue.Length == 1)
                throw new ArgumentOutOfRangeException("oldValue", "oldValue must be greater than 1");
            // If newValue held oldValue, each pass would recreate a match and the loop would not
            // end.
            if (newValue.Contains(oldValue))
                throw new ArgumentException("newValue cannot contain oldValue", "newValue");

            var newstring = thisString;

            // Repeating the replacement catches matches formed by joining. For "a////b" with "//"
            // to "/", the first pass gives "a//b" and the second "a/b".
            while (newstring.Contains(oldValue))
            {
                newstring = newstring.Replace(oldValue, newValue);
            }
            return newstring;
        }

        /// <summary>
        /// Reads the lines up until a limit is reached.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="discardEmptyLines">if set to <c>true</c> discards empty lines.</param>
        /// <param name="distinct">if set to <c>true</c> only distinct lines will be returned.</param>
        /// <param name="limit">How many lines to return.</param>
        /// <returns>An array of <see cref="string" />.</returns>
        public static string[] ReadLines(this string text, bool discardEmptyLines = false, bool distinct = false, int limit = int.MaxValue)
        {
            // Null or empty text gives an empty array, never null.
            if (string.IsNullOrEmpty(text))
            { return Array.Empty<string>(); }

            var uniqueLines = new List<string>();
            using (var reader = new StringReader(text))
            {
                string line;
                var i = 0;
                // limit counts lines kept, not lines read, so skipped blank or duplicate lines do
                // not use it up. A limit of zero or less gives an empty array. ReadLine accepts
                // \r, \n and \r\n, and a final line break adds no empty line.
                while (i < limit && ((line = reader.ReadLine()) != null))
                {
                    // Lines holding only whitespace count as empty.
                    if (discardEmptyLines && string.Empty.Equals(line.Trim()))
                    { continue; }
                    // Duplicates are found by exact, case-sensitive comparison against every kept
                    // line.
                    if (distinct && uniqueLines.Contains(line))
                    { continue; }
                    uniqueLines.Add(line);
                    i++;
                }
            }
            return uniqueLines.ToArray();
        }

        /// <summary>
        /// Indicates if a character is a hexadecimal representation.
        /// </summary>
        /// <param name="c">The character to check.</param>
        /// <returns>
        ///   <c>true</c> if the specified character is a hex character; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsHexChar(this char c)
        {
            // Only ASCII digits and the letters a to f in either case count. Other Unicode digits
            // are rejected.
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }

        /// <summary>
        /// Removes the specified quote characters at the beginning and end of the source string
        /// if it contains them.
        /// </summary>
        /// <param name="s">The source string.</param>
        /// <param name="quote">The quote character to remove at the beginning and end of the source string.</param>
        /// <returns>The string with the enclosing quote characters removed.</returns>
        public static string Unquote(this string s, char quote = '"')
        {
            if (!string.IsNullOrWhiteSpace(s))
            {
                var t = s.Trim();
                // The quote test runs on the trimmed text, but an unquoted string comes back
                // untrimmed. A quoted value padded with spaces loses both the spaces and the
                // quotes, while a lone quote character is left as it is.
                if ((t.Length > 1) && (t[0] == quote) && (t[t.Length - 1] == quote))
                {
                    return t.Substring(1, t.Length - 2);
                }
            }
            return s;
        }

        /// <summary>
        /// Removes a forward slash ('/') at the end of the source string if one exists.
        /// </summary>
        /// <param name="s">The source string.</param>
        /// <returns>The source string with a forward slash ('/') removed at the end, if one exists.</returns>
        public static string RemoveForwardSlashAtTheEnd(this string s)
        {
            var sLength = s?.Length ?? 0;
            // Only one slash is removed, so "a//" gives "a/". A string that is just "/" is kept,
            // and null comes back as null.
            return sLength > 1 && s[sLength - 1] == ForwardSlash ? s.Substring(0, sLength - 1) : s;
        }

        /// <summary>
        /// Removes the first empty line of the string.
        /// </summary>
        /// <param name="s">The source <see cref="string"/></param>
        /// <returns>A string with the first empty line removed</returns>
        public static string RemoveFirstEmptyLine(this string s)
        {
            // s must not be null. Only one leading Environment.NewLine is removed, so a first line
            // ending in a lone \n is kept where NewLine is \r\n.
            var hasEmptyFirstLine = s.StartsWith(Environment.NewLine);
            var emptyFirstLineLength = Environment.NewLine.Length;
            return hasEmptyFirstLine ? s.Substring(emptyFirstLineLength) : s;
        }
    }
}
