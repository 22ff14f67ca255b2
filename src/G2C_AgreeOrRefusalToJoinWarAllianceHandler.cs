/*
 * Forwards the agree-or-refuse reply to RpcMessageComponent under its RpcId, so whatever is
 * registered for that id receives it.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_AgreeOrRefusalToJoinWarAllianceHandler: AMHandler<G2C_AgreeOrRefusalToJoinWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_AgreeOrRefusalToJoinWarAlliance message)
		{
			RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
