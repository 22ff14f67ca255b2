using Client;
using ETModel;
using Game;

namespace ETHotfix
{
    /// <summary>
    /// 罗兰城东部
    /// </summary>
    [Event("LoadScene_RowlandCity")]
    public class Event_LoadScene_RowlandCity : AEvent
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
