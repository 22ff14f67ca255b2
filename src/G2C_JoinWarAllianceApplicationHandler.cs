/*
 * Receives G2C_JoinWarAllianceApplication messages and takes no action, not even forwarding them
 * to RpcMessageComponent.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_JoinWarAllianceApplicationHandler: AMHandler<G2C_JoinWarAllianceApplication>
	{
		protected override void Run(ETModel.Session session, G2C_JoinWarAllianceApplication message)
		{
		
		}
	}
}
