/*
 * Handles mall replies for currency redemption in both directions and stores the exchange ratios
 * the server announces.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Mall_Response_Redeem_Sycee_By_Gold_36013Handler : AMHandler<Mall_Response_Redeem_Sycee_By_Gold_36013>
    {
        protected override void Run(ETModel.Session session, Mall_Response_Redeem_Sycee_By_Gold_36013 message)
        {
            // Only success shows a hint; a non-zero Error produces no feedback in this handler.
            if (message.Error == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Redemption successful");
            }
        }
    }

    [MessageHandler]
    public class Mall_Response_Redeem_Gold_By_Sycee_36015Handler : AMHandler<Mall_Response_Redeem_Gold_By_Sycee_36015>
    {
        protected override void Run(ETModel.Session session, Mall_Response_Redeem_Gold_By_Sycee_36015 message)
        {
            if (message.Error == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Redeemed successfully");
            }
        }
    }

    [MessageHandler]
    public class Mall_Notify_Exchange_Ratio_36100Handler : AMHandler<Mall_Notify_Exchange_Ratio_36100>
    {
        protected override void Run(ETModel.Session session, Mall_Notify_Exchange_Ratio_36100 message)
        {
            // Sycee2Gold goes into GlobalDataManager.Sysee2Glod and Gold2Sycee into Glod2Sycee,
            // overwriting earlier values; nothing here redraws any view.
            GlobalDataManager.Sysee2Glod = message.Sycee2Gold;
            GlobalDataManager.Glod2Sycee = message.Gold2Sycee;
        }
    }
}
