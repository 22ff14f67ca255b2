/*
 * Shows a fixed hint after an NPC gem split: a success text when Error is 0 and one failure text
 * for any nonzero code. The failure text names missing items or lack of inventory space, and no
 * local data changes.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Npc_Split_Gems_27019Handler : AMHandler<Response_Npc_Split_Gems_27019>
    {
        protected override void Run(ETModel.Session session, Response_Npc_Split_Gems_27019 message)
        {
            if (message.Error == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Gem Split Successfully" });
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Gem splitting failed. Please check if you have items to split or enough inventory space" });
            }
        }
    }
}
