/*
 * Forwards the apply-to-join reply to RpcMessageComponent keyed by its RpcId. No state or UI
 * changes happen here.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_ApplyToJoinWarAllianceHandler: AMHandler<G2C_ApplyToJoinWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_ApplyToJoinWarAlliance message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
