/*
 * Checks that SilentValueChange sets a Toggle or Slider value without calling its listeners. A
 * later ordinary assignment must still call them, proving the listeners survive the silent change.
 */
using TORBENIA.Util.Helpers;
using UnityEngine.UI;
using Xunit;

namespace TORBENIA.Util.Tests
{
    public class UiHelpersTests
    {
        [Fact]
        public void ToggleChangesSilentlyAndKeepsItsListeners()
        {
            Toggle toggle = new Toggle();
            int calls = 0;
            toggle.onValueChanged.AddListener(isOn => calls++);

            toggle.SilentValueChange(true);
            Assert.True(toggle.isOn);
            Assert.Equal(0, calls);

            // false differs from the current true, so the setter fires, and the count of 1 shows
            // the listener added before the silent change is still attached.
            toggle.isOn = false;
            Assert.Equal(1, calls);
        }

        [Fact]
        public void SliderChangesSilentlyAndKeepsItsListeners()
        {
            Slider slider = new Slider();
            int calls = 0;
            slider.onValueChanged.AddListener(value => calls++);

            slider.SilentValueChange(0.75f);
            Assert.Equal(0.75f, slider.value);
            Assert.Equal(0, calls);

            // 0.25 differs from the stored 0.75, so this assignment fires the listener once.
            slider.value = 0.25f;
            Assert.Equal(1, calls);
        }
    }
}
