// Plain stand-in for Unity's UI, events and event system: controls keep their state and fire their events;
// a listener or handler that throws is logged and the others still run, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        public abstract void RemoveAllListeners();
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => this.listeners.Add(call);
        public void RemoveListener(UnityAction call) => this.listeners.Remove(call);
        public override void RemoveAllListeners() => this.listeners.Clear();

        public void Invoke()
        {
            foreach (UnityAction listener in this.listeners.ToList())
            {
                EngineLoop.Guard(() => listener());
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => this.listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => this.listeners.Remove(call);
        public override void RemoveAllListeners() => this.listeners.Clear();

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> listener in this.listeners.ToList())
            {
                EngineLoop.Guard(() => listener(arg0));
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
            this.currentInputModule = eventSystem;
        }

        internal EventSystem currentInputModule { get; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 delta { get; set; }
        /// <summary>
        /// Always null here, as for a screen-space overlay canvas in Unity, even when a
        /// camera-space or world-space canvas got the press.
        /// </summary>
        public Camera pressEventCamera => null;
        public RaycastResult pointerCurrentRaycast { get; set; }
        public GameObject pointerPress { get; set; }
    }

    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        BeginDrag = 13,
        EndDrag = 14,
    }

    public class UIBehaviour : MonoBehaviour
    {
        public bool IsDestroyed() => this == null;
    }

    /// <summary>There is no pointer here: nothing is under it, and events reach handlers only through ExecuteEvents.</summary>
    public class EventSystem : UIBehaviour
    {
        private static EventSystem currentValue;

        /// <summary>
        /// Builds a kept EventSystem object when none is set, unlike Unity, where current is null
        /// until one exists.
        /// </summary>
        public static EventSystem current
        {
            get
            {
                if (currentValue == null)
                {
                    GameObject go = new GameObject("EventSystem");
                    DontDestroyOnLoad(go);
                    currentValue = go.AddComponent<EventSystem>();
                }
                return currentValue;
            }
            set => currentValue = value;
        }

        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
        }
    }

    public class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler,
            IPointerExitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers { get; set; } = new List<Entry>();

        private void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry entry in this.triggers.Where(e => e.eventID == id).ToList())
            {
                entry.callback.Invoke(eventData);
            }
        }

        public void OnPointerClick(PointerEventData eventData) => this.Execute(EventTriggerType.PointerClick, eventData);
        public void OnPointerDown(PointerEventData eventData) => this.Execute(EventTriggerType.PointerDown, eventData);
        public void OnPointerUp(PointerEventData eventData) => this.Execute(EventTriggerType.PointerUp, eventData);
        public void OnPointerEnter(PointerEventData eventData) => this.Execute(EventTriggerType.PointerEnter, eventData);
        public void OnPointerExit(PointerEventData eventData) => this.Execute(EventTriggerType.PointerExit, eventData);
        public void OnBeginDrag(PointerEventData eventData) => this.Execute(EventTriggerType.BeginDrag, eventData);
        public void OnDrag(PointerEventData eventData) => this.Execute(EventTriggerType.Drag, eventData);
        public void OnEndDrag(PointerEventData eventData) => this.Execute(EventTriggerType.EndDrag, eventData);
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, d) => h.OnPointerDown((PointerEventData)d);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, d) => h.OnPointerUp((PointerEventData)d);
        public static EventFunction<IPointerEnterHandler> pointerEnterHandler => (h, d) => h.OnPointerEnter((PointerEventData)d);
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, d) => h.OnBeginDrag((PointerEventData)d);
        public static EventFunction<IDragHandler> dragHandler => (h, d) => h.OnDrag((PointerEventData)d);
        public static EventFunction<IEndDragHandler> endDragHandler => (h, d) => h.OnEndDrag((PointerEventData)d);

        /// <summary>Calls the functor on each enabled component of the target that handles T; one that throws is logged.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            List<T> handlers = target.GetComponents<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
            foreach (T handler in handlers)
            {
                EngineLoop.Guard(() => functor(handler, eventData));
            }
            return handlers.Count > 0;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        private static readonly Material defaultMaterial = new Material { name = "Default UI Material" };
        private Material materialValue;

        public virtual Color color { get; set; } = Color.white;

        /// <summary>The material set, or the default one (never null, as in Unity).</summary>
        public virtual Material material { get => this.materialValue ?? defaultMaterial; set => this.materialValue = value; }
        public virtual bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => (RectTransform)this.transform;

        /// <summary>
        /// Leaves the size as it is, unlike Unity, which sizes the rect to the graphic's native
        /// size.
        /// </summary>
        public virtual void SetNativeSize()
        {
        }

        /// <summary>
        /// Sets the color's alpha at once, ignoring the duration and time scale; Unity fades the
        /// canvas renderer's alpha over time and leaves color alone.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            Color c = this.color;
            c.a = alpha;
            this.color = c;
        }
    }

    public class Image : Graphic
    {
        private Sprite spriteValue;
        private bool spriteSet;

        /// <summary>Its picture; on a blank placeholder, until one is set, the missing art: a blank sprite of the object's name.</summary>
        public Sprite sprite
        {
            get => this.spriteSet || !this.gameObject.isBlank ? this.spriteValue : this.spriteValue ??= new Sprite { name = this.gameObject.name };
            set => (this.spriteValue, this.spriteSet) = (value, true);
        }
        /// <summary>
        /// Not clamped here, unlike Unity, which keeps it between 0 and 1.
        /// </summary>
        public float fillAmount { get; set; } = 1;
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Text : Graphic
    {
        public virtual string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool isOnValue = true;

        public ToggleEvent onValueChanged = new ToggleEvent();

        /// <summary>
        /// The group this toggle is one of, as the prefab sets it: a toggle turned on turns the others off, and
        /// the one that is on can't be turned off.
        /// </summary>
        public ToggleGroup group;

        public bool isOn
        {
            get => this.isOnValue;
            set
            {
                bool grouped = this.group != null && this.group.isActiveAndEnabled && this.isActiveAndEnabled;
                if (this.isOnValue == value || grouped && !value && !this.group.Toggles().Any(t => t != this && t.isOnValue))
                {
                    return;
                }
                this.isOnValue = value;
                foreach (Toggle other in grouped && value ? this.group.Toggles().Where(t => t != this && t.isOnValue) : Enumerable.Empty<Toggle>())
                {
                    other.isOnValue = false;
                    other.onValueChanged.Invoke(false);
                }
                this.onValueChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Ignores the group here: it neither turns the others off nor refuses to turn off the last
        /// one on, unlike Unity, which still applies the group's rule without the callback.
        /// </summary>
        public void SetIsOnWithoutNotify(bool value) => this.isOnValue = value;
    }

    /// <summary>The toggles whose group this is: at most one of them is on, and once one is on, one stays on.</summary>
    public class ToggleGroup : UIBehaviour
    {
        /// <summary>Those of its toggles that are active and enabled, as a group knows only those.</summary>
        internal IEnumerable<Toggle> Toggles() => this.transform.root.GetComponentsInChildren<Toggle>().Where(t => t.group == this && t.enabled);
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        private float valueField;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        /// <summary>
        /// Changing a bound does not re-clamp the current value here, unlike Unity.
        /// </summary>
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;

        public virtual float value
        {
            get => this.valueField;
            set
            {
                float clamped = Mathf.Clamp(value, this.minValue, this.maxValue);
                if (clamped == this.valueField)
                {
                    return;
                }
                this.valueField = clamped;
                this.onValueChanged.Invoke(clamped);
            }
        }

        public virtual void SetValueWithoutNotify(float input) => this.valueField = Mathf.Clamp(input, this.minValue, this.maxValue);
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        public class SubmitEvent : UnityEvent<string>
        {
        }

        private string textValue = "";

        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        public string text
        {
            get => this.textValue;
            set
            {
                value = value ?? "";
                if (this.textValue == value)
                {
                    return;
                }
                this.textValue = value;
                this.onValueChanged.Invoke(value);
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int>
        {
        }

        private int valueField;

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        /// <summary>
        /// Takes any int here, as there are no options, unlike Unity, which clamps it to the option
        /// indexes.
        /// </summary>
        public int value
        {
            get => this.valueField;
            set
            {
                if (this.valueField == value)
                {
                    return;
                }
                this.valueField = value;
                this.onValueChanged.Invoke(value);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private float verticalPosition = 1;

        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        public float verticalNormalizedPosition
        {
            get => this.verticalPosition;
            set
            {
                this.verticalPosition = Mathf.Clamp01(value);
                this.onValueChanged.Invoke(new Vector2(0, this.verticalPosition));
            }
        }
    }

    public class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    public class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
    }
}
