/*
 * Stores the chat-ban type sent by the server in GlobalDataManager.bantype, replacing any earlier
 * value.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Ban_Chat_30053Handler : AMHandler<Notify_Ban_Chat_30053>
    {
        protected override void Run(ETModel.Session session, Notify_Ban_Chat_30053 message)
        {
            GlobalDataManager.bantype = message.BanType;
        }
    }
}
