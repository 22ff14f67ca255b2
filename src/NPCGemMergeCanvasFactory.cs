/*
 * Builds the NPCGemMergeCanvas UI: loads its prefab from that UI type's asset bundle, wraps it in
 * a UI entity and attaches NPCGemMergeCanvasComponent.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.NPCGemMergeCanvas)]
	public class NPCGemMergeCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(UIType.NPCGemMergeCanvas.ToABExtension(), UIType.NPCGemMergeCanvas);
			UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, false);
			ui.AddComponent<NPCGemMergeCanvasComponent>();
			return ui;
		}
	}
}
