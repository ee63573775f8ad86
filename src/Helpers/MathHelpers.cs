using System;

namespace TORBENIA.Util.Helpers
{
    public static class MathHelpers
    {
        /// <summary>
        /// Round to the nearest 10, 100, 1000, etc
        /// </summary>
        public static int Round(this int i, int nearest)
        {
            // Only positive multiples of ten are accepted, so 5 or 0 throw.
            if (nearest <= 0 || nearest % 10 != 0)
            {
                throw new ArgumentOutOfRangeException("nearest", "Must round to a positive multiple of 10");
            }
            // Adds half of nearest before integer division, so 1249 with 100 gives 1300/100*100 =
            // 1300 and 1249 gives 1349/100 = 13 → 1300; 1250 → 1300.
            return ((i + 5 * nearest / 10) / nearest) * nearest;
        }

        public static int RoundToNearest(int i, int nearest)
        {
            // Rounds to the nearest multiple, halves away from zero: 199 with 100 gives 200, and
            // -199 gives -200.
            return (int)Math.Round((double)i / nearest, MidpointRounding.AwayFromZero) * nearest;
        }

        /// <summary>
        /// Gets the next value from a given value between 0 and the max value
        /// </summary>
        /// <param name="currentValue">Value to be transformed</param>
        /// <param name="MaxValue">Max value</param>
        /// <returns>Next Whole Value</returns>
        public static float GetNextValue(float currentValue, float MaxValue)
        {
            float nextValue = 0;
            // Half is floored, so MaxValue 5 gives half 2, and cycles 0 → 2 → 5 → 0.
            float half = UnityEngine.Mathf.FloorToInt(MaxValue / 2);

            if (currentValue == MaxValue)			// Max condition
            {
                nextValue = 0;
            }
            else if (currentValue < half)			// Less than half
            {
                nextValue = half;
            }
            else if (currentValue >= half)			// More than half
            {
                nextValue = MaxValue;
            }

            return nextValue;
        }
    }
}
