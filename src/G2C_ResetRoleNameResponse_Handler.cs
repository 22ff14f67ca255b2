using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_ResetRoleNameResponse_Handler : AMHandler<ETModel.G2C_ResetRoleNameResponse>
    {
        
        protected override void Run(ETModel.Session session, ETModel.G2C_ResetRoleNameResponse resp)
        {
            RpcMessageComponent.Instance.Invoke(resp.RpcId, resp);
           
        }
    }
}
