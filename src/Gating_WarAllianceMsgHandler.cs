/*
 * Forwards the siege city throne responses, for sitting and for leaving, to RpcMessageComponent
 * keyed by RpcId, so the caller that issued the matching request receives the reply.
 */
using ETHotfix.WarAllianceMsg;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_BFGSiegeCitySitThroneResponseHandler : AMHandler<G2C_BFGSiegeCitySitThroneResponse>
    {
        protected override void Run(ETModel.Session session, G2C_BFGSiegeCitySitThroneResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }

    [MessageHandler]
    public class G2C_BFGSiegeCityLeaveThroneResponseHandler : AMHandler<G2C_BFGSiegeCityLeaveThroneResponse>
    {
        protected override void Run(ETModel.Session session, G2C_BFGSiegeCityLeaveThroneResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }
}
