/*
 * Static UGUI helpers that attach EventTrigger callbacks to a control and check whether the mouse,
 * a touch or an IMGUI control is over the interface.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace ETHotfix
{
    public class UIUtils
    {
        public static void AddCustomEventListener(UIBehaviour control, EventTriggerType type, UnityAction<BaseEventData> callBack)
        {
            // An existing EventTrigger is reused. Each call appends a new entry, so calling twice
            // registers the callback twice.
            EventTrigger trigger = control.GetComponent<EventTrigger>();
            if (trigger == null)
            {
                trigger = control.gameObject.AddComponent<EventTrigger>();
            }
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = type;
            entry.callback.AddListener(callBack);
            trigger.triggers.Add(entry);
        }


        public static bool IsCursorOverUserInterface()
        {
            if (EventSystem.current.IsPointerOverGameObject())
                return true;
            for (int i = 0; i < Input.touchCount; ++i)
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(i).fingerId))
                    return true;
            // A nonzero hotControl means an IMGUI control currently holds the input.
            if (GUIUtility.hotControl != 0)
                return true;
            return false;
        }


        public static bool IsPointerOverGameObject()
        {
            // Checks only the default pointer, not individual touches.
            return EventSystem.current.IsPointerOverGameObject();
        }
    }
}
