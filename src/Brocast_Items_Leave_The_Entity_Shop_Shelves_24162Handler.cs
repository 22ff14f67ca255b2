using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>An item taken off an entity's shelves (an NPC shop's, or a player's stall when IsUpAStall).</summary>
    [MessageHandler]
    public class Brocast_Items_Leave_The_Entity_Shop_Shelves_24162Handler : AMHandler<Brocast_Items_Leave_The_Entity_Shop_Shelves_24162>
    {
        protected override void Run(ETModel.Session session, Brocast_Items_Leave_The_Entity_Shop_Shelves_24162 message)
        {
            Dictionary<long, List<KnapsackDataItem>> shelves = message.IsUpAStall ? GlobalDataManager.StallKnapsackItems : GlobalDataManager.ShopKnapsackItems;
            if (shelves.TryGetValue(message.EntityUUID, out List<KnapsackDataItem> items))
            {
                items.RemoveAll(i => i.UUID == message.LeaveItemUUID);
            }
            // The local role's own stall shows what is on it, as the shelves change.
            UI stallUpCanvas = message.IsUpAStall && message.EntityUUID == GlobalDataManager.LocalRoleUID ? UGUIComponent.Instance.GetUI("StallUpCanvas") : null;
            if (stallUpCanvas != null && stallUpCanvas.Panel.activeSelf)
            {
                stallUpCanvas.GetComponent<StallUpCanvasComponent>()?.NewRefreshStallUpItems();
            }
        }
    }
}
