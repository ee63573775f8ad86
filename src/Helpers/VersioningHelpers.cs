/*
 * Parses three-part dotted version strings into int arrays. It orders those arrays section by
 * section, and the first differing section decides. IsVersionString rests on GetVersionNumbers'
 * parse.
 */
using System;

namespace TORBENIA.Util.Helpers
{
    public static class VersioningHelpers
    {
        private const int VERSION_SECTIONS = 3;

        public static bool IsVersionString(this string version)
        {
            int[] versionNumbers;
            return GetVersionNumbers(version, out versionNumbers);
        }

        /// <summary>
        /// Succeeds only with exactly three dot-separated parts that all parse as ints. "1.2" fails
        /// with {0, 0, 0}, and "1.a.3" fails with {1, 0, 3}.
        /// </summary>
        public static bool GetVersionNumbers(this string version, out int[] versionNumbers)
        {
            versionNumbers = new int[VERSION_SECTIONS];
            string[] versionStrings = version.Split('.');
            bool success = (versionStrings.Length == VERSION_SECTIONS);

            if (!success)
            {
                return success;
            }

            for (int i = 0; i < VERSION_SECTIONS; i++)
            {
                success &= int.TryParse(versionStrings[i], out versionNumbers[i]);
            }

            return success;
        }

        /// <summary>
        /// Compares major, then minor, then patch: {1, 10, 0} is newer than {1, 9, 5} at the second
        /// section. Equal arrays return false, and both arrays need at least three elements.
        /// </summary>
        public static bool IsANewerVersionNumber(this int[] versionANumbers, int[] versionBNumbers)
        {
            for (int i = 0; i < VERSION_SECTIONS; i++)
            {
                if (versionANumbers[i] > versionBNumbers[i])
                {
                    return true;
                }

                if (versionANumbers[i] < versionBNumbers[i])
                {
                    return false;
                }
            }

            return false;
        }

        public static bool IsAnOlderVersionNumber(this int[] versionANumbers, int[] versionBNumbers)
        {
            for (int i = 0; i < VERSION_SECTIONS; i++)
            {
                if (versionANumbers[i] < versionBNumbers[i])
                {
                    return true;
                }

                if (versionANumbers[i] > versionBNumbers[i])
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when neither array is newer nor older, meaning all three sections match.
        /// </summary>
        public static bool IsSameVersionNumber(this int[] versionANumbers, int[] versionBNumbers)
        {
            return !IsANewerVersionNumber(versionANumbers, versionBNumbers) && !IsAnOlderVersionNumber(versionANumbers, versionBNumbers);
        }
    }
}
