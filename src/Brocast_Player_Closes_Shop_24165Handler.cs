/*
 * Handles a player closing their stall. For the local player it clears IsLocalRoleStallUp and
 * hides the stall canvas; for any role entity loaded on this client it restores the plain name
 * above the head, hides the stall name, and reloads the war alliance display when the role has a
 * nonzero alliance id.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Player_Closes_Shop_24165Handler : AMHandler<Brocast_Player_Closes_Shop_24165>
    {
        protected override void Run(ETModel.Session session, Brocast_Player_Closes_Shop_24165 message)
        {
            GlobalDataManager.StallKnapsackItems.TryGetValue(message.EntityUUID, out List<KnapsackDataItem> Items);
            if (message.EntityUUID == GlobalDataManager.LocalRoleUID)
            {
                GlobalDataManager.IsLocalRoleStallUp = false;
                //关闭摆摊栏
                UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
            }
            //将NPC人物前方加上人名
            RoleEntity mRoleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(message.EntityUUID);
            // Roles not loaded on this client are skipped, as there is no head display to restore.
            if (mRoleEntity != null)
            {
                mRoleEntity.GetComponent<UnitEnityTopCanvasComponent>().SetText(mRoleEntity.RoleName);
                mRoleEntity.GetComponent<UnitEntityTopStallUpComponent>().ShowStallUpName(false, null);

                RoleWarAllianceComponent.WarAllianceInfo mWarAllianceInfo = mRoleEntity.GetComponent<RoleWarAllianceComponent>().Info;

                // The alliance display is reloaded only for a nonzero AllianceId.
                if (mWarAllianceInfo.AllianceId != 0)
                {
                    mRoleEntity.GetComponent<RoleWarAllianceComponent>().LoadAndShowWarAllianceInfo(mWarAllianceInfo.AllianceId);
                }
            }

        }
    }
}
