/*
 * Runs on the InitHotfix event. In order, it raises the Preload system event, initializes the
 * on-hook and game-setting tools, and then shows the announcement canvas.
 */
using ETModel;
using UnityEngine;


namespace ETHotfix
{
    [ETModel.Event("InitHotfix")]
    public class ModelStartScene_Event : AEvent
    {
        public override void Run()
        {
            //进行预加载
            Game.System.RunEvent("Preload");
            OnHookSetInfoTools.Init();
            GameSetInfoTools.GameSetInfoToolsInit();

            UGUIComponent.Instance.VisibleUI("AnnouncementCanvas");
        }
    }
}
