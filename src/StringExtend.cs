/*
 * Trims characters from the start, the end or both ends of a string. With no trim characters, each
 * method falls back to the built-in Trim, TrimEnd or TrimStart. Otherwise TrimHelper strips both
 * whitespace and the given characters. The string must not be null, since its members are read
 * directly.
 */
using System;

namespace WebTools
{
    public static class StringExtend
    {
        public static string AdvancedTrim(this string str, params char[] trimChars)
        {
            if ((trimChars == null) || (trimChars.Length == 0))
            {
                return str.Trim();
            }

            // trimType selects the sides: 0 trims only the start, 1 trims only the end, and 2
            // trims both.
            return StringExtend.TrimHelper(str, trimChars, 2);
        }

        public static string AdvancedTrimEnd(this string str, params char[] trimChars)
        {
            if ((trimChars == null) || (trimChars.Length == 0))
            {
                return str.TrimEnd(new char[0]); 
            }

            return StringExtend.TrimHelper(str, trimChars, 1);
        }

        public static string AdvancedTrimStart(this string str, params char[] trimChars)
        {
            if ((trimChars == null) || (trimChars.Length == 0))
            {
                return str.TrimStart(new char[0]); 
            }

            return StringExtend.TrimHelper(str, trimChars, 0);
        }

        /// <summary>
        /// Whitespace is always stripped, even when it is absent from trimChars. For "  xa-b-x "
        /// with 'x' and '-', start skips the two spaces and 'x', then stops at 'a' (index 3). end
        /// skips ' ', 'x' and '-', then stops at 'b' (index 5). The result is "a-b".
        /// </summary>
        private static string TrimHelper(string str, char[] trimChars, int trimType)
        {
            int end = str.Length - 1;
            int start = 0;
            if (trimType != 1)
            {
                for (start = 0; start < str.Length; start++)
                {
                    int i = 0;
                    char ch = str[start];
                    if (!char.IsWhiteSpace(ch))
                    {
                        for (i = 0; (i < trimChars.Length) && (trimChars[i] != ch); i++)
                        {
                        }
                        if (i == trimChars.Length)
                        {
                            break;
                        }
                    }
                }
            }
            if (trimType != 0)
            {
                end = str.Length - 1;
                // The end >= start bound stops the end scan from crossing the start index, so
                // characters already trimmed from the front are not examined again.
                while (end >= start)
                {
                    int j = 0;
                    char lastCh = str[end];
                    if (!char.IsWhiteSpace(lastCh))
                    {
                        for (j = 0; (j < trimChars.Length) && (trimChars[j] != lastCh); j++)
                        {
                        }
                        if (j == trimChars.Length)
                        {
                            break;
                        }
                    }
                    end--;
                }
            }
            // When every character is trimmed, start reaches str.Length and end stays below it, so
            // the result is the empty string instead of a Substring error.
            if (end < start)
            {
                return string.Empty;
            }
            return str.Substring(start, (end - start) + 1);
        }
    }
}
