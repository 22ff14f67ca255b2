/*
 * Confirms a consignment purchase. On success it looks up the item's status in BuyItems, shows a
 * hint with the item's config name and broadcasts "HAVE_TO_BUY" with the UUID. An error shows the
 * mapped text as a hint.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Purchase_Items_On_Consignment_34009Handler : AMHandler<ConsignmentMsg.Response_Purchase_Items_On_Consignment_34009>
    {
        protected override void Run(ETModel.Session session, ConsignmentMsg.Response_Purchase_Items_On_Consignment_34009 message)
        {
            if (message.Error == 0)
            {
                // BuyItems is filled by the filter and search listing handlers; an item missing
                // from the current listing gets no hint and no event.
                if (GlobalDataManager.BuyItems.TryGetValue(message.ItemUUID, out ConsignmentMsg.Struct_Item_Status item))
                {
                    Config_Equipment config = ConfigComponent.Instance.GetItem<Config_Equipment>(item.ItemIndex);
                    // The config name is appended directly after "Purchase Successful", with no
                    // space between them.
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Purchase Successful" + config.Name });
                    Game.EventManager.BroadCastEvent<long>("HAVE_TO_BUY", message.ItemUUID);
                }
              
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
            }
        }
    }
}
