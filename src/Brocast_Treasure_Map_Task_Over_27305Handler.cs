/*
 * Ends the treasure-map task on the client by mapping the server's OverState to a hint text and
 * stopping the task timer on MainCanvasCenterDownPartComponent.
 */
using ETModel;

namespace ETHotfix
{
	//藏宝任务结束
	[MessageHandler]
	public class Brocast_Treasure_Map_Task_Over_27305Handler : AMHandler<Brocast_Treasure_Map_Task_Over_27305>
	{
		protected override void Run(ETModel.Session session, Brocast_Treasure_Map_Task_Over_27305 message)
		{
			// Going by the hint texts, 0 is success, 1 means all teammates were eliminated, 2 is a
			// timeout and 3 is abandonment. Any other value matches no case, so no hint is shown
			// and the timer keeps running.
			switch (message.OverState)
			{
				case 0:
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest completed");
					MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
					break;
				case 1:
					UGUIComponent.Instance.VisibleUI("HintCanvas", " All teammates eliminated, quest failed");
					MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
					break;
				case 2:
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest timed out, quest failed");
					MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
					break;
				case 3:
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest abandoned");
					MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
					break;
			}
		}
	}
}
