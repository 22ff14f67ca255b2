/*
 * Implements an on-screen virtual joystick. Pointer down, drag and up on the Joystick image become
 * broadcasts on the global event manager. A drag moves the knob image within a circle around the
 * BG centre and broadcasts the pointer's direction, and a release recentres the knob.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using ETModel;

namespace ETHotfix
{
    public class MainCanvasJointedArmComponent : Component, IAwake
    {
        /// <summary>
        /// Radius, in BG local units, within which the knob may move from the centre.
        /// </summary>
        public float maxL = 110f;
        public bool isCanUse = true;
        private ETModel.MonoReference currentMono;

        private Image TouchRect;
        private Image imaControl;
        private Image imgbk;
        public void Awake()
        {
            currentMono = this.GetParent<UI>().Panel.GetMonoReference().GetImage("Joystick").gameObject.GetMonoReference();
            TouchRect = currentMono.GetImage("Joystick");
            imgbk = currentMono.GetImage("BG");
            imaControl = currentMono.GetImage("Image");

            UIUtils.AddCustomEventListener(TouchRect, EventTriggerType.PointerUp, PointerUpEvent);
            UIUtils.AddCustomEventListener(TouchRect, EventTriggerType.Drag, DragEvent);
            UIUtils.AddCustomEventListener(TouchRect, EventTriggerType.PointerDown, PointerDownEvent);
        }
        
        private void DragEvent(BaseEventData data)
        {
            // When disabled, drags neither move the knob nor broadcast, but press and release
            // still send their events.
            if(!isCanUse)
            {
                return;
            }
            
            Vector2 localPoint = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(imgbk.rectTransform,
                (data as PointerEventData).position, (data as PointerEventData).pressEventCamera,
                out localPoint);
            // Points beyond maxL are pulled back onto the circle. A local point of (220, 0) puts
            // the knob at (110, 0), and the broadcast value is the unit direction (1, 0) whatever
            // the distance.
            imaControl.transform.localPosition = localPoint.magnitude > maxL ? localPoint.normalized * maxL : localPoint;

            ETModel.Game.EventManager.BroadCastEvent<Vector2>(ETModel.EventIdType.UI_JOYSTICK_VALUE, localPoint.normalized);
        }

        private void PointerUpEvent(BaseEventData data)
        {
            imaControl.transform.localPosition = Vector3.zero;
            ETModel.Game.EventManager.BroadcastEvent(ETModel.EventIdType.UI_JOYSTICK_UP);
        }
        private void PointerDownEvent(BaseEventData data)
        {
            ETModel.Game.EventManager.BroadcastEvent(ETModel.EventIdType.UI_JOYSTICK_DOWN);
        }
        /// <summary>
        /// Recentres the knob without sending the joystick-up event.
        /// </summary>
        public void Rester()
        {
            imaControl.transform.localPosition = Vector3.zero;
        }
    }
}
