/*
 * Drives a helper panel whose toggles are collected by name from three groups and set from a list
 * of chosen names. Awake binds the close, restore and save buttons and fills the toggle
 * dictionary. ShowChoose turns each toggle on exactly when its name appears in the given list.
 * Closing hides the panel and shows the damage, HUD and main canvases again.
 */
using ETModel;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

namespace ETHotfix
{
    public class HelperCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private MonoReference monoReference;
        private Button RestoreBtn;
        private Button SaveBtn;
        /// <summary>
        /// Keyed by toggle GameObject name across all three groups, so a name that repeats in a
        /// later group replaces the earlier toggle.
        /// </summary>
        private Dictionary<string, Toggle> chooseToggle = new Dictionary<string, Toggle>();

        public void Awake()
        {
            UI ui = GetParent<UI>();
            GameObject go = ui.Panel;
            monoReference = go.GetMonoReference();
            monoReference.GetButton("CloseBtn").onClick.AddListener(OnCloseBtn);
            RestoreBtn = monoReference.GetButton("RestoreBtn").GetComponent<Button>();
            RestoreBtn.onClick.AddListener(OnRestoreBtn);
            SaveBtn = monoReference.GetButton("SaveBtn").GetComponent<Button>();
            SaveBtn.onClick.AddListener(OnSaveBtn);
            GetAllToggle();
            

        }

        void GetAllToggle()
        {
            // Passing true also collects toggles on inactive children.
            var attack = monoReference.GetGameObject("attack").GetComponentsInChildren<Toggle>(true);
            for (int i = 0; i < attack.Length; i++)
            {
                chooseToggle[attack[i].name] = attack[i];
            }

            var pickUp = monoReference.GetGameObject("pickUp").GetComponentsInChildren<Toggle>(true);
            for (int i = 0; i < pickUp.Length; i++)
            {
                chooseToggle[pickUp[i].name] = pickUp[i];
            }

            var other = monoReference.GetGameObject("other").GetComponentsInChildren<Toggle>(true);
            for (int i = 0; i < other.Length; i++)
            {
                chooseToggle[other[i].name] = other[i];
            }
        }

        public void ShowChoose(List<string> choose)
        {
            // A null list leaves every toggle as it is, while an empty list turns all of them off.
            if (choose == null)
                return;
            foreach (var name in chooseToggle.Keys)
            {
                // Entries whose toggle has been destroyed are skipped.
                if (chooseToggle[name] != null)
                {
                    chooseToggle[name].isOn = choose.Contains(name);
                }
            }
        }

        //按钮区
        private void OnCloseBtn()
        {
            // 隐藏自己
            UGUIComponent.Instance.InVisibilityUI(UIType.HelperCanvas);
            // 显示hudCanvas(只有连击有点用)
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            // 显示主界面
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
        }


        private void OnRestoreBtn()
        {
            var toggle = new List<string>();
            foreach (var t in chooseToggle.Values)
            {
                if (t != null)
                {
                    toggle.Add(t.name);
                }
            }
        }
        private void OnSaveBtn()
        {
            var toggle = new List<string>();
            foreach (var t in chooseToggle.Values)
            {
                if (t != null && t.isOn)
                {
                    toggle.Add(t.name);
                }
            }

          
        }


        public void OnInVisibility()
        {
        }

        public void OnVisible()
        {
        }

        public void OnVisible(object[] data)
        {
        }
    }
}
