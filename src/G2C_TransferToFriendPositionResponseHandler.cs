/*
 * Hands the transfer-to-friend response to RpcMessageComponent, keyed by its RpcId, so it reaches
 * the pending request with that ID.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_TransferToFriendPositionResponseHandler : AMHandler<G2C_TransferToFriendPositionResponse>
    {
        protected override void Run(ETModel.Session session, G2C_TransferToFriendPositionResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }
}
