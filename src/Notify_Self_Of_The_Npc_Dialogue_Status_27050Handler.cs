/*
 * Copies the server's IsCompleteNormalTaskDialogue flag into GlobalDataManager, overwriting any
 * earlier value; nothing else is notified.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Self_Of_The_Npc_Dialogue_Status_27050Handler : AMHandler<Notify_Self_Of_The_Npc_Dialogue_Status_27050>
	{
		protected override void Run(ETModel.Session session, Notify_Self_Of_The_Npc_Dialogue_Status_27050 message)
		{
			GlobalDataManager.IsCompleteNormalTaskDialogue = message.IsCompleteNormalTaskDialogue;
		}
	}
}
