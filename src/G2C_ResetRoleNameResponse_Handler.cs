/*
 * Passes each role-rename response, with its RpcId, to RpcMessageComponent.Invoke and does nothing
 * else.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_ResetRoleNameResponse_Handler : AMHandler<G2C_ResetRoleNameResponse>
    {
        
        protected override void Run(ETModel.Session session, G2C_ResetRoleNameResponse resp)
        {
            RpcMessageComponent.Instance.Invoke(resp.RpcId, resp);
           
        }
    }
}
