/*
 * On receiving a friend chat message, only its text is written to the error log; nothing in the UI
 * changes.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Receive_A_Friend_Chat_Message_30051Handler : AMHandler<Notify_Receive_A_Friend_Chat_Message_30051>
    {
        protected override void Run(ETModel.Session session, Notify_Receive_A_Friend_Chat_Message_30051 message)
        {
            Log.Error("Received a friend message：" + message.ChatMessage);
        }
    }
}
