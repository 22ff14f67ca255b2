/*
 * Hands the application-list reply to RpcMessageComponent under its RpcId, so the receiver
 * registered for that id processes it.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_GetJoinWarAllianceApplicationInfoHandler: AMHandler<G2C_GetJoinWarAllianceApplicationInfo>
	{
		protected override void Run(ETModel.Session session, G2C_GetJoinWarAllianceApplicationInfo message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
