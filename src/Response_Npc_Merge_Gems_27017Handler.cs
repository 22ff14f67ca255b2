/*
 * Shows a fixed hint after an NPC gem merge: a success text when Error is 0 and one failure text
 * for any nonzero code. The code itself is not mapped or shown, and no local data changes.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Npc_Merge_Gems_27017Handler : AMHandler<Response_Npc_Merge_Gems_27017>
    {
        protected override void Run(ETModel.Session session, Response_Npc_Merge_Gems_27017 message)
        {
            if (message.Error == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Gem Crafted Successfully" });
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Gem crafting failed. Please check if you have enough gems for crafting" });
            }
        }
    }
}
