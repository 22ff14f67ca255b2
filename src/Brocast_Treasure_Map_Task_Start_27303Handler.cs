/*
 * Starts the treasure-map task countdown from the remaining time sent by the server.
 */
using ETModel;
using System;

namespace ETHotfix
{

	//藏宝任务开始
	[MessageHandler]
	public class Brocast_Treasure_Map_Task_Start_27303Handler : AMHandler<Brocast_Treasure_Map_Task_Start_27303>
	{
		protected override void Run(ETModel.Session session, Brocast_Treasure_Map_Task_Start_27303 message)
		{
			// LeftTime is read as whole seconds, so 300 gives a five-minute countdown that ends
			// with the text Countdown complete.
			TimeSpan leftTime = new TimeSpan(0, 0, message.LeftTime);
			MainCanvasCenterDownPartComponent.instance.SartTreasure_MapTimer(leftTime, "Countdown complete");
		}
	}
}
