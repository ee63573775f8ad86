/*
 * Pins the rounding and stepping helpers to concrete numbers. The tests cover the nearest multiple
 * (halves go up, negatives mirror positives), the steps Round refuses, and the 0, 2, 5 cycle of
 * GetNextValue.
 */
using System;
using TORBENIA.Util.Helpers;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class MathHelpersTests
    {
        [Fact]
        public void RoundingGoesToTheNearestMultiple()
        {
            Assert.Equal(1200, 1249.Round(100));
            // 1250 lies exactly halfway and goes up to 1300.
            Assert.Equal(1300, 1250.Round(100));
            Assert.Equal(200, MathHelpers.RoundToNearest(199, 100));
            // -199 rounds to -200, mirroring 199 going to 200.
            Assert.Equal(-200, MathHelpers.RoundToNearest(-199, 100));
            Assert.Equal(100, MathHelpers.RoundToNearest(149, 100));
            // RoundToNearest accepts a step of 5, which Round refuses in the next test.
            Assert.Equal(25, MathHelpers.RoundToNearest(23, 5));
        }

        [Fact]
        public void RoundRefusesANearestThatIsNotAPositiveMultipleOfTen()
        {
            // Only 5 and 0 are tried, and each must throw exactly ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => 1249.Round(5));
            Assert.Throws<ArgumentOutOfRangeException>(() => 1249.Round(0));
        }

        [Fact]
        public void NextValueStepsThroughZeroHalfAndMax()
        {
            // From 0 with max 5 the next value is 2, not 2.5.
            Assert.Equal(2f, MathHelpers.GetNextValue(0f, 5f));
            Assert.Equal(5f, MathHelpers.GetNextValue(2f, 5f));
            Assert.Equal(0f, MathHelpers.GetNextValue(5f, 5f));
        }
    }
}
