using Client;
using ETModel;
using Game;

namespace ETHotfix
{
    /// <summary>
    /// 水上城
    /// </summary>
    [Event("LoadScene_Water")]
    public class Event_LoadScene_Water : AEvent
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
