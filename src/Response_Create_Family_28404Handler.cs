/*
 * Turns the clan-creation result code into a hint message. On success it also asks the server for
 * fresh clan data. Each failure code only shows a hint and leaves all state as it was.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Create_Family_28404Handler : AMHandler<Response_Create_Family_28404>
    {
        protected override void Run(ETModel.Session session, Response_Create_Family_28404 message)
        {
            switch (message.RetCode)
            {
                case (int)CreateFamilyReturnCode.Succeed: //氏族创建成功
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Clan created successfully");
                    // The two requests are answered by the 28402 handler, which rebuilds
                    // familyList, and the 28418 handler, which sets FamilyID, FamilyLevel and
                    // FamilyName for the local role.
                    SessionComponent.Instance.SendMessage(new Request_Family_List_28401());
                    SessionComponent.Instance.SendMessage(new Request_Player_Family_Info_28417() { EntityUUID =UnitEntityComponent.Instance.LocalRole.Id });
                // The NPC canvas is hidden only on success, so after a failure it stays open.
                UGUIComponent.Instance.InVisibilityUI("JiaZuNPCCanvas");
                    break;
                case (int)CreateFamilyReturnCode.Invalid_item:   //假的Id  氏族图腾道具Id不符合
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "No Clan token. Creation failed");
                    break;
                case (int)CreateFamilyReturnCode.Not_Gold:   //金币不足
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient gold. Creation failed");
                    break;
                case (int)CreateFamilyReturnCode.Family_Max:   //氏族数量超过最大值
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "The number of Clan on this server has reached the limit of 4. Creation not possible");
                    break;
                case (int)CreateFamilyReturnCode.Not_In_Family:   //角色已是氏族成员
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "You are already in a Clan. Creation failed.");
                    break;
                // A RetCode matching none of these cases is ignored silently.
                default:
                    break;
            }
        }
    }
}
