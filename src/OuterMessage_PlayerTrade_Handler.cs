/*
 * Drives the client side of player-to-player trading from server messages. Responses to the local
 * player's own requests mostly show the server's message in the hint canvas on error.
 * Notifications apply the partner's actions to ExchangeCanvasComponent: items added to or removed
 * from the OtherExchang grid, gold changes, and confirm state through Game.EventManager events. A
 * start notification opens the knapsack and exchange canvases, and an end notification clears both
 * trade grids and closes them. Handlers that touch ExchangeCanvas call GetUI on it directly, so
 * they need that canvas to be loaded while a trade runs.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    //response
    [MessageHandler]
    public class Response_To_Trade_With_Player_24201Handler : AMHandler<Response_To_Trade_With_Player_24201>
    {
        /// <summary>
        /// Errors show the server text, with null turned into an empty string, and stop here.
        /// Otherwise Reply 1 means declined and 0 accepted; the hint names the partner only if
        /// UnitEntityComponent resolves the UUID to a RoleEntity, and other Reply values show
        /// nothing.
        /// </summary>
        protected override void Run(ETModel.Session session, Response_To_Trade_With_Player_24201 message)
        {
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message == null ? "" : message.Message);
                return;
            }

            if (message.Reply == 1)
            {
                RoleEntity role = UnitEntityComponent.Instance.Get(message.PlayerUuid) as RoleEntity; 
                if (role != null)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, role.RoleName + " Declined to trade with you");
                }
            }
            else if (message.Reply == 0)
            {
                RoleEntity role = UnitEntityComponent.Instance.Get(message.PlayerUuid) as RoleEntity;
                if (role != null)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, role.RoleName + " Accepted to trade with you");
                }
            }
        }
    }

    [MessageHandler]
    public class Response_Reply_To_Trade_Request_24204Handler : AMHandler<Response_Reply_To_Trade_Request_24204>
    {
        protected override void Run(ETModel.Session session, Response_Reply_To_Trade_Request_24204 message)
        {
            // Only failures are reported; success shows nothing here.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
            }
        }
    }

    [MessageHandler]
    public class Response_Trade_Reset_Gold_Coin_24206Handler : AMHandler<Response_Trade_Reset_Gold_Coin_24206>
    {
        protected override void Run(ETModel.Session session, Response_Trade_Reset_Gold_Coin_24206 message)
        {
            // Gold reset is the one trade response that also confirms success with its own hint.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Price change successful!");
            }
        }
    }

    [MessageHandler]
    public class Response_Add_Trade_Item_24209Handler : AMHandler<Response_Add_Trade_Item_24209>
    {
        protected override void Run(ETModel.Session session, Response_Add_Trade_Item_24209 message)
        {
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
            }
        }
    }

    [MessageHandler]
    public class Response_Remove_Trade_Item_24211Handler : AMHandler<Response_Remove_Trade_Item_24211>
    {
        protected override void Run(ETModel.Session session, Response_Remove_Trade_Item_24211 message)
        {
            
            // On success the removed item is dropped from the local MyExchange grid by its UUID.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
                return;
            }
            else
            {
                UGUIComponent.Instance.GetUI(UIType.ExchangeCanvas).GetComponent<ExchangeCanvasComponent>().RemoveItemByUID(message.RemovedItemUuid, GridType.MyExchange);
            }
        }
    }

    [MessageHandler]
    public class Response_Confirm_Trade_24215Handler : AMHandler<Response_Confirm_Trade_24215>
    {
        protected override void Run(ETModel.Session session, Response_Confirm_Trade_24215 message)
        {
            
            // On failure the error text is shown and RestChange is called on the exchange canvas;
            // success changes nothing here.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
                UGUIComponent.Instance.GetUI(UIType.ExchangeCanvas).GetComponent<ExchangeCanvasComponent>().RestChange();
            }
            
        }
    }

    [MessageHandler]
    public class Response_Cancel_Trade_Confirm_24217Handler : AMHandler<Response_Cancel_Trade_Confirm_24217>
    {
        protected override void Run(ETModel.Session session, Response_Cancel_Trade_Confirm_24217 message)
        {
        }
    }

    [MessageHandler]
    public class Response_Close_Trade_24219Handler : AMHandler<Response_Close_Trade_24219>
    {
        protected override void Run(ETModel.Session session, Response_Close_Trade_24219 message)
        {
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
            }
        }
    }

    //notify

    [MessageHandler]
    public class Notify_Player_Request_A_Trade_24202Handler : AMHandler<Notify_Player_Request_A_Trade_24202>
    {
        protected override void Run(ETModel.Session session, Notify_Player_Request_A_Trade_24202 message)
        {
            // While the knapsack is in any state other than Closed, the request is refused
            // automatically with Reply 1, the value the requester's 24201 handler reads as
            // declined, and no prompt appears.
            if (GlobalDataManager.knapsackState != KnapsackState.Closed)
            {
                var op = new Request_Reply_To_Trade_Request_24203();
                op.Reply = 1;
                SessionComponent.Instance.SendMessage(op);         
                return;     
            }

            // Otherwise TipChangeCanvas opens with the requester's name and UUID.
            UGUIComponent.Instance.VisibleUI(UIType.TipChangeCanvas, message.PlayerName, message.PlayerUuid);
        }
    }

    [MessageHandler]
    public class Notify_Cancel_Trade_Confirm_24223Handler : AMHandler<Notify_Cancel_Trade_Confirm_24223>
    {
        protected override void Run(ETModel.Session session, Notify_Cancel_Trade_Confirm_24223 message)
        {
            // Confirm state reaches the exchange view through the ConfirmExchange event: false
            // here for a cancelled confirmation, true in the 24222 handler.
            Game.EventManager.BroadCastEvent("ConfirmExchange", false);
        }
    }

    [MessageHandler]
    public class Notify_Confirm_Trade_24222Handler : AMHandler<Notify_Confirm_Trade_24222>
    {
        protected override void Run(ETModel.Session session, Notify_Confirm_Trade_24222 message)
        {
            Game.EventManager.BroadCastEvent("ConfirmExchange", true);
        }
    }

    [MessageHandler]
    public class Notify_End_Trade_24221Handler : AMHandler<Notify_End_Trade_24221>
    {
        protected override void Run(ETModel.Session session, Notify_End_Trade_24221 message)
        {
            ExchangeCanvasComponent exchangeCanvasComponent = UGUIComponent.Instance.GetUI(UIType.ExchangeCanvas).GetComponent<ExchangeCanvasComponent>();
            // Reasons 0 and 1 run the same cleanup and differ only in the hint; any other reason
            // leaves the canvases as they are. Both grids are cleared before the exchange and
            // knapsack canvases are hidden.
            if (message.Reason == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Trade completed");
                exchangeCanvasComponent.ClearItem(GridType.OtherExchang);
                exchangeCanvasComponent.ClearItem(GridType.MyExchange);
                UGUIComponent.Instance.InVisibilityUI(UIType.ExchangeCanvas);
                UGUIComponent.Instance.InVisibilityUI(UIType.KnapsackCanvas);
            }
            else if(message.Reason == 1)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Trade ended");
                exchangeCanvasComponent.ClearItem(GridType.OtherExchang);
                exchangeCanvasComponent.ClearItem(GridType.MyExchange);
                UGUIComponent.Instance.InVisibilityUI(UIType.ExchangeCanvas);
                UGUIComponent.Instance.InVisibilityUI(UIType.KnapsackCanvas);
            }
        }
    }


    
    [MessageHandler]
    public class Notify_Other_Player_Add_Trade_Item_24212Handler : AMHandler<Notify_Other_Player_Add_Trade_Item_24212>
    {
        protected override void Run(ETModel.Session session, Notify_Other_Player_Add_Trade_Item_24212 message)
        {
            Struct_ItemInBackpack_Status addItem = message.AddedItem;

            var exchangeCanvasComponent = UGUIComponent.Instance.GetUI(UIType.ExchangeCanvas).GetComponent<ExchangeCanvasComponent>();
            var configEquipment = ConfigComponent.Instance.GetItem<Config_Equipment>(addItem.Index);
            // Only items with a Config_Equipment entry for their Index are shown; others are
            // dropped without notice.
            if (!object.Equals(configEquipment, null))
            {
                // The item data is created with the item's UID as its id, and its backpack
                // position is zeroed while GridX and GridY keep its size in cells.
                var itemData = ObjectFactory.CreateWithId<KnapsackDataItem>(addItem.ItemUID);
                itemData.UUID = addItem.ItemUID; 
                itemData.ConfigId = addItem.Index;
                itemData.PosInBackpackX = 0;
                itemData.PosInBackpackY = 0;
                itemData.ITEM_VALUE_X = addItem.GridX;
                itemData.ITEM_VALUE_Y = addItem.GridY;
                itemData.ITEM_VALUE_QUANTITY = addItem.Quantity;
                itemData.ITEM_VALUE_LEVEL = addItem.ItemLevel;
                GameObject go = ResComponentHelper.LoadMyEquipObject(configEquipment, itemData.ITEM_VALUE_LEVEL);
                UnityEngineExtend.SubUI(go);
                KnapsackGridData knapsackGridData = KnapsackTools.CreateGridData(0, 0, (addItem.GridX - 1), (addItem.GridY - 1));
                knapsackGridData.UID = itemData.UUID;
                // Slot is narrowed through byte before the cast to EquipmentPart.
                knapsackGridData.EquipmentPart = (EquipmentPart)((byte)configEquipment.Slot);
                knapsackGridData.itemData = itemData;
                // Point1 and Point2 are inclusive corners from the item's backpack position and
                // size: position (3,2) with size 2 by 3 gives (3,2) and (4,4).
                knapsackGridData.Point1 = new Vector2Int(addItem.PosInBackpackX, addItem.PosInBackpackY);
                knapsackGridData.Point2 = new Vector2Int(addItem.PosInBackpackX + addItem.GridX - 1, addItem.PosInBackpackY + addItem.GridY - 1);
                // The built grid data and loaded object go into the partner's OtherExchang grid.
                exchangeCanvasComponent.AddKnapsackItem(knapsackGridData, go, GridType.OtherExchang);
            }
        }
    }

    [MessageHandler]
    public class Notify_Other_Player_Remove_Trade_Item_24213Hander : AMHandler<Notify_Other_Player_Remove_Trade_Item_24213>
    {
        protected override void Run(ETModel.Session session, Notify_Other_Player_Remove_Trade_Item_24213 message)
        {
            ExchangeCanvasComponent exchangeCanvasComponent = UGUIComponent.Instance.GetUI(UIType.ExchangeCanvas).GetComponent<ExchangeCanvasComponent>();
            // Mirrors the 24211 success path, applied to the partner's grid.
            exchangeCanvasComponent.RemoveItemByUID(message.RemovedItemUuid, GridType.OtherExchang);
        }
    }

    [MessageHandler]
    public class Notify_Other_Player_Reset_Gold_Coin_24207Handler : AMHandler<Notify_Other_Player_Reset_Gold_Coin_24207>
    {
        protected override void Run(ETModel.Session session, Notify_Other_Player_Reset_Gold_Coin_24207 message)
        {
            // The gold is cast to long before broadcasting, so ChangeGold listeners receive a long
            // value.
            Game.EventManager.BroadCastEvent("ChangeGold", (long)message.Gold);
        }
    }

    [MessageHandler]
    public class Notify_Start_Trade_24220Handler : AMHandler<Notify_Start_Trade_24220>
    {
        protected override void Run(ETModel.Session session, Notify_Start_Trade_24220 message)
        {
            // The knapsack canvas is opened before the exchange canvas, which receives the
            // partner's UUID and name.
            UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.ExchangeCanvas, message.PlayerUuid, message.PlayerName);
        }
    }
}
