/*
 * Handles a stall-status broadcast that may list several players. For an entry naming the local
 * player it sets IsLocalRoleStallUp and hides the backpack and stall canvases. For every entry
 * whose role entity is loaded, it shows the shop name above that role.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Player_Opens_Shop_24164Handler : AMHandler<Brocast_Player_Opens_Shop_24164>
    {
        protected override void Run(ETModel.Session session, Brocast_Player_Opens_Shop_24164 message)
        {
            foreach (var shop in message.AllPlayerShopStatus)
            {
                GlobalDataManager.StallKnapsackItems.TryGetValue(shop.EntityUUID, out List<KnapsackDataItem> Items);
                if (shop.EntityUUID == GlobalDataManager.LocalRoleUID)
                {
                    GlobalDataManager.IsLocalRoleStallUp = true;
                    UGUIComponent.Instance.InVisibilityUI("KnapsackCanvas");
                    UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
                }
                // The null-conditional calls skip roles not loaded here and roles lacking the
                // stall-name component.
                UnitEntityComponent.Instance.Get<RoleEntity>(shop.EntityUUID)?.GetComponent<UnitEntityTopStallUpComponent>()?.ShowStallUpName(true, shop.ShopName);
            }
        }
    }
}
