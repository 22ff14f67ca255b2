/*
 * Forwards the quit reply to RpcMessageComponent by RpcId. Local alliance cleanup is not done
 * here.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_QuitWarAllianceHandler: AMHandler<G2C_QuitWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_QuitWarAlliance message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
