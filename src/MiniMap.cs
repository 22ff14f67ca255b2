using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// A map of the scene in a UI panel: the map sprite and the icons on it, laid out in map units (world
    /// x and z; a grid cell is 2 units). With a tracked icon the map keeps that icon in the middle.
    /// </summary>
    public class MiniMap
    {
        private readonly List<Icon> icons = new List<Icon>();
        private Image mapImage;
        private Vector2Int mapOffset;

        /// <summary>The icon templates, one child of this prefab per icon type (named as the type).</summary>
        public GameObject MiniMap_Icon;

        /// <summary>The moving layer that holds the map sprite and the icons.</summary>
        public Transform OffsetTranform { get; private set; }

        public Vector3 MapScale = Vector3.one;
        public IconRole TrackIcon;
        public bool CanDrag = true;
        public bool CanZoom = true;

        /// <summary>Called with the world position (x, z) of a click on the map.</summary>
        public Action<Vector2> OnClickEvent;

        public void Init(Transform parent)
        {
            Transform layer = parent.Find("Offset");
            if (layer == null)
            {
                layer = new GameObject("Offset").transform;
                layer.SetParent(parent, false);
            }
            this.OffsetTranform = layer;
            this.mapImage = layer.GetComponent<Image>() ?? layer.gameObject.AddComponent<Image>();
            EventTrigger trigger = layer.GetComponent<EventTrigger>() ?? layer.gameObject.AddComponent<EventTrigger>();
            trigger.triggers.Clear();
            EventTrigger.Entry click = new EventTrigger.Entry { eventID = EventTriggerType.PointerClick };
            click.callback.AddListener(data => this.OnClick((PointerEventData)data));
            trigger.triggers.Add(click);
        }

        private void OnClick(PointerEventData data)
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)this.OffsetTranform, data.position, null, out Vector2 local);
            this.OnClickEvent?.Invoke(new Vector2(local.x / this.MapScale.x, local.y / this.MapScale.y) + this.mapOffset);
        }

        /// <summary>Shows the map sprite of a scene whose map starts at that offset.</summary>
        public void UpdateMiniMap(Sprite sprite, Vector2Int offset)
        {
            this.mapImage.sprite = sprite;
            this.mapOffset = offset;
        }

        /// <summary>A new icon of type T named name; icons of a higher layer lie above those of a lower one.</summary>
        public T Create<T>(string name, int layer) where T : Icon, new()
        {
            GameObject template = this.MiniMap_Icon.GetMonoReference().GetGameObject(typeof(T).Name);
            GameObject go = UnityEngine.Object.Instantiate(template, this.OffsetTranform, false);
            go.name = name;
            go.SetActive(true);
            T icon = new T();
            icon.Bind(this, go, layer);
            this.icons.Add(icon);
            this.icons.Sort((a, b) => a.Layer.CompareTo(b.Layer));
            for (int i = 0; i < this.icons.Count; i++)
            {
                this.icons[i].GameObject.transform.SetSiblingIndex(i);
            }
            return icon;
        }

        /// <summary>Places the icons where their positions say, and follows the tracked icon.</summary>
        public void Update()
        {
            if (this.OffsetTranform == null)
            {
                return;
            }
            this.OffsetTranform.localScale = this.MapScale;
            this.icons.RemoveAll(icon => icon.InstanceId == 0);
            foreach (Icon icon in this.icons)
            {
                Vector2 local = icon.Position - this.mapOffset;
                icon.GameObject.transform.localPosition = new Vector3(local.x, local.y, 0);
                if (icon is IconRole role)
                {
                    icon.GameObject.transform.localRotation = role.Rotation;
                }
            }
            if (this.TrackIcon != null && this.TrackIcon.InstanceId != 0)
            {
                this.SetCenterPosition(this.TrackIcon.Position);
            }
        }

        /// <summary>Moves the map so that this map position is in the middle of its panel.</summary>
        public void SetCenterPosition(Vector2 position)
        {
            Vector2 local = position - this.mapOffset;
            this.OffsetTranform.localPosition = new Vector3(-local.x * this.MapScale.x, -local.y * this.MapScale.y, 0);
        }

        /// <summary>Removes every icon.</summary>
        public void Clear()
        {
            foreach (Icon icon in this.icons.ToArray())
            {
                icon.Dispose();
            }
            this.icons.Clear();
            this.TrackIcon = null;
        }

        public class Icon : Object
        {
            public GameObject GameObject { get; private set; }
            public int Layer { get; private set; }
            public Vector2 Position;

            internal void Bind(MiniMap map, GameObject go, int layer)
            {
                this.GameObject = go;
                this.Layer = layer;
                this.Awake(go.GetMonoReference());
            }

            protected virtual void Awake(MonoReference reference)
            {
            }

            public override void Dispose()
            {
                if (this.IsDisposed)
                {
                    return;
                }
                base.Dispose();
                UnityEngine.Object.Destroy(this.GameObject);
            }
        }

        public class IconRole : Icon
        {
            public Quaternion Rotation = Quaternion.identity;

            public void SetRotation(Quaternion rotation) => this.Rotation = rotation;
        }

        public class IconNpc : Icon
        {
            public Image image;
            public Text text;

            protected override void Awake(MonoReference reference)
            {
                this.image = reference.GetImage("image");
                this.text = reference.GetText("text");
            }
        }

        public class IconNavPoint : Icon
        {
        }

        public class IconTargetPoint : Icon
        {
        }

        public class IconTransterPoint : Icon
        {
            public Text text;

            protected override void Awake(MonoReference reference) => this.text = reference.GetText("text");
        }

        public class IconSiegeCity : Icon
        {
            public Image image;
            public Text name;
            public Text time;

            protected override void Awake(MonoReference reference)
            {
                this.image = reference.GetImage("image");
                this.name = reference.GetText("name");
                this.time = reference.GetText("time");
            }
        }
    }
}
