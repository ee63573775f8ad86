/*
 * Sets a Toggle's isOn without notifying listeners: an empty onValueChanged event is swapped in,
 * and the original is then restored.
 */
using UnityEngine.UI;

namespace TORBENIA.Util.Helpers
{
    public static class ToggleHelpers
    {
        public static void SilentValueChange(this Toggle toggle, bool toggleValue)
        {
            Toggle.ToggleEvent tempEvent = toggle.onValueChanged;
            toggle.onValueChanged = new Toggle.ToggleEvent();
            toggle.isOn = toggleValue;
            toggle.onValueChanged = tempEvent;
        }
    }
}
