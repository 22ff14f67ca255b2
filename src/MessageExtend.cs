/*
 * Routes the backpack-organize response to its pending RPC call and converts backpack pet status
 * into PetInfo.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_OrganizeBackpackResponse_Handler : AMHandler<G2C_OrganizeBackpackResponse>
    {
        protected override void Run(ETModel.Session session, G2C_OrganizeBackpackResponse message)
        {
            RpcMessageComponent.Instance.Invoke(message.RpcId, message);
        }
    }




    public static class MessageExtend
    {
        /// <summary>
        /// Copies field by field under different names: EntityUUID to UUID, Index to ConfigIndex,
        /// InBattle to IsBattle, ItemUUID to PetEagUUID.
        /// </summary>
        public static PetInfo ToPetInfo(this Struct_Pet_In_Backpack_Status message)
        {
            return new PetInfo()
            {
                BelongPlayerUUID = message.BelongPlayerUUID,
                UUID = message.EntityUUID,
                ConfigIndex = message.Index,
                IsAlive = message.IsAlive,
                IsBattle = message.InBattle,  
                PetEagUUID=message.ItemUUID
            };
        }
    }
}
