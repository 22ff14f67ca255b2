/*
 * Attaches pointer-event callbacks to a GameObject's EventTrigger and forwards a pointer event to
 * objects under the pointer. Add keeps at most one entry per trigger type on each object, and
 * PassEvent raycasts through the current EventSystem to choose which hit object receives the
 * event.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ETHotfix
{
    public static class EventHelper
    {

        /// <summary>
        /// Reuses an existing EventTrigger or adds one, then refuses to add a second entry for a
        /// trigger type that already has one: it logs an error and leaves the existing entry in
        /// place.
        /// </summary>
        public static void Add(GameObject gameObject, EventTriggerType triggerType, AddEventCallBack addEventCallBack)
        {
            EventTrigger trigger = gameObject.GetComponent<EventTrigger>();
            if (!trigger)
            {
                trigger = gameObject.AddComponent<EventTrigger>();
            }

            for (int i = 0; i < trigger.triggers.Count; i++)
            {
                if (trigger.triggers[i].eventID == triggerType)
                {
                    Log.Error(triggerType.ToString() + "already on" + gameObject.name + "already exists on, failed to add");
                    return;
                }
            }

            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = triggerType;
            // The callback is checked for null each time the event fires rather than when the
            // entry is added, so a null callback gives an entry that does nothing.
            entry.callback.AddListener(
                    (data) =>
                    {
                        if (addEventCallBack != null)
                        {
                            addEventCallBack(data);
                        }
                    });

            trigger.triggers.Add(entry);
        }

        /// <summary>
        /// Runs the handler on at most one hit. With exactly one hit that is not the current
        /// raycast object, that hit gets it. Otherwise only a hit equal to Obj does. With one hit
        /// equal to the current object, the event reaches it only if it is also Obj.
        /// </summary>
        public static void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> func, GameObject Obj) where T : IEventSystemHandler
        {
            List<RaycastResult> results = new List<RaycastResult>();
            //获取所有射线碰撞
            UnityEngine.EventSystems.EventSystem.current.RaycastAll(data, results);
            GameObject current = data.pointerCurrentRaycast.gameObject;
            if (results.Count == 1)
            {
                if (current != results[0].gameObject)
                {
                    ExecuteEvents.Execute(results[0].gameObject, data, func);
                    return;
                }
            }

            for (int i = 0; i < results.Count; i++)
            {
                if (Obj == results[i].gameObject)
                {
                    ExecuteEvents.Execute(results[i].gameObject, data, func);
                    break;
                }
            }
        }
    }
}
