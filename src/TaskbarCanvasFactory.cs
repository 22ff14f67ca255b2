/*
 * Builds the quest panel UI: loads the TaskbarCanvas prefab from its asset bundle, wraps it in a
 * UI entity and attaches TaskbarCanvasComponent to drive it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.TaskbarCanvas)]
	public class TaskbarCanvasFactory: IUGUIFactory
	{
		public UI Create()
		{
			GameObject go = ResourcesComponent.Instance.LoadGameObject(
				AssetBundleHelper.ToABExtension(UIType.TaskbarCanvas), UIType.TaskbarCanvas);

			UI ui = ObjectFactory.Create<UI, GameObject>(go, false);
			ui.AddComponent<TaskbarCanvasComponent>();
			return ui;
		}
	}
}
