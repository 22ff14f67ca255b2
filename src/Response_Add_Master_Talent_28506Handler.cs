/*
 * Reports the result of adding a master talent point. A message whose RoleUuid does not resolve to
 * a loaded RoleEntity is dropped. Otherwise RetCode picks a hint to show, and only success (0)
 * also broadcasts an AddTatentPoint event that carries the talent ID.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Add_Master_Talent_28506Handler : AMHandler<Response_Add_Master_Talent_28506>
    {
        protected override void Run(ETModel.Session session, Response_Add_Master_Talent_28506 message)
        {
            // The type test is also false for null, so an unknown UUID returns here as well.
            if (UnitEntityComponent.Instance.Get(message.RoleUuid) is RoleEntity == false)
            {
                return;
            }
            // Codes outside 0 to 5 show nothing and raise no event.
            switch (message.RetCode)
            {
                case 0:
                    Game.EventManager.BroadCastEvent("AddTatentPoint", message.TalentId);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Enhancement Successful");
                    break;
                case 1:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient Points");
                    break;
                case 2:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Not a player");
                    break;
                case 3:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Not a master");
                    break;
                case 4:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Tier not reached");
                    break;
                case 5:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "This skill is already maxed out.");
                    break;
            }
        }
    }
}
