/*
 * Builds the main in-game canvas. It briefly opens and then hides the knapsack canvas, loads the
 * MainCanvas prefab from its asset bundle and wraps it in a UI entity. It then attaches fifteen
 * panel components, each of which looks up its own child widgets.
 */
using UnityEngine;

namespace ETHotfix
{
    [ETModel.UIFactory("MainCanvas")]
    public class MainCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            // KnapsackCanvas is opened with an "Init" argument and hidden again on the next line,
            // so it has gone through that opening path before the main canvas exists.
            UGUIComponent.Instance.VisibleUI("KnapsackCanvas", new object[] { "Init" });
            UGUIComponent.Instance.InVisibilityUI("KnapsackCanvas");
            GameObject panel = ETModel.ResourcesComponent.Instance.LoadGameObject(ETModel.AssetBundleHelper.ToABExtension("MainCanvas"), "MainCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(panel, true);
            ui.AddComponent<MainCanvasAttackBtnComponent>();
            ui.AddComponent<MainCanvasLTComponent>();
            ui.AddComponent<MainCanvasCenterDownPartComponent>();
            ui.AddComponent<MainChatCommponent>();
            ui.AddComponent<MainCanvasTaskComponent>();
            ui.AddComponent<MainCanvasMiniMapComponent>();
            ui.AddComponent<MainCanvasPetPanel>();
            ui.AddComponent<MainCanvasSummonPanel>();
            ui.AddComponent<MainCanvasLBComponent>();
            ui.AddComponent<MainCanvasServerLineComponent>();
            ui.AddComponent<MainCanvasBossTipComponent>();
            ui.AddComponent<MainCanvasBuffComponent>();
            ui.AddComponent<MainCanvasHuntingLog>();
            ui.AddComponent<MainCanvasFpsComponent>();
            ui.AddComponent<MainCanvasJointedArmComponent>();
            return ui;
        }
    }
}
