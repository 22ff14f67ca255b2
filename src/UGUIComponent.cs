/*
 * Creates, shows, hides and destroys UI panels keyed by a type string. Awake scans every type from
 * Game.System for UIFactoryAttribute and registers an IUGUIFactory under the attribute's Type.
 * VisibleUI builds a panel with that factory on the first request and caches it in uis, so later
 * calls reuse the same UI. Hiding and destroying affect only cached panels. SetScorllView fills a
 * container by reusing its children as list items and cloning a sample when there are too few.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using UnityEngine;
using ETModel;
using Object = UnityEngine.Object;

namespace ETHotfix
{
	public class UGUIComponent: Component, IAwake
	{
		public static UGUIComponent Instance { get; private set; }
		private readonly Dictionary<string, IUGUIFactory> uiFactorys = new Dictionary<string, IUGUIFactory>();
        private readonly Dictionary<string, UI> uis = new Dictionary<string, UI>();

        public void Awake()
		{
			Instance = this;
			
			foreach (Type type in Game.System.GetTypes())
			{
				object[] attrs = type.GetCustomAttributes(typeof(UIFactoryAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}
				
				UIFactoryAttribute attribute = attrs[0] as UIFactoryAttribute;
				if (uis.ContainsKey(attribute.Type))
				{
					throw new Exception("A UI Factory of the same type already exists: " + attribute.Type);
				}

				// The factory type needs a public parameterless constructor for
				// Activator.CreateInstance.
				object o = Activator.CreateInstance(type);
				IUGUIFactory instance = o as IUGUIFactory;
				if (instance == null)
				{
					Log.Error(o.GetType().FullName + " does not inherit IUIFactory");
					continue;
				}
				
				try
				{
					// A second factory with the same Type makes Add throw; the error is logged and
					// the first factory stays.
					uiFactorys.Add(attribute.Type, instance);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

        public UI VisibleUI(string type, params object[] @params)
        {
            if (uis.ContainsKey(type))
            {
                // With no extra arguments the parameterless Visible overload is chosen, so
                // statuses get OnVisible() rather than OnVisible with an empty array.
                if (@params.Length == 0)
                {
                    uis[type].Visible();
                }
                else
                {
                    uis[type].Visible(@params);
                }
                return uis[type];
            }
            // A type with no registered factory makes the indexer throw KeyNotFoundException.
            UI ui = uiFactorys[type].Create();
            uis.Add(type, ui);
            if (@params.Length == 0)
            {
                ui.Visible();
            }
            else
            {
                ui.Visible(@params);
            }
            return ui;
        }

        public void InVisibilityUI(string type)
        {
            if (uis.ContainsKey(type))
            {
                uis[type].InVisibility();
            }
        }

        public void InVisibilityAllUI()
        {
            for (int i = 0; i < uis.Count; i++)
            {
                UI ui = uis.ElementAt(i).Value;
                // These two canvases are left alone. Only active panels are hidden, so panels that
                // are already hidden get no second OnInVisibility.
                if (ui.Panel.name == "MessageRequestingCanvas" || ui.Panel.name == "SceneLoadingCanvas")
                {
                    continue;
                }
                if (ui.Panel.activeSelf)
                {
                    ui.InVisibility();                
                }
            }
        }

        public UI GetUI(string type)
		{
			UI ui;
			if (uis.TryGetValue(type, out ui))
			{
				return ui;
			}

			return null;
		}

		public void DestroyUI(string type)
		{
			UI ui;
			if (!uis.TryGetValue(type, out ui))
			{
				return;
			}

			// The entry is removed from the cache before disposal, so a later VisibleUI builds a
			// new panel.
			uis.Remove(type);
			ui.Dispose();
		}

        /// <summary>
        /// 设置滚动试图
        /// <param name="content">容器</param>
        /// <param name="datas">数据</param>
        /// <param name="callback">设置状态回调</param>
        /// <param name="sample">滚动项</param>
        /// </summary>
        public void SetScorllView<T>(Transform content, List<T> datas, Action<GameObject, int, T> callback, GameObject sample)
        {
            // When content is missing, the sample's parent is used. When sample is missing,
            // content's first child is used, so that child also serves as item 0.
            if (content == null)
            {
                if (sample != null)
                {
                    content = sample.transform.parent;
                }
                else
                {
                    Log.Error("SetScrollView failed, parent node 'content' not found");
                    return;
                }
            }
            else
            {
                if (sample == null)
                {
                    if (content.childCount == 0)
                    {
                        Log.Error("SetScrollView failed, sample not found");
                        return;
                    }
                    sample = content.GetChild(0).gameObject;
                }
            }

            for (int i = 0; i < datas.Count; i++)
            {
                GameObject item;
                // Children are reused by index, and clones are added only past the end: with 3
                // children and 5 items, children 0 to 2 are reused and two clones are appended.
                if (content.childCount <= i)
                {
                    item = GameObject.Instantiate(sample);
                    item.transform.SetParent(content);
                    // SetParent keeps the world transform by default, so the sample's local scale
                    // is copied back after parenting.
                    item.transform.localScale = sample.transform.localScale;
                }
                else
                {
                    item = content.GetChild(i).gameObject;
                }
                item.SetActive(true);
                callback(item, i, datas[i]);
            }

            if (content.childCount > datas.Count)
            {
                // Surplus children are deactivated, not destroyed, so a later call with more items
                // can reuse them; with 5 children and 2 items, children 2 to 4 are hidden.
                for (int i = datas.Count; i < content.childCount; i++)
                {
                    content.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }
}
