/*
 * Forwards the notice-reset reply to RpcMessageComponent under its RpcId, changing no alliance
 * info directly.
 */
using ETModel;

namespace ETHotfix
{
	using ETHotfix.WarAllianceMsg;

	[MessageHandlerAttribute]
	public class G2C_ResetWarAllianceNoticeHandler: AMHandler<G2C_ResetWarAllianceNotice>
	{
		protected override void Run(ETModel.Session session, G2C_ResetWarAllianceNotice message)
		{
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
	}
}
