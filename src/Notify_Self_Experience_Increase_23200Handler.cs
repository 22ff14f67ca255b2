/*
 * Reacts to experience messages aimed at the local role by broadcasting an experience-change event
 * and showing main-screen text; messages for any other target are ignored.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Experience_Increase_23200Handler : AMHandler<Notify_Self_Experience_Increase_23200>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Experience_Increase_23200 message)
        {
            if (message.TargetEntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
            {
                Game.EventManager.BroadcastEvent("LOCALROLE_EXP_CHANGE");
                // A positive amount is added to the hunting log and announced, while zero or a
                // negative amount shows the maximum-level text instead.
                if( message.Experience > 0 )
                {
                    MainCanvasHuntingLog.Instance?.ChangeGetExp(message.Experience);
                    Game.EventManager.BroadCastEvent("SHOW_MAINLB_TEXT", string.Format("You obtained {0} EXP", message.Experience));
                }
                else
                {
                   Game.EventManager.BroadCastEvent("SHOW_MAINLB_TEXT", "You have reached the maximum level!");
                }
            }
        }
    }
}
