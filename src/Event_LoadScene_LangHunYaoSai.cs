using Client;
using ETModel;
using Game;

namespace ETHotfix
{
    /// <summary>
    /// Shows the three overlays and places the hero; this map loads no music and does no quest
    /// auto-walk.
    /// </summary>
    [Event("LoadScene_LangHunYaoSai")]
    public class Event_LoadScene_LangHunYaoSai : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(ConstName.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(ConstName.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(ConstName.MainCanvas);

            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
