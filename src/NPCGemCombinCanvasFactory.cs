/*
 * Builds the gem panel: loads the NPCGemCombinCanvas prefab from its asset bundle, wraps it in a
 * UI entity and attaches NPCGemCombinCanvasComponent to drive it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 宝石合成界面UI工厂
	/// </summary>
    [UIFactory(UIType.NPCGemCombinCanvas)]
    public  class NPCGemCombinCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
            GameObject gameObject = ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.NPCGemCombinCanvas.ToABExtension(), UIType.NPCGemCombinCanvas);
            UI ui = ObjectFactory.Create<UI, GameObject>(gameObject);
            ui.AddComponent<NPCGemCombinCanvasComponent>();
            return ui;
		}
	}
}
