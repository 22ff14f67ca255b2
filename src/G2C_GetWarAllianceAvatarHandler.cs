/*
 * Routes the alliance-avatar reply to RpcMessageComponent by its RpcId. The handler does nothing
 * else with it.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_GetWarAllianceAvatarHandler: AMHandler<G2C_GetWarAllianceAvatar>
	{
		protected override void Run(ETModel.Session session, G2C_GetWarAllianceAvatar message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
