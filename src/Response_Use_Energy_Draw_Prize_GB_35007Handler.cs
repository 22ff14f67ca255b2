/*
 * Handles the energy lottery draw result. Success passes the prize id to StartPrize on
 * ChouJiangCanvas, while failure shows the error text and re-enables the lottery buttons. Error
 * 159 also zeroes the energy value in GlobalDataManager and in local storage, then broadcasts 0.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix {
	[MessageHandler]
	public class Response_Use_Energy_Draw_Prize_GB_35007Handler : AMHandler<Response_Use_Energy_Draw_Prize_GB_35007>
	{
		protected override void Run(ETModel.Session session, Response_Use_Energy_Draw_Prize_GB_35007 message)
		{
			Debug.Log("Response_Use_Energy_Draw_Prize_35003 errorcode:" + message.Error.ToString());
			if(message.Error == 0)
			{
			    var prizeId = message.PrizesStatus.Id;
				Debug.Log("Response_Use_Energy_Draw_Prize_35003 : " + prizeId.ToString());
				// The null-conditional calls do nothing when the canvas or its component is
				// absent.
				UGUIComponent.Instance.GetUI("ChouJiangCanvas")?.GetComponent<ChouJiangCanvasComponent>()?.StartPrize(prizeId);
			}
			else
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error));
			    if (message.Error == 159)
			    {
			        GlobalDataManager.currLotteryEnergyValue = 0;

			        // The stored value is written as the string "0" under the LotteryEnergy key,
			        // matching the in-memory value set just above.
			        LocalDataComponent.Instance.WriteBinaryDataString("LotteryEnergy", "0");
                    Game.EventManager.BroadCastEvent(EventTypeId.LOTTERY_ENERGY_VALUE_CHANGE.ToString(), 0f);
                }
                UGUIComponent.Instance.GetUI("ChouJiangCanvas")?.GetComponent<ChouJiangCanvasComponent>()?.EnableLotteryButtons(true);
			}
		}
	}
}
