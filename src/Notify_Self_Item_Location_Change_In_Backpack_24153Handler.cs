/*
 * Moves a cached backpack item to new grid coordinates when the message concerns the local player.
 * Messages for other entities and unknown item UUIDs are ignored, and no canvas is refreshed here.
 */
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 自己背包物品位置改变
    /// </summary>
    [MessageHandler]
    public class Notify_Self_Item_Location_Change_In_Backpack_24153Handler : AMHandler<Notify_Self_Item_Location_Change_In_Backpack_24153>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Item_Location_Change_In_Backpack_24153 message)
        {
            if (message.EntityUUID == GlobalDataManager.LocalRoleUID)
            {
                if (GlobalDataManager.KnapsackItems.TryGetValue(message.ItemUUID, out KnapsackDataItem item))
                {
                    item.PosInBackpackX = message.PosInBackpackX;
                    item.PosInBackpackY = message.PosInBackpackY;
                }
            }
        }
    }
}
