/*
 * Passes the move-to-area response to RpcMessageComponent.Instance.Invoke, keyed by its RpcId. The
 * handler does nothing else with it.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_MovePlayerToTargetAreaResponseHandler : AMHandler<G2C_MovePlayerToTargetAreaResponse>
    {
        protected override void Run(ETModel.Session session, G2C_MovePlayerToTargetAreaResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }
}
