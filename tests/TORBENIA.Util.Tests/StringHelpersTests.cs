/*
 * Checks how the string helpers split settings CSV text, strip characters and compare while
 * ignoring case, including null and empty input for the digit filter.
 */
using TORBENIA.Util.Helpers;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class StringHelpersTests
    {
        [Fact]
        public void SettingsCsvSplitsOnNewlineWhenLocalAndOnCarriageReturnWhenRemote()
        {
            // Local splitting cuts only at \n, so the \r of a \r\n ending stays on the first line.
            Assert.Equal(new string[] { "a,1\r", "b,2" }, "a,1\r\nb,2".SplitCSVString(true));
            // Remote splitting treats \r\n and a lone \r as one break each, with no empty entry
            // between \r and \n.
            Assert.Equal(new string[] { "a,1", "b,2", "c,3" }, "a,1\r\nb,2\rc,3".SplitCSVString(false));
        }

        [Fact]
        public void StringsAreCleanedAndComparedIgnoringCase()
        {
            Assert.Equal("Bob", "Bob's".RemoveSpecialCharacters());
            Assert.Equal("122", StringHelpers.CleanStringOfNonDigits("a1b22"));
            Assert.True("Player".AreEqualIgnoreCase("pLAYER"));
            Assert.False("Player".AreEqualIgnoreCase("Players"));
        }

        [Fact]
        public void CleanStringOfNonDigitsGivesBackNullAndEmptyUnchanged()
        {
            // Null comes back as null rather than throwing.
            Assert.Null(StringHelpers.CleanStringOfNonDigits(null));
            Assert.Equal("", StringHelpers.CleanStringOfNonDigits(""));
        }
    }
}
