/*
 * Routes the disband reply to RpcMessageComponent by RpcId. Local alliance state is not cleared
 * here.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
    public class G2C_DisbandWarAllianceHandler : AMHandler<G2C_DisbandWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_DisbandWarAlliance message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
