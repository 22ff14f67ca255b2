/*
 * After a backpack item is used, asks the attack button component to recheck which skills are
 * usable, but only when the server reports success for the local player's entity. Successes for
 * other entities are ignored, and errors show the mapped text as a hint.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Player_Use_Item_In_The_Backpack_23106Handler : AMHandler<Response_Player_Use_Item_In_The_Backpack_23106>
    {
        protected override void Run(ETModel.Session session, Response_Player_Use_Item_In_The_Backpack_23106 message)
        {
            if (message.Error == 0)
            {
                if (message.EntityUUID == GlobalDataManager.LocalRoleUID)
                {
                    MainCanvasAttackBtnComponent.instance.CheakSkillCanUse();
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
            }
        }
    }
}
