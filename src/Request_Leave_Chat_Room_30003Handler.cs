/*
 * On a leave-chat-room message, only the room ID it names is written to the error log, with no
 * other effect.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Request_Leave_Chat_Room_30003Handler : AMHandler<Request_Leave_Chat_Room_30003>
    {
        protected override void Run(ETModel.Session session, Request_Leave_Chat_Room_30003 message)
        {
            Log.Error("Request to leave room：" + message.LeavedRoomID.ToString());
        }
    }
}
