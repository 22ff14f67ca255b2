/*
 * Overwrites GlobalDataManager.WarehouseCoin with ChangedGold from the server; the value is
 * replaced, not added to the old one.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Gold_Change_In_Player_Warehouse_24159Handler : AMHandler<Notify_Self_Gold_Change_In_Player_Warehouse_24159>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Gold_Change_In_Player_Warehouse_24159 message)
        {
            GlobalDataManager.WarehouseCoin = message.ChangedGold;
        }
    }
}
