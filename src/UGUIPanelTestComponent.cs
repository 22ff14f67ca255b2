/*
 * Builds the UGUITestCanvas UI: the factory loads the prefab, wraps it in a UI and attaches the
 * component. When OnVisible is called with data, the component waits and then writes data[0] into
 * the panel's Text.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ETModel.UIFactoryAttribute("UGUITestCanvas")]
    public class UGUIPanelFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject obj = ETModel.ResourcesComponent.Instance.LoadGameObject("UGUITestCanvas", "UGUITestCanvas");

            UI ui = ObjectFactory.Create<UI, GameObject>(obj, true);

            ui.AddComponent<UGUIPanelTestComponent>();

            return ui;
        }
    }

    public class UGUIPanelTestComponent: Component, IUGUIStatus
    {


        public void OnInVisibility()
        {
        }

        public void OnVisible()
        {
        }

        public async void OnVisible(params object[] data)
        {
            await ETModel.TimerComponent.Instance.WaitAsync(3000);

            // Throws if data is empty or data[0] is null, and because the method is async void,
            // the caller does not receive that exception.
            this.GetParent<UI>().Panel.GetAsset<GameObject>("Text").GetComponent<Text>().text = data[0].ToString();
        }
    }
}
