/*
 * Provides string utilities for splitting CSV text into lines, filtering characters and comparing
 * without regard to case.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace TORBENIA.Util.Helpers
{
    public static class StringHelpers
    {
        /// <summary>
        /// Local text splits on newlines only; other text drops every newline and splits on
        /// carriage returns, so "a\r\nb" gives "a" and "b".
        /// </summary>
        public static string[] SplitCSVString(this string settingsCSV, bool isLocal)
        {
            string[] lines;

            if (isLocal)
            {
                lines = settingsCSV.Split('\n');
            }
            else
            {
                settingsCSV = settingsCSV.Replace("\n", string.Empty);
                lines = settingsCSV.Split('\r');
            }

            return lines;
        }

        public static string RemoveSpecialCharacters(this string input)
        {
            // Removes every character that is not an ASCII letter or digit, plus an s right after
            // a quote: "Bob's" becomes "Bob".
            Regex r = new Regex("(?:[^a-z0-9]|(?<=['\"])s)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            return r.Replace(input, string.Empty);
        }

        public static bool AreEqualIgnoreCase(this string string1, string string2)
        {
            // Uses the current culture's case-insensitive comparison.
            return (string.Compare(string1, string2, true) == 0);
        }

        // match runs of digits
        private static readonly Regex DigitsOnly = new Regex(@"[\d]+");

        /// <summary>
        /// Joins all digit runs: "(555) 12-34" becomes "5551234"; null and empty input come back
        /// unchanged.
        /// </summary>
        public static string CleanStringOfNonDigits(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            StringBuilder digitsOnlyString = new StringBuilder();
            for (Match digitsOnlyMatch = DigitsOnly.Match(s); digitsOnlyMatch.Success; digitsOnlyMatch = digitsOnlyMatch.NextMatch())
                digitsOnlyString.Append(digitsOnlyMatch.Value);
            return digitsOnlyString.ToString();
        }
    }
}
