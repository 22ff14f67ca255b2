/*
 * Builds the NPCGemMergeChoseCanvas UI: loads its prefab from that UI type's asset bundle, wraps
 * it in a UI entity and attaches NPCGemMergeChoseCanvasComponent.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.NPCGemMergeChoseCanvas)]
	public class NPCGemMergeChoseCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(UIType.NPCGemMergeChoseCanvas.ToABExtension(), UIType.NPCGemMergeChoseCanvas);
			UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, false);
			ui.AddComponent<NPCGemMergeChoseCanvasComponent>();
			return ui;
		}
	}
}
