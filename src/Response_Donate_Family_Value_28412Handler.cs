/*
 * Reports the result of a clan contribution by RetCode, where 0, 1 and 2 map to the three hints.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Donate_Family_Value_28412Handler : AMHandler<Response_Donate_Family_Value_28412>
    {
        protected override void Run(ETModel.Session session, Response_Donate_Family_Value_28412 message)
        {

            switch (message.RetCode)//返回码(0氏族查询失败(氏族未找到)，1操作成功，2金币不足)
            {
                case 0:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Contribution failed: Clan not found");
                    break;
                case 1:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Contribution successful");
                    // On success the current clan's member info is re-requested. The 28420 handler
                    // then rebuilds memberDatas, so the updated Banggong values appear.
                    SessionComponent.Instance.SendMessage(new Request_Family_Numbers_Info_28419() { FamilyID = GlobalDataManager.FamilyID });
                    break;
                case 2:
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Insufficient gold");
                    break;
                default:
                    break;
            }

        }
    }
}
