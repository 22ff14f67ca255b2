/*
 * Routes the appointed-positions reply to RpcMessageComponent by RpcId, leaving all handling to
 * the registered receiver.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
    public class G2C_AppointedPositionsHandler : AMHandler<G2C_AppointedPositions>
	{
		protected override void Run(ETModel.Session session, G2C_AppointedPositions message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
