/*
 * Routes the create-alliance reply to RpcMessageComponent by its RpcId, without touching local
 * state.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
    public class G2C_CreateWarAllianceHandler : AMHandler<G2C_CreateWarAlliance>
	{
		protected override void Run(ETModel.Session session, G2C_CreateWarAlliance message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
