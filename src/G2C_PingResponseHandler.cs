/*
 * Forwards the ping response to RpcMessageComponent.Instance.Invoke using its RpcId, with no other
 * handling.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_PingResponseHandler : AMHandler<G2C_PingResponse>
    {
        protected override void Run(ETModel.Session session, G2C_PingResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }
}
