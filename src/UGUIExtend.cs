/*
 * Replaces a UI event's listeners with a single callback, so calling these repeatedly does not
 * stack handlers.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ETHotfix
{
    public static class UGUIExtend
    {
        public static void AddSingleListener(this Button.ButtonClickedEvent self, UnityAction action)
        {
            // RemoveAllListeners clears only listeners added from code, so listeners set up in the
            // Inspector still fire alongside the new one.
            self.RemoveAllListeners();
            self.AddListener(action);
        }
        public static void AddSingleListener(this Toggle.ToggleEvent self, UnityAction<bool> action)
        {
            self.RemoveAllListeners();
            self.AddListener(action);
        }

        public static void AddSingleListener(this Slider.SliderEvent self, UnityAction<float> action)
        {
            self.RemoveAllListeners();
            self.AddListener(action);
        }

    }
}
