/*
 * Checks that dotted version strings parse into int arrays and that the newer, older and same
 * comparisons work on them. It also checks that a version string needs three numeric parts.
 */
using TORBENIA.Util.Helpers;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class VersioningHelpersTests
    {
        [Fact]
        public void VersionsAreParsedAndComparedFromTheMajorPartDown()
        {
            int[] installed;
            int[] offered;

            Assert.True("1.10.2".GetVersionNumbers(out installed));
            Assert.Equal(new int[] { 1, 10, 2 }, installed);
            Assert.True("1.9.7".GetVersionNumbers(out offered));

            // The first parts tie at 1 and the second decides, 10 against 9, so 1.10.2 is newer
            // even though its last part is lower.
            Assert.True(installed.IsANewerVersionNumber(offered));
            Assert.False(offered.IsANewerVersionNumber(installed));
            Assert.True(offered.IsAnOlderVersionNumber(installed));
            Assert.False(installed.IsAnOlderVersionNumber(offered));
            Assert.False(installed.IsSameVersionNumber(offered));
            Assert.True(installed.IsSameVersionNumber(new int[] { 1, 10, 2 }));
            // An equal version does not count as newer.
            Assert.False(installed.IsANewerVersionNumber(new int[] { 1, 10, 2 }));
        }

        [Fact]
        public void AVersionNeedsThreeNumericParts()
        {
            Assert.True("0.0.1".IsVersionString());
            // Two parts, or a part that is not numeric, both fail the check.
            Assert.False("1.2".IsVersionString());
            Assert.False("1.x.3".IsVersionString());
        }
    }
}
