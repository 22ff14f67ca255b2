/*
 * Routes the member-list reply to RpcMessageComponent keyed by RpcId, with no other effect here.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_GetWarAllianceMemberHandler: AMHandler<G2C_GetWarAllianceMember>
	{
		protected override void Run(ETModel.Session session, G2C_GetWarAllianceMember message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
