/*
 * Routes the alliance-info reply to RpcMessageComponent keyed by RpcId, with no other effect.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_GetWarAllianceInfoHandler: AMHandler<G2C_GetWarAllianceInfo>
	{
		protected override void Run(ETModel.Session session, G2C_GetWarAllianceInfo message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
