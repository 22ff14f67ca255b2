/*
 * Forwards the kick-player reply to RpcMessageComponent under its RpcId. The kicked role's state
 * is not changed by this handler.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
    public class G2C_KickThePlayerOutOfTheWarAllianceHandler : AMHandler<G2C_KickThePlayerOutOfTheWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_KickThePlayerOutOfTheWarAlliance message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
