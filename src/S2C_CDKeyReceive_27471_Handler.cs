/*
 * Shows the result of redeeming a code. A non-success error shows the server's message and stops.
 * Otherwise the successful and failed items are merged into one list, failed ones last. The list
 * goes to the ConversionCodeCanvas with a flag saying whether any item failed, and a success hint
 * is shown.
 */
using ETModel;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [MessageHandler]
    public class S2C_CDKeyReceive_27471_Handler : AMHandler<S2C_CDKeyReceive_27471>
    {
        protected override void Run(ETModel.Session session, S2C_CDKeyReceive_27471 message)
        {
            Log.DebugBrown("Redeem Code Response"+JsonHelper.ToJson(message));
            if (message.Error != ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", message.Message);
                return;
            }

            // ToList makes a separate list, so appending the failed items leaves the message
            // unchanged.
            List<stCDKeyItemData> itemList = message.AddSuccessfulItems.ToList();
            // The flag is true when at least one item failed to be added.
            bool temp = message.AddFailedItems.count != 0;
            if (temp)
            {
                foreach (var i in message.AddFailedItems)
                {
                    itemList.Add(i);
                }
            }
         
            UI ui = UGUIComponent.Instance.GetUI("ConversionCodeCanvas");
            ConversionCodeCanvasComponent conversionCodeCanvasComponent = ui.GetComponent<ConversionCodeCanvasComponent>();
            conversionCodeCanvasComponent.ShowItems(itemList, temp);
            UGUIComponent.Instance.VisibleUI("HintCanvas", "Exchange successful");
        }
    }
}
