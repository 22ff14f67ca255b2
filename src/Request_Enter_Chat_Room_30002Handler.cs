/*
 * On an enter-chat-room message, only the room ID it names is written to the error log.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Request_Enter_Chat_Room_30002Handler : AMHandler<Request_Enter_Chat_Room_30002>
    {
        protected override void Run(ETModel.Session session, Request_Enter_Chat_Room_30002 message)
        {
            Log.Error(" Enter Room ID：" + message.EnterRoomID.ToString());
        }
    }
}
