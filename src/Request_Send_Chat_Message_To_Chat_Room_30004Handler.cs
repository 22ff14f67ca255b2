/*
 * On a send-chat-message message, only its chat text is written to the error log; no chat UI is
 * updated.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Request_Send_Chat_Message_To_Chat_Room_30004Handler : AMHandler<Request_Send_Chat_Message_To_Chat_Room_30004>
    {
        protected override void Run(ETModel.Session session, Request_Send_Chat_Message_To_Chat_Room_30004 message)
        {
            Log.Error("Send chat message to chat room：" + message.ChatMessage);
        }
    }
}
