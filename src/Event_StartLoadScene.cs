/*
 * Handler for "StartLoadScene": calls VisibleUI for SceneLoadingCanvas, then loads A* nodes named
 * after the incoming scene, except while the current scene is XueSeChengBao, where CurSceneName +
 * "_Start" is loaded.
 */
using ETModel;

namespace ETHotfix
{ 
    [Event("StartLoadScene")]
    public class Event_StartLoadScene : AEvent<string>
    {
        public override void Run(string sceneName)
        {
            UGUIComponent.Instance.VisibleUI("SceneLoadingCanvas");
            if (SceneComponent.Instance.CurSceneName==MapNames.XueSeChengBao.ToString())
                AstarComponent.Instance.LoadSceneNodes(SceneComponent.Instance.CurSceneName + "_Start");             //载入寻路到场景内的寻路路线    血色城堡
            else
                AstarComponent.Instance.LoadSceneNodes(sceneName);                                                   //原则上是载入与场景名一样的节点数据
        }
    }
}
