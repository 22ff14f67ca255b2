using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Items put on an entity's shelves: an NPC shop's goods, or a player's stall (IsUpAStall). They are kept
    /// by the entity's id in ShopKnapsackItems or StallKnapsackItems, where the shop and stall canvases read them.
    /// </summary>
    [MessageHandler]
    public class Brocast_Items_Into_The_Entity_Shop_Shelves_24161Handler : AMHandler<Brocast_Items_Into_The_Entity_Shop_Shelves_24161>
    {
        protected override void Run(ETModel.Session session, Brocast_Items_Into_The_Entity_Shop_Shelves_24161 message)
        {
            Dictionary<long, List<KnapsackDataItem>> shelves = message.IsUpAStall ? GlobalDataManager.StallKnapsackItems : GlobalDataManager.ShopKnapsackItems;
            List<List<KnapsackDataItem>> lists = message.IsUpAStall ? GlobalDataManager.StallKnapsackItemsList : GlobalDataManager.ShopKnapsackItemsList;
            long entity = 0;
            foreach (Struct_ItemInBackpack_Status tmp in message.AllItems)
            {
                if (!shelves.TryGetValue(tmp.EntityUUID, out List<KnapsackDataItem> items))
                {
                    items = new List<KnapsackDataItem>();
                    shelves.Add(tmp.EntityUUID, items);
                    lists.Add(items);
                }
                items.RemoveAll(i => i.UUID == tmp.ItemUID);
                KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(tmp.ItemUID);
                item.UUID = tmp.ItemUID;
                item.ConfigId = tmp.Index;
                item.PosInBackpackX = tmp.PosInBackpackX;
                item.PosInBackpackY = tmp.PosInBackpackY;
                item.ITEM_VALUE_X = tmp.GridX;
                item.ITEM_VALUE_Y = tmp.GridY;
                item.ITEM_VALUE_QUANTITY = tmp.Quantity;
                item.ITEM_VALUE_LEVEL = tmp.ItemLevel;
                items.Add(item);
                entity = tmp.EntityUUID;
            }
            // The local role's own stall shows what is on it, as the shelves change.
            UI stallUpCanvas = message.IsUpAStall && entity == GlobalDataManager.LocalRoleUID ? UGUIComponent.Instance.GetUI("StallUpCanvas") : null;
            if (stallUpCanvas != null && stallUpCanvas.Panel.activeSelf)
            {
                stallUpCanvas.GetComponent<StallUpCanvasComponent>()?.NewRefreshStallUpItems();
            }
        }
    }
}
