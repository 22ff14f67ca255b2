/*
 * For a failed NPC purchase, shows the mapped error text as a hint with "general" as a second
 * argument. For a successful one, broadcasts "SUCCEEDBUYMEDICINE" with the bought GoodsID.
 */
using ETModel;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Npc_Buy_Goods_27201_Handler : AMHandler<Response_Npc_Buy_Goods_27201>
    {
        protected override void Run(ETModel.Session session, Response_Npc_Buy_Goods_27201 message)
        {
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { ErrorCodeString.GetString((ErrorCode)message.Error), "general"});
            }
            else
            {
                Game.EventManager.BroadCastEvent<int>("SUCCEEDBUYMEDICINE", message.GoodsID);
            }
        }
    }
}
