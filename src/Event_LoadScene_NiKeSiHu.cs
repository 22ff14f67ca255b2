using Client;
using ETModel;
using Game;

namespace ETHotfix
{
    /// <summary>
    /// 尼科斯湖
    /// </summary>
    [Event("LoadScene_NiKeSiHu")]
    public class Event_LoadScene_NiKeSiHu : AEvent
    {
        /// <summary>
        /// Shows the overlays and places the hero; this map has no music and no quest auto-walk.
        /// </summary>
        public override void Run()
        {
              UGUIComponent.Instance.VisibleUI(ConstName.DamageCanvas);
              UGUIComponent.Instance.VisibleUI(ConstName.HUDCanvas);
              UGUIComponent.Instance.VisibleUI(ConstName.MainCanvas);


            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
