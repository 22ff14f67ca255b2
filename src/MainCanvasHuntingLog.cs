/*
 * Implements a draggable hunting-statistics panel that tracks elapsed time and per-second rates of
 * damage, kills and experience. Awake wires the open and close buttons and the drag handlers,
 * hides the panel and exposes the component through the static Instance. ShowHuntLog zeroes the
 * counters and starts the timer, after which Update advances CountTime each frame. Each Change*
 * call adds to a running total and divides it by CountTime. HideHuntLog stops the timer, and after
 * it the Change* methods ignore input.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace ETHotfix
{
    public class MainCanvasHuntingLog : Component, IAwake
         , IUpdate
    {
        private ETModel.MonoReference monoReference;
        private GameObject HuntingPanel;
        private Text hunttime;
        private Text demage;
        private Text monstercount;
        private Text getexp;
        private Text gethp;
        public float CountTime;
        private Image TouchRect;
        public long demageCount;
        public long killMonsterCount;
        public long GetExpCount;
        private bool isChange;

        private GameObject Infos;

        private RectTransform dragTarget;
        public Canvas canvas;
        private bool isDragging = false;

        public static MainCanvasHuntingLog Instance;
        public void Awake()
        {
            // The same HuntingLog image serves as both the panel root and the drag surface.
            HuntingPanel = this.GetParent<UI>().Panel.GetMonoReference().GetImage("HuntingLog").gameObject;
            TouchRect = this.GetParent<UI>().Panel.GetMonoReference().GetImage("HuntingLog");
            canvas = this.GetParent<UI>().Panel.transform.GetComponent<Canvas>();
            monoReference = HuntingPanel.GetMonoReference();
            Infos = monoReference.GetGameObject("Infos").gameObject;
            hunttime = monoReference.GetText("time");
            demage = monoReference.GetText("damage");
            // The jisha label shows kills per second, while the label named monstercount shows the
            // raw kill total.
            monstercount = monoReference.GetText("jisha");
            getexp = monoReference.GetText("getexp");
            gethp = monoReference.GetText("monstercount");

            monoReference.GetButton("open").onClick.AddSingleListener(() =>
            {
                Infos.SetActive(true);
            });

            monoReference.GetButton("close").onClick.AddSingleListener(() =>
            {
                Infos.SetActive(false);
            });
            dragTarget = HuntingPanel.GetComponent<RectTransform>();
            HuntingPanel.SetActive(false);
            // Dragging and pressing are hooked through custom event triggers on the panel image; a
            // press brings the panel in front of its siblings.
            UIUtils.AddCustomEventListener(TouchRect, EventTriggerType.Drag, DragEvent);
            UIUtils.AddCustomEventListener(TouchRect, EventTriggerType.PointerDown, PointerDownEvent);
            Instance = this;
        }
        private void PointerDownEvent(BaseEventData arg0)
        {
            dragTarget.SetAsLastSibling();
        }
        private void DragEvent(BaseEventData eventData)
        {
            // Pointer delta is in screen pixels, so dividing by the canvas scale factor converts
            // it to canvas units. The clamp keeps the position between 0 and the canvas-space
            // screen size minus the panel size; for example, width 1920, scale 2 and a panel 300
            // wide allow x from 0 to 660.
            Vector2 pos = dragTarget.anchoredPosition + ((PointerEventData)eventData).delta / canvas.scaleFactor;
            float x = Mathf.Clamp(pos.x, 0, Screen.width / canvas.scaleFactor - dragTarget.sizeDelta.x);
            float y = Mathf.Clamp(pos.y, 0, Screen.height / canvas.scaleFactor - dragTarget.sizeDelta.y);
            dragTarget.anchoredPosition = new Vector2(x, y);
        }
        public void OnBeginDrag()
        {
            isDragging = true;
        }

        public void OnEndDrag()
        {
            isDragging = false;
        }

        public void OnPointerDown()
        {
            dragTarget.SetAsLastSibling();
        }
        public void Update()
        {
            // The timer advances only between ShowHuntLog and HideHuntLog.
            if(isChange)
            {
                CountTime += Time.deltaTime;
                hunttime.text = ToTimeFormat((int)CountTime);
            }

            // The mouse-follow path below runs only while isDragging is set by OnBeginDrag and not
            // yet cleared by OnEndDrag, and it uses the same clamp as DragEvent.
            if (!isDragging)
                return;
            Vector2 Vector2Pos = (Vector2)CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
            Vector2 pos = dragTarget.anchoredPosition + Vector2Pos / canvas.scaleFactor;

            float x = Mathf.Clamp(pos.x, 0, Screen.width / canvas.scaleFactor - dragTarget.sizeDelta.x);
            float y = Mathf.Clamp(pos.y, 0, Screen.height / canvas.scaleFactor - dragTarget.sizeDelta.y);

            dragTarget.anchoredPosition = new Vector2(x, y);
        }
        public void ShowHuntLog()
        {
            isChange = true;
            HuntingPanel.SetActive(true);
            // Each showing starts a new session: the timer, all three totals and the rate labels
            // are reset.
            CountTime = 0;
            demageCount = 0;
            killMonsterCount = 0;
            GetExpCount = 0;
            demage.text = string.Empty;
            monstercount.text = string.Empty;
            getexp.text = string.Empty;
            gethp.text = string.Empty;
        }
        public void HideHuntLog()
        {
            isChange = false;
            HuntingPanel.SetActive(false);
           
        }

        public void ChangeDemageCount(long value)
        {
            if (!isChange)
            {
                return;
            }
            demageCount += value;
            // The rate is the total over elapsed seconds; for example, 1500 damage after 60 s
            // shows "25.00/秒".
            demage.text = (demageCount / CountTime).ToString("0.00") + "/秒";
        }
        public void ChangeKillMonsterCount(long value)
        {
            if (!isChange)
            {
                return;
            }
            killMonsterCount += value;
            gethp.text = killMonsterCount.ToString();
            monstercount.text = (killMonsterCount / CountTime).ToString("0.00") + "/秒";
        }
        public void ChangeGetExp(long value)
        {
            if (!isChange)
            {
                return;
            }
            GetExpCount += value;
            getexp.text = (GetExpCount / CountTime).ToString("0.00") + "/秒";
        }


        /// <summary>
        /// Splits whole seconds into zero-padded hours, minutes and seconds, so 3725 becomes
        /// 01:02:05; hours past 99 print with more digits.
        /// </summary>
        public string ToTimeFormat(long time)
        {
            int totalSeconds = (int)time;
            int hours = totalSeconds / 3600;
            int minutes = (totalSeconds % 3600) / 60;
            int seconds = (totalSeconds % 3600) % 60;
            return string.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, seconds);
        }
    }
}
