/*
 * Shows the waiting countdown before a treasure-map spawn task starts, reusing the task timer with
 * the label Preparation time.
 */
using ETModel;
using System;

namespace ETHotfix
{
	//-----------------------------------------------------------------------------------
	//开始任务等待倒计时广播
	[MessageHandler]
	public class G2C_TMSpawnTaskStartTimeNoticeHandler : AMHandler<G2C_TMSpawnTaskStartTimeNotice>
	{
		protected override void Run(ETModel.Session session, G2C_TMSpawnTaskStartTimeNotice message)
		{
			// The five-argument TimeSpan constructor reads StartTime as milliseconds, so 30000
			// yields 30 seconds.
			TimeSpan leftTime = new TimeSpan(0, 0, 0, 0, message.StartTime);
			MainCanvasCenterDownPartComponent.instance.SartTreasure_MapTimer(leftTime, "Preparation time");
		}
	}
}
