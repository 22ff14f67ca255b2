/*
 * Forwards the search-by-name reply to RpcMessageComponent under its RpcId, so the registered
 * receiver gets the results.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_SearchWarAllianceInfoByNameHandler: AMHandler<G2C_SearchWarAllianceInfoByName>
	{
		protected override void Run(ETModel.Session session, G2C_SearchWarAllianceInfoByName message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
