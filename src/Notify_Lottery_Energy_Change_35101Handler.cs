/*
 * Stores the lottery energy pushed by the server and broadcasts it as a fill fraction.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Notify_Lottery_Energy_Change_35101Handler : AMHandler<Notify_Lottery_Energy_Change_35101>
    {
        protected override void Run(ETModel.Session session, Notify_Lottery_Energy_Change_35101 message)
        {
            GlobalDataManager.currLotteryEnergyValue = message.EnergyValue;
            // The fraction is EnergyValue divided by MaxLotteryEnergyValue, so 30 of 100 gives
            // 0.3. The division is done in float, so a max of 0 gives Infinity or NaN rather than
            // throwing.
            float percent = (float)message.EnergyValue / GlobalDataManager.MaxLotteryEnergyValue;
            Game.EventManager.BroadCastEvent<float>("LOTTERY_ENERGY_VALUE_CHANGE", percent);
        }
    }
}
