/*
 * Wires the main canvas chat area. Awake finds the "Chat" object, binds its ChatBtn button to open
 * ChatCanvas and hides the inner "Chat" object. ChatCanvas is made visible and then invisible
 * straight away, so it stays closed until the button is pressed.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using Assets.Hotfix.Miracle.Common.DataComponent;

namespace ETHotfix
{
    //聊天部分
    public class MainChatCommponent : Component, IAwake
    {
        public MonoReference monoReference; 
        public GameObject chatContent;
        public GameObject chatObj;



        public void Awake()
        {
            GameObject goPanel = this.GetParent<UI>().Panel;
            MonoReference mfMono = goPanel.GetMonoReference();
            monoReference = mfMono.GetGameObject("Chat").GetMonoReference();

            monoReference.GetButton("ChatBtn").onClick.AddListener(ChatBtn);
            this.chatContent = monoReference.GetGameObject("Content");
            this.chatObj = monoReference.GetGameObject("Chat");
            this.chatObj.SetActive(false);

            UGUIComponent.Instance.VisibleUI("ChatCanvas");
            UGUIComponent.Instance.InVisibilityUI("ChatCanvas");
        }

        private void ChatBtn()
        {
            UGUIComponent.Instance.VisibleUI("ChatCanvas");
        }

    }
}
