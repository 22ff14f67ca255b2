/*
 * Stores the warehouse row count sent by the server in GlobalDataManager.WareHouseRows, replacing
 * the earlier value; nothing is redrawn here.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Warehouse_Capacity_Changes_24170Handler : AMHandler<Notify_Self_Warehouse_Capacity_Changes_24170>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Warehouse_Capacity_Changes_24170 message)
        {
            GlobalDataManager.WareHouseRows = message.Rows;
        }
    }
}
