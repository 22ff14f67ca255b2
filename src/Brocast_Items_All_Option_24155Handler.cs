using ETModel;

namespace ETHotfix
{
    /// <summary>The options of items (excellent, rebirth, base, sockets), kept by item UUID for the tooltips and recipes that read them.</summary>
    [MessageHandler]
    public class Brocast_Items_All_Option_24155Handler : AMHandler<Brocast_Items_All_Option_24155>
    {
        protected override void Run(ETModel.Session session, Brocast_Items_All_Option_24155 message)
        {
            foreach (Struct_Item_Option option in message.AllItemsOption)
            {
                // A copy: the message is filled again in place by the next one.
                GlobalDataManager.EquipmentAttr[option.ItemUUID] = option.DeepClone();
            }
        }
    }
}
