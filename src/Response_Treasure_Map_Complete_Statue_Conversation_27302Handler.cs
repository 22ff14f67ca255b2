/*
 * Hides DialogueCanvas when the server accepts the statue conversation. A nonzero error leaves the
 * dialogue open and shows nothing.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[MessageHandlerAttribute]
	public class Response_Treasure_Map_Complete_Statue_Conversation_27302Handler : AMHandler<Response_Treasure_Map_Complete_Statue_Conversation_27302>
	{

		protected override void Run(ETModel.Session session, Response_Treasure_Map_Complete_Statue_Conversation_27302 message)
		{
			if (message.Error==0)
			{
				UGUIComponent.Instance.InVisibilityUI("DialogueCanvas");
            }
		}
	}
}
