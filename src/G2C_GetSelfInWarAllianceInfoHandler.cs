/*
 * Hands the self-in-alliance reply to RpcMessageComponent under its RpcId. This handler changes no
 * state itself.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
    public class G2C_GetSelfInWarAllianceInfoHandler : AMHandler<G2C_GetSelfInWarAllianceInfo>
	{
		protected override void Run(ETModel.Session session, G2C_GetSelfInWarAllianceInfo message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
