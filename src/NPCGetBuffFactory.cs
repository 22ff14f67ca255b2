/*
 * Builds the NPCGetBuff UI: loads its prefab from that UI type's asset bundle, wraps it in a UI
 * entity and attaches NPCGetBuffComponent.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    [UIFactory(UIType.NPCGetBuff)]
    public class NPCGetBuffFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(UIType.NPCGetBuff.ToABExtension(), UIType.NPCGetBuff);
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, false);
            ui.AddComponent<NPCGetBuffComponent>();
            return ui;
        }
    }
}
