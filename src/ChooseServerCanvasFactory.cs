using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Registered under the ChooseServerCanvas key. It attaches ChooseServerCanvasComponent, not
    /// the _New variant.
    /// </summary>
    [UIFactory(ConstValue.ChooseServerCanvas)]
    public class ChooseServerCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            // The bundle name is the canvas name plus the ABext() suffix, and the asset inside it
            // has the same name.
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(ConstValue.ChooseServerCanvas.ABext(), ConstValue.ChooseServerCanvas);
            UI ui = ComponentFactory.Create<UI, GameObject>(bundleGameObject, false);
            ui.AddComponent<ChooseServerCanvasComponent>();
            return ui;
        }
    }
}
