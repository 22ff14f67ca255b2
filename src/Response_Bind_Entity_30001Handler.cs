/*
 * This handler receives the bind-entity response and does nothing with the message.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Response_Bind_Entity_30001Handler : AMHandler<Response_Bind_Entity_30001>
    {
        protected override void Run(ETModel.Session session, Response_Bind_Entity_30001 message)
        {
        }
    }
}
