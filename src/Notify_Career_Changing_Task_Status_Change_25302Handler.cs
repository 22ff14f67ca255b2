/*
 * Stores the changed class-change task, then shows a hint that lists kill progress for each
 * monster, with each target read from the task config's Monster JSON.
 */
using ETModel;
using System.Linq;

namespace ETHotfix
{
	//任务状态发生改变
	[MessageHandler]
	public class Notify_Career_Changing_Task_Status_Change_25302Handler : AMHandler<Notify_Career_Changing_Task_Status_Change_25302>
	{
		protected override void Run(ETModel.Session session, Notify_Career_Changing_Task_Status_Change_25302 message)
		{
			GlobalDataManager.currCareerTask = message.ChangedTask;
			// Monster is parsed as pairs of [monsterIndex, requiredCount]; for example,
			// [[1001,10]] gives monster 1001 a target of 10.
			int[][] array = JsonHelper.ToObject<int[][]>(ConfigComponent.Instance.GetItem<Config_CareerChangingTask>(message.ChangedTask.Index).Monster);
			string text = "";
			foreach (Struct_Kill_Monster_Statistics allKillMonsterStatistic in message.ChangedTask.AllKillMonsterStatistics)
			{
				// Statistics with a MonsterIndex of zero or below are skipped and add no line.
				if (allKillMonsterStatistic.MonsterIndex <= 0)
				{
					continue;
				}
				Config_Monster item = ConfigComponent.Instance.GetItem<Config_Monster>(allKillMonsterStatistic.MonsterIndex);
				int num = 0;
				// A monster missing from the config pairs shows a target of 0, and if a monster
				// appears twice, the last pair's count is used.
				for (int i = 0; i < array.Count(); i++)
				{
					if (array[i][0] == allKillMonsterStatistic.MonsterIndex)
					{
						num = array[i][1];
					}
				}
				text += $"Kill {item.Name} <color=green>{allKillMonsterStatistic.KillCount}</color>/{num} monsters\n";
			}
			// When no statistic is counted, the hint text is empty.
			UGUIComponent.Instance.VisibleUI("HintCanvas", text);
		}
	}
}
