/*
 * Sets a Slider's value without notifying listeners: an empty onValueChanged event is swapped in,
 * and the original is then restored.
 */
using UnityEngine.UI;

namespace TORBENIA.Util.Helpers
{
    public static class SliderHelpers
    {
        public static void SilentValueChange(this Slider slider, float sliderValue)
        {
            Slider.SliderEvent tempEvent = slider.onValueChanged;
            slider.onValueChanged = new Slider.SliderEvent();
            slider.value = sliderValue;
            slider.onValueChanged = tempEvent;
        }
    }
}
