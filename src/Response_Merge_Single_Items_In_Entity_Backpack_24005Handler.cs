/*
 * Refreshes the backpack view after the server answers a single-item merge. On success it calls
 * OnVisible on the knapsack canvas component, but only if that panel is active. On error it shows
 * the mapped error text as a hint. No local data is changed here.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Merge_Single_Items_In_Entity_Backpack_24005Handler : AMHandler<Response_Merge_Single_Items_In_Entity_Backpack_24005>
    {
        protected override void Run(ETModel.Session session, Response_Merge_Single_Items_In_Entity_Backpack_24005 message)
        {
            if (message.Error == 0)
            {
                UI ui = UGUIComponent.Instance.GetUI(UIType.KnapsackCanvas);
                if (ui != null)
                {
                    HKnapsackCanvasComponent c = ui.GetComponent<HKnapsackCanvasComponent>();
                    if (c != null && ui.Panel.activeSelf)
                    {
                        c.OnVisible();
                    }
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
            }
        }
    }
}
