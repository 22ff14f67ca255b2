/*
 * Reacts to the equip-item response only when it carries an error. It shows the error text in
 * HintCanvas and, if the knapsack canvas is open, resets the grid for the target slot and item.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Entity_Put_On_Items_23101Handler : AMHandler<Response_Entity_Put_On_Items_23101>
    {
        protected override void Run(ETModel.Session session, Response_Entity_Put_On_Items_23101 message)
        {
            if (message.Error != (int)ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                UI ui = UGUIComponent.Instance.GetUI("KnapsackCanvas");
                // Without the knapsack UI or its component there is nothing to reset, so only the
                // hint is shown.
                if (ui == null)
                {
                    return;
                }
                HKnapsackCanvasComponent hKnapsackCanvasComponent = ui.GetComponent<HKnapsackCanvasComponent>();
                if (hKnapsackCanvasComponent == null)
                {
                    return;
                }
                hKnapsackCanvasComponent.ResetGrid((EquipmentPart)message.TargetSlotID,message.TargetItemUUID);
            }
        }
    }
}
