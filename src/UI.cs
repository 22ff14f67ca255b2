/*
 * An Entity that owns one UI panel GameObject. Awake switches a Canvas on the panel to
 * screen-space-camera mode with the UI camera. Every AddComponent overload records components that
 * implement IUGUIStatus in statuses under their type name, and RemoveComponent drops the entry.
 * This lets Visible and InVisibility notify those components.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    public sealed class UI : Entity, IAwake<GameObject>
    {
        public GameObject Panel { get; private set; }

        private Dictionary<string, Component> statuses = new Dictionary<string, Component>();

        public void Awake(GameObject panel)
        {
            Panel = panel;
            Canvas canvas = Panel.GetComponent<Canvas>();
            if (canvas != null)
            {
                canvas.renderMode = RenderMode.ScreenSpaceCamera;
                canvas.worldCamera = CameraComponent.Instance.UICamera;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The panel is destroyed through ResourcesComponent, which is passed the panel's name
            // with the asset bundle extension, and statuses is cleared afterwards.
            ResourcesComponent.Instance.DestoryGameObjectImmediate(Panel, AssetBundleHelper.ToABExtension(Panel.name));

            statuses.Clear();
        }

        public override K AddComponent<K>()
        {
            K k = base.AddComponent<K>();

            if (k is IUGUIStatus)
            {
                // The key is the type name of K, and Dictionary.Add throws if a component of the
                // same K is recorded twice.
                statuses.Add(typeof(K).ToString(), k);
            }
            return k;
        }

        public override K AddComponent<K, P1, P2, P3>(P1 p1, P2 p2, P3 p3)
        {
            K k = base.AddComponent<K, P1, P2, P3>(p1, p2, p3);

            if (k is IUGUIStatus)
            {
                statuses.Add(typeof(K).ToString(), k);
            }
            return k;
        }

        public override K AddComponent<K, P1, P2>(P1 p1, P2 p2)
        {
            K k = base.AddComponent<K, P1, P2>(p1, p2);

            if (k is IUGUIStatus)
            {
                statuses.Add(typeof(K).ToString(), k);
            }
            return k;
        }

        public override K AddComponent<K, P1>(P1 p1)
        {
            K k = base.AddComponent<K, P1>(p1);

            if (k is IUGUIStatus)
            {
                statuses.Add(typeof(K).ToString(), k);
            }
            return k;
        }

        public override void RemoveComponent<T>()
        {
            base.RemoveComponent<T>();
            // The entry is removed whether or not the component implemented IUGUIStatus; a missing
            // key is simply skipped.
            string type = typeof(T).ToString();

            if (statuses.ContainsKey(type))
            {
                statuses.Remove(type);
            }
        }

        public void Visible()
        {
            // Moving the panel to the last sibling draws it above its siblings under the same
            // parent.
            Panel.transform.SetAsLastSibling();
            Panel.SetActive(true);
            foreach (var status in statuses.Values)
            {
                (status as IUGUIStatus).OnVisible();
            }
        }

        public void Visible(object[] para)
        {
            Panel.transform.SetAsLastSibling();
            Panel.SetActive(true);
            // Every status receives the same argument array.
            foreach (var status in statuses.Values)
            {
                (status as IUGUIStatus).OnVisible(para);
            }
        }

        public void InVisibility()
        {
            // The panel is deactivated before the statuses are notified.
            Panel.SetActive(false);
            foreach (var status in statuses.Values)
            {
                (status as IUGUIStatus).OnInVisibility();
            }
        }
    }
}
