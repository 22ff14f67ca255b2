/*
 * Registers message classes against numeric opcode keys on the shared OpcodeTypeComponent
 * instance, in two static entry points. BindingMessageRquest passes the classes it lists to
 * BindMessageRequest. BindingMessageResponse passes replies and server-pushed Notify, Brocast and
 * G2C classes to BindMessageResponse. Each call names a class as the generic argument and the
 * Opcode member of the same name, cast to uint, as its key. Neither method keeps state of its own,
 * and the two do not call each other. Both read OpcodeTypeComponent.Instance into a local and send
 * every binding through it, so they can only run once that instance exists.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 消息绑定管理
    /// </summary>
    public static class MessageBindingManager
    {
        /// <summary>
        /// 绑定消息请求
        /// </summary>
        public static void BindingMessageRquest()
        {
                // All bindings below go into the component this property returns at this moment,
                // so this method has to run after that component has been created and assigned to
                // Instance. Holding it in a local keeps every call in this method on that one
                // object.
                var bindMsg = OpcodeTypeComponent.Instance;
                // The type argument names the message class and the argument is its key, cast to
                // uint because the bind call takes a numeric key. For example,
                // Login_AccountLogin_Request_20020 is keyed by
                // Opcode.Login_AccountLogin_Request_20020. Its reply class,
                // Login_AccountLogin_Response_20021, is keyed in BindingMessageResponse, so the
                // request and reply carry name suffixes one apart.
                bindMsg.BindMessageRequest<Login_AccountLogin_Request_20020>((uint)Opcode.Login_AccountLogin_Request_20020);
                
                // Follows the same pairing as account login. This request class ends in 20022, and
                // Login_WechatLogin_Response_20023 is bound on the response side.
                bindMsg.BindMessageRequest<Login_WechatLogin_Request_20022>((uint)Opcode.Login_WechatLogin_Request_20022);
                
                // The key is the value of the Opcode member, not the digits in the class name, so
                // this entry ending in 30 gets whatever value Opcode.Login_HeartBeat_Request_30
                // holds. Both names are written out in this call, so renaming either the class or
                // the Opcode member means editing this call too.
                bindMsg.BindMessageRequest<Login_HeartBeat_Request_30>((uint)Opcode.Login_HeartBeat_Request_30);
                
                // Email registration request. Its reply, Login_RegisterEmail_Response_20011, is
                // bound in BindingMessageResponse, again one above the request suffix.
                bindMsg.BindMessageRequest<Login_RegisterEmail_Request_20010>((uint)Opcode.Login_RegisterEmail_Request_20010);

                // C# names are case-sensitive, so the lowercase k must match both the class and
                // the Opcode member exactly. The matching reply class ends in 20025.
                bindMsg.BindMessageRequest<Login_keyLogin_Request_20024>((uint) Opcode.Login_keyLogin_Request_20024);
                // Archive listing (20110) and creation (20100) are bound here, while deletion
                // (20104) is bound further down after the quest requests. Their reply classes end
                // in 20111, 20101 and 20105.
                bindMsg.BindMessageRequest<Archive_GetAllArchiveInfo_Request_20110>((uint)Opcode.Archive_GetAllArchiveInfo_Request_20110);

                bindMsg.BindMessageRequest<Archive_CreateArchive_Request_20100>((uint)Opcode.Archive_CreateArchive_Request_20100);

                // Scene entry request 22000 pairs with Scene_EnterEnroll_Response_22001 in the
                // response method.
                bindMsg.BindMessageRequest<Scene_EnterEnroll_Request_22000>((uint)Opcode.Scene_EnterEnroll_Request_22000);

                // Re-entry has its own class and key (22050), separate from first entry, with
                // Scene_ReEnterEnroll_Response_22051 as its reply type.
                bindMsg.BindMessageRequest<Scene_ReEnterEnroll_Request_22050>((uint)Opcode.Scene_ReEnterEnroll_Request_22050);

                // Movement requests end in 22002. The response side binds both the direct reply
                // Scene_Player_Movement_Response_22003 and the broadcast
                // Scene_Brocast_player_Movement_22011, each under its own key.
                bindMsg.BindMessageRequest<Scene_Player_Movement_Request_22002>((uint)Opcode.Scene_Player_Movement_Request_22002);

                bindMsg.BindMessageRequest<Player_Hit_Entity_Request_22008>((uint)Opcode.Player_Hit_Entity_Request_22008);

                // Skills are bound as three separate request classes by target: on an entity
                // (22017), on a position (22020) and undirected (22015). The response method binds
                // the matching broadcast classes ending in 22019, 22022 and 22016.
                bindMsg.BindMessageRequest<Scene_Use_Skill_On_Entity_Request_22017>((uint)Opcode.Scene_Use_Skill_On_Entity_Request_22017);

                // The space before the closing angle bracket is only whitespace and does not
                // change the type argument.
                bindMsg.BindMessageRequest<Scene_Use_Skill_On_Position_Request_22020 >((uint)Opcode.Scene_Use_Skill_On_Position_Request_22020);
                bindMsg.BindMessageRequest<Scene_Use_Skill_Undirected_Request_22015>((uint)Opcode.Scene_Use_Skill_Undirected_Request_22015);
                // The repair requests for all slotted items (23107) and for one item (23109) are
                // split over two lines only for length. The call has the same shape as the
                // single-line ones.
                bindMsg.BindMessageRequest<Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107>(
                    (uint) Opcode.Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107);
                bindMsg.BindMessageRequest<Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109>(
                    (uint) Opcode.Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109);

                // Request_Bind_Entity_30000 sits at the start of the 30000 range that the chat
                // requests below also use. Its reply, Response_Bind_Entity_30001, is on the
                // response side.
                bindMsg.BindMessageRequest<Request_Bind_Entity_30000>((uint) Opcode.Request_Bind_Entity_30000);
                
                // The chat-room requests are listed out of numeric order: send 30004, then enter
                // 30002, then leave 30003. Each call names its own class and key, so the listing
                // order pairs none of them with another.
                bindMsg.BindMessageRequest<Request_Send_Chat_Message_To_Chat_Room_30004>(
                    (uint) Opcode.Request_Send_Chat_Message_To_Chat_Room_30004);
                
                bindMsg.BindMessageRequest<Request_Enter_Chat_Room_30002>((uint) Opcode.Request_Enter_Chat_Room_30002);
                
                bindMsg.BindMessageRequest<Request_Leave_Chat_Room_30003>((uint) Opcode.Request_Leave_Chat_Room_30003);
                
                // Friend and blacklist requests take the even suffixes from 20130 to 20140. Of
                // these, the search has a reply class with the next suffix,
                // Response_Search_Player_20131, bound on the response side.
                bindMsg.BindMessageRequest<Request_Search_Player_20130>((uint) Opcode.Request_Search_Player_20130);
                
                bindMsg.BindMessageRequest<Request_Add_Player_As_Friend_20132>((uint) Opcode.Request_Add_Player_As_Friend_20132);
                
                bindMsg.BindMessageRequest<Request_Delete_Friend_20134>((uint) Opcode.Request_Delete_Friend_20134);
                
                bindMsg.BindMessageRequest<Request_Add_Player_To_Blacklist_20136>((uint) Opcode.Request_Add_Player_To_Blacklist_20136);
                
                bindMsg.BindMessageRequest<Request_Remove_Player_From_Blacklist_20138>((uint) Opcode.Request_Remove_Player_From_Blacklist_20138);
                
                bindMsg.BindMessageRequest<Request_Move_Self_To_Friend_Location_20140>((uint) Opcode.Request_Move_Self_To_Friend_Location_20140);

                // Item handling starts here. Pick-up (24000) has its reply
                // Response_Pick_Up_Items_24001. The backpack move, equip, unequip and discard
                // requests that follow use 24006, 23100, 23102 and 24002.
                bindMsg.BindMessageRequest<Request_Pick_Up_Items_24000>((uint) Opcode.Request_Pick_Up_Items_24000);

                bindMsg.BindMessageRequest<Request_Move_The_Location_Of_Item_In_The_Backpack_24006>(
                    (uint) Opcode.Request_Move_The_Location_Of_Item_In_The_Backpack_24006);

                // Equipping (23100) replies with Response_Entity_Put_On_Items_23101. The response
                // side also binds Brocast_Entity_Put_On_Items_23153 and
                // Brocast_Entity_Take_Off_Items_23154 under their own keys.
                bindMsg.BindMessageRequest<Request_Entity_Put_On_Items_23100>((uint) Opcode.Request_Entity_Put_On_Items_23100);

                bindMsg.BindMessageRequest<Request_Entity_Take_Off_Items_23102>(
                    (uint) Opcode.Request_Entity_Take_Off_Items_23102);

                bindMsg.BindMessageRequest<Request_Discard_Items_24002>((uint) Opcode.Request_Discard_Items_24002);

                // This scene-prefixed class and the later C2G_MovePlayerToTargetAreaRequest are
                // different classes with different Opcode members, and both are bound. Changing
                // one leaves the other's binding in place.
                bindMsg.BindMessageRequest<Scene_Move_Player_To_Target_Area_Request_22029>(
                    (uint) Opcode.Scene_Move_Player_To_Target_Area_Request_22029);
                // Using a backpack item (23105) pairs with
                // Response_Player_Use_Item_In_The_Backpack_23106 on the response side.
                bindMsg.BindMessageRequest<Request_Player_Use_Item_In_The_Backpack_23105>((uint) Opcode.Request_Player_Use_Item_In_The_Backpack_23105);
                // Pet requests use the 26000 range. Release to scene is 26000, take back from
                // scene 26001 and discard 26002; return to backpack 26003 and attribute increase
                // 26004 are bound further down. The response side binds the pet notices 26100 to
                // 26102.
                bindMsg.BindMessageRequest<Request_Release_Pet_To_The_Scene_26000>(
                    (uint) Opcode.Request_Release_Pet_To_The_Scene_26000);
                bindMsg.BindMessageRequest<Request_Take_Back_Pet_From_The_Scene_26001>(
                    (uint) Opcode.Request_Take_Back_Pet_From_The_Scene_26001);
                bindMsg.BindMessageRequest<Request_Discard_Pets_In_Backpack_26002>((uint) Opcode.Request_Discard_Pets_In_Backpack_26002);
                
                // NPC shop buy (24010) and sell (24014) requests. Their multi-line layout is
                // formatting only.
                bindMsg.BindMessageRequest<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010>(
                    (uint) Opcode.Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010);

                bindMsg.BindMessageRequest<Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014>(
                    (uint) Opcode.Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014);

                // Merging single items (24004) pairs with
                // Response_Merge_Single_Items_In_Entity_Backpack_24005. The closing parenthesis on
                // its own line does not change the call.
                bindMsg.BindMessageRequest<Request_Merge_Single_Items_In_Entity_Backpack_24004>(
                    (uint) Opcode.Request_Merge_Single_Items_In_Entity_Backpack_24004
                );
                // Attribute increase for the entity uses 23004. The pet version,
                // Request_Pet_Increase_Attribute_26004, is a separate class bound later.
                bindMsg.BindMessageRequest<Request_Entity_Increase_Attribute_23004>(
                    (uint)Opcode.Request_Entity_Increase_Attribute_23004);
                //宠物 回背包
                bindMsg.BindMessageRequest<Request_Take_Back_Pet_To_Backpack_26003>(
                    (uint)Opcode.Request_Take_Back_Pet_To_Backpack_26003);
                
                //金库
                bindMsg.BindMessageRequest<Request_Put_Gold_In_The_Player_Warehouse_24020>(
                    (uint) Opcode.Request_Put_Gold_In_The_Player_Warehouse_24020);
                // Warehouse gold and item moves use suffixes 24015 to 24021 and are listed out of
                // numeric order. The response side binds the warehouse notices 24157 to 24160 and
                // 24170.
                bindMsg.BindMessageRequest<Request_Take_Out_Gold_From_The_Player_Warehouse_24019>(
                    (uint) Opcode.Request_Take_Out_Gold_From_The_Player_Warehouse_24019);
                bindMsg.BindMessageRequest<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017>(
                    (uint) Opcode.Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017);
                bindMsg.BindMessageRequest<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015>(
                    (uint) Opcode.Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015);
                bindMsg.BindMessageRequest<Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021>(
                    (uint) Opcode.Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021);
                
                //宝石合成
                bindMsg.BindMessageRequest<Request_Gems_Synthesis_27000>((uint)Opcode.Request_Gems_Synthesis_27000);
 
                // Nearby chat (30006) is a separate class from chat-room sending (30004). Incoming
                // nearby messages are bound on the response side as
                // Brocast_Chat_Message_From_Nearby_30052.
                bindMsg.BindMessageRequest<Request_Send_Chat_Message_To_Nearby_30006>(
                    (uint)Opcode.Request_Send_Chat_Message_To_Nearby_30006);

                
                // Quest execute, give-up and reward requests use 25000 to 25002. The quest notices
                // on the response side use 25100 to 25103.
                bindMsg.BindMessageRequest<Request_Execution_Quest_25000>((uint) Opcode.Request_Execution_Quest_25000);

                bindMsg.BindMessageRequest<Request_Qive_Up_Quest_25001>((uint) Opcode.Request_Qive_Up_Quest_25001);
                
                bindMsg.BindMessageRequest<Request_Receive_Quest_Rewards_25002>((uint) Opcode.Request_Receive_Quest_Rewards_25002);

                // Archive deletion is bound here, apart from the other archive requests. Its reply
                // class ends in 20105.
                bindMsg.BindMessageRequest<Archive_DeleteArchive_Request_20104>((uint) Opcode.Archive_DeleteArchive_Request_20104);
                
                // Battle mode switching (23120) replies with Response_Switch_Battle_Mode_23121.
                bindMsg.BindMessageRequest<Request_Switch_Battle_Mode_23120>((uint) Opcode.Request_Switch_Battle_Mode_23120);
                
                // NPC gem merge (27016) and split (27018) each pair with a response one higher,
                // 27017 and 27019.
                bindMsg.BindMessageRequest<Request_Npc_Merge_Gems_27016>((uint) Opcode.Request_Npc_Merge_Gems_27016);

                bindMsg.BindMessageRequest<Request_Npc_Split_Gems_27018>((uint) Opcode.Request_Npc_Split_Gems_27018);

                // Team requests span 32000 to 32014, all even: invite 32000, agree to an
                // invitation 32002, decline 32004, kick 32006, apply 32008, leave 32010, agree to
                // an application 32012 and reject 32014. The response side binds replies 32001 and
                // 32009 and team notices from 32100 up.
                bindMsg.BindMessageRequest<Request_Invite_Other_Player_Enter_Team_32000>((uint) Opcode.Request_Invite_Other_Player_Enter_Team_32000);

                bindMsg.BindMessageRequest<Request_Decline_Player_Invitation_32004>((uint) Opcode.Request_Decline_Player_Invitation_32004);

                bindMsg.BindMessageRequest<Request_Agree_With_Player_Invitation_32002>((uint) Opcode.Request_Agree_With_Player_Invitation_32002);

                bindMsg.BindMessageRequest<Request_Apply_To_Join_The_Team_32008>((uint) Opcode.Request_Apply_To_Join_The_Team_32008);

                bindMsg.BindMessageRequest<Request_Agree_Player_Application_32012>((uint) Opcode.Request_Agree_Player_Application_32012);

                bindMsg.BindMessageRequest<Request_Reject_Player_Application_32014>((uint) Opcode.Request_Reject_Player_Application_32014);

                bindMsg.BindMessageRequest<Request_Kick_The_Player_Out_Of_The_Team_32006>((uint) Opcode.Request_Kick_The_Player_Out_Of_The_Team_32006);

                bindMsg.BindMessageRequest<Request_Leave_The_Team_32010>((uint) Opcode.Request_Leave_The_Team_32010);

                // First-charge package purchase (36200) pairs with
                // Mall_Response_Buy_First_Charge_Package_36201, and a separate notice class ending
                // in 36220 is bound next to that reply.
                bindMsg.BindMessageRequest<Mall_Request_Buy_First_Charge_Package_36200>((uint) Opcode.Mall_Request_Buy_First_Charge_Package_36200);

                // Four draw requests, two of them GB variants, use 35000, 35002, 35004 and 35006.
                // Each is answered by a response class one higher. Prize-pool and energy changes
                // arrive through the notice classes 35100 and 35101.
                bindMsg.BindMessageRequest<Request_Start_Draw_Prize_35000>((uint) Opcode.Request_Start_Draw_Prize_35000);

                bindMsg.BindMessageRequest<Request_Use_Energy_Draw_Prize_35002>((uint) Opcode.Request_Use_Energy_Draw_Prize_35002);

                bindMsg.BindMessageRequest<Request_Start_Draw_Prize_GB_35004>((uint) Opcode.Request_Start_Draw_Prize_GB_35004);

                bindMsg.BindMessageRequest<Request_Use_Energy_Draw_Prize_GB_35006>((uint) Opcode.Request_Use_Energy_Draw_Prize_GB_35006);

                // Mall goods purchase (36000) and integral redemption (36010) have the replies
                // 36001 and 36011.
                bindMsg.BindMessageRequest<Mall_Request_Buy_Goods_36000>((uint) Opcode.Mall_Request_Buy_Goods_36000);

                bindMsg.BindMessageRequest<Mall_Request_Redeem_Integral_36010>((uint) Opcode.Mall_Request_Redeem_Integral_36010);
                
                // NPC goods purchase (27200) replies with Response_Npc_Buy_Goods_27201.
                bindMsg.BindMessageRequest<Request_Npc_Buy_Goods_27200>((uint) Opcode.Request_Npc_Buy_Goods_27200);
                
                // Line address and zone status queries use 50000, 50002 and 50004, each with a
                // reply one higher. Notify_All_Zone_Status_50010 is bound separately on the
                // response side.
                bindMsg.BindMessageRequest<Request_Get_Line_Address_50000>((uint) Opcode.Request_Get_Line_Address_50000);
                
                bindMsg.BindMessageRequest<Request_Get_Zone_Status_50002>((uint) Opcode.Request_Get_Zone_Status_50002);
                
                bindMsg.BindMessageRequest<Request_Get_All_Zone_Status_50004>((uint) Opcode.Request_Get_All_Zone_Status_50004);

                // Player shop requests cover moving items into and out of the shop (24022, 24024),
                // moving within it (24026) and repricing (24027). They also cover buying (24028),
                // opening and closing (24030, 24031), adding gold (24037) and viewing another
                // stall (24042).
                bindMsg.BindMessageRequest<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022>((uint) Opcode.Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022);

                bindMsg.BindMessageRequest<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024>((uint) Opcode.Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024);

                bindMsg.BindMessageRequest<Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026>((uint) Opcode.Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026);

                bindMsg.BindMessageRequest<Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027>((uint) Opcode.Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027);

                // The reply suffix is not always one higher. Buying from a player shop (24028) is
                // answered by a class ending in 24050, while viewing a stall (24042) pairs with
                // Response_Show_Other_Player_Stall_24043.
                bindMsg.BindMessageRequest<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028>((uint) Opcode.Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028);

                bindMsg.BindMessageRequest<Request_Open_Player_Shop_24030>((uint) Opcode.Request_Open_Player_Shop_24030);

                bindMsg.BindMessageRequest<Request_Close_Player_Shop_24031>((uint) Opcode.Request_Close_Player_Shop_24031);
                
                bindMsg.BindMessageRequest<Request_Add_Gold_To_Player_Shop_24037>((uint) Opcode.Request_Add_Gold_To_Player_Shop_24037);

                bindMsg.BindMessageRequest<Request_Show_Other_Player_Stall_24042>((uint) Opcode.Request_Show_Other_Player_Stall_24042);

                // Career-change accept (25200) and submit (25202) reply with 25201 and 25203.
                // Progress, entry and status notices use 25300, 25302 and 25303.
                bindMsg.BindMessageRequest<Request_Accept_Career_Changing_Task_25200>((uint) Opcode.Request_Accept_Career_Changing_Task_25200);

                bindMsg.BindMessageRequest<Request_Submit_Career_Changing_Task_25202>((uint) Opcode.Request_Submit_Career_Changing_Task_25202);
                
                // Cache-space moves are bound here: into it (24032), out of it (24034) and an
                // automatic out variant (24036). The first two have the replies 24033 and 24035.
                bindMsg.BindMessageRequest<Request_Move_Item_In_Backpack_To_The_Cache_Space_24032>((uint) Opcode.Request_Move_Item_In_Backpack_To_The_Cache_Space_24032);

                bindMsg.BindMessageRequest<Request_Move_Item_To_Backpack_From_The_Cache_Space_24034>((uint) Opcode.Request_Move_Item_To_Backpack_From_The_Cache_Space_24034);
                
                bindMsg.BindMessageRequest<Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036>((uint) Opcode.Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036);
                
                // Giving gold (24038) and giving items (24040) pair with the responses 24039 and
                // 24041.
                bindMsg.BindMessageRequest<Request_Give_Away_Gold_Coins_24038>((uint) Opcode.Request_Give_Away_Gold_Coins_24038);

                bindMsg.BindMessageRequest<Request_Give_Away_Items_24040>((uint) Opcode.Request_Give_Away_Items_24040);
                
                // Synthesis requests use even suffixes from 27002 to 27014, each answered by the
                // odd class one higher. For example, Request_Mounts_Synthesis_27010 pairs with
                // Response_Mounts_Synthesis_27011. Gem synthesis at 27000 is bound earlier, with
                // its reply 27001.
                bindMsg.BindMessageRequest<Request_Generation_Wings_Synthesis_27006>((uint) Opcode.Request_Generation_Wings_Synthesis_27006);

                bindMsg.BindMessageRequest<Request_Second_Generation_Wings_Synthesis_27008>((uint) Opcode.Request_Second_Generation_Wings_Synthesis_27008);

                bindMsg.BindMessageRequest<Request_Maya_Item_Synthesis_27002>((uint) Opcode.Request_Maya_Item_Synthesis_27002);

                bindMsg.BindMessageRequest<Request_Mounts_Synthesis_27010>((uint) Opcode.Request_Mounts_Synthesis_27010);

                bindMsg.BindMessageRequest<Request_Third_Wing_Synthesis_27012>((uint) Opcode.Request_Third_Wing_Synthesis_27012);

                bindMsg.BindMessageRequest<Request_General_Synthesis_27014>((uint) Opcode.Request_General_Synthesis_27014);

                bindMsg.BindMessageRequest<Request_380_Item_Synthesis_27004>((uint) Opcode.Request_380_Item_Synthesis_27004);

                // PVP enemy-list removal (37001). On the response side, the enemy-list and
                // red-name timer classes use 37200 and 37300.
                bindMsg.BindMessageRequest<Request_PVP_Remove_Enemies_From_The_List_37001>((uint) Opcode.Request_PVP_Remove_Enemies_From_The_List_37001);

                // Request_Close_Self_22900 has its own key in the 22900 range, near the notice
                // classes 22995 to 22999 that are bound on the response side.
                bindMsg.BindMessageRequest<Request_Close_Self_22900>((uint) Opcode.Request_Close_Self_22900);

                // Pet resurrection (27100) and mount durability restore (27102) reply with 27101
                // and 27103.
                bindMsg.BindMessageRequest<Request_Resurrect_Pet_27100>((uint) Opcode.Request_Resurrect_Pet_27100);

                bindMsg.BindMessageRequest<Request_Pet_Increase_Attribute_26004>((uint) Opcode.Request_Pet_Increase_Attribute_26004);

                bindMsg.BindMessageRequest<Request_Restore_Mounts_Dur_27102>((uint) Opcode.Request_Restore_Mounts_Dur_27102);
                //副本
                bindMsg.BindMessageRequest<Dungeon_GetOrCreateRoomAndEnter_Request_39001>((uint)Opcode.Dungeon_GetOrCreateRoomAndEnter_Request_39001);
                // Dungeon requests use 39001 to 39010, with replies 39002, 39005, 39007 and 39011.
                // The demon-room subscription (39008) is answered by the broadcast class ending in
                // 39009.
                bindMsg.BindMessageRequest<Dungeon_Move_Player_To_Room_Request_39004 >((uint)Opcode.Dungeon_Move_Player_To_Room_Request_39004);
                bindMsg.BindMessageRequest<Dungeon_Player_Want_Exit_Room_Request_39006>((uint)Opcode.Dungeon_Player_Want_Exit_Room_Request_39006);
                bindMsg.BindMessageRequest<Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008>((uint)Opcode.Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008);

                bindMsg.BindMessageRequest<Dungeon_Request_SubmitTaskItem_39010>((uint) Opcode.Dungeon_Request_SubmitTaskItem_39010);

                // Consignment classes sit under ETHotfix.ConsignmentMsg, so they are written fully
                // qualified. This file imports only ETModel, and a bare name would not reach them.
                // The spaces after the opening angle bracket are whitespace only.
                bindMsg.BindMessageRequest<  ETHotfix.ConsignmentMsg.Request_Add_Items_To_Consignment_34004>((uint)Opcode.Request_Add_Items_To_Consignment_34004);

                bindMsg.BindMessageRequest<  ETHotfix.ConsignmentMsg.Request_Remove_Items_On_Consignment_34006>((uint)Opcode.Request_Remove_Items_On_Consignment_34006);

                // The five consignment requests are filter by type (34000), search by name
                // (34002), add (34004), remove (34006) and purchase (34008). Filter, search and
                // purchase have replies one higher, and the item enter and leave notices use 34100
                // and 34101.
                bindMsg.BindMessageRequest<  ETHotfix.ConsignmentMsg.Request_Filter_The_Types_Of_Items_On_Consignment_34000>((uint)Opcode.Request_Filter_The_Types_Of_Items_On_Consignment_34000);

                bindMsg.BindMessageRequest<  ETHotfix.ConsignmentMsg.Request_Search_Items_On_Consignment_By_Name_34002 >((uint)Opcode.Request_Search_Items_On_Consignment_By_Name_34002);

                bindMsg.BindMessageRequest<  ETHotfix.ConsignmentMsg.Request_Purchase_Items_On_Consignment_34008 >((uint)Opcode.Request_Purchase_Items_On_Consignment_34008);

                //请求原地复活
                bindMsg.BindMessageRequest<Debug_Receive_Msg_Entity_Resurrection_22037>((uint) Opcode.Debug_Receive_Msg_Entity_Resurrection_22037);
                //角色重生完成
                bindMsg.BindMessageRequest<Debug_Entity_Resurrection_Complete_22038>((uint) Opcode.Debug_Entity_Resurrection_Complete_22038);
                //客户端日志请求
                bindMsg.BindMessageRequest<Debug_Log_22039>((uint) Opcode.Debug_Log_22039);

                // The treasure-map statue conversation request (27301) is answered by
                // Response_Treasure_Map_Complete_Statue_Conversation_27302. The other treasure-map
                // classes, 27300 and 27303 to 27307, are notices bound on the response side.
                bindMsg.BindMessageRequest<Request_Treasure_Map_Complete_Statue_Conversation_27301>((uint) Opcode.Request_Treasure_Map_Complete_Statue_Conversation_27301);

                // Top-up reward claiming (36302) and ranking (36400) reply with 36303 and 36401.
                // Changes in recharge amount and received rewards arrive as the notice classes
                // 36300 and 36301.
                bindMsg.BindMessageRequest<Request_Receive_Top_Up_Rewards_36302>((uint) Opcode.Request_Receive_Top_Up_Rewards_36302);

                bindMsg.BindMessageRequest<Request_Topup_Ranking_36400>((uint) Opcode.Request_Topup_Ranking_36400);
                
                // Socket-item requests use even suffixes from 27400 to 27410. Each is matched on
                // the response side by the class one higher, such as
                // Request_Item_Extract_Gems_27410 with Response_Item_Extract_Gems_27411.
                bindMsg.BindMessageRequest<Request_Socket_Item_Extract_Fluorite_27400>((uint) Opcode.Request_Socket_Item_Extract_Fluorite_27400);

                bindMsg.BindMessageRequest<Request_Socket_Item_Fluorescent_Gems_Synthesis_27402>((uint) Opcode.Request_Socket_Item_Fluorescent_Gems_Synthesis_27402);
                
                bindMsg.BindMessageRequest<Request_Socket_Item_Install_Fluorescent_Gems_27404>((uint) Opcode.Request_Socket_Item_Install_Fluorescent_Gems_27404);

                bindMsg.BindMessageRequest<Request_Socket_Item_Remove_Fluorescent_Gems_27406>((uint) Opcode.Request_Socket_Item_Remove_Fluorescent_Gems_27406);

                bindMsg.BindMessageRequest<Request_Socket_Item_Fluorescent_Gems_Up_27408>((uint) Opcode.Request_Socket_Item_Fluorescent_Gems_Up_27408);

                bindMsg.BindMessageRequest<Request_Item_Extract_Gems_27410>((uint) Opcode.Request_Item_Extract_Gems_27410);

                // Novice reward claiming (25400) replies with 25401, and task changes arrive as
                // Notify_Novice_Task_Change_25500.
                bindMsg.BindMessageRequest<Request_Receive_Novice_Rewards_25400>((uint) Opcode.Request_Receive_Novice_Rewards_25400);
                
                // Equipment renewal (27450) replies with Response_Equipment_Renewal_27451.
                bindMsg.BindMessageRequest<Request_Equipment_Renewal_27450>((uint) Opcode.Request_Equipment_Renewal_27450);
                
                // The ETHotfix prefix names the namespace this class already sits in. C# looks
                // there before the imported ETModel namespace, so the prefix only makes the choice
                // explicit. Sycee-by-gold (36012) and gold-by-sycee (36014) reply with 36013 and
                // 36015.
                bindMsg.BindMessageRequest<ETHotfix.Mall_Request_Redeem_Sycee_By_Gold_36012>((uint) Opcode.Mall_Request_Redeem_Sycee_By_Gold_36012);
                
                bindMsg.BindMessageRequest<ETHotfix.Mall_Request_Redeem_Gold_By_Sycee_36014>((uint) Opcode.Mall_Request_Redeem_Gold_By_Sycee_36014);

                // The SMS captcha (20026), SMS login (20028) and token login (20030) requests
                // continue the even login suffixes after 20024.
                bindMsg.BindMessageRequest<ETHotfix.Request_PhoneSMSCaptcha_20026>((uint)Opcode.Request_PhoneSMSCaptcha_20026);
                bindMsg.BindMessageRequest<ETHotfix.Request_LoginByPhoneSMS_20028>((uint)Opcode.Request_LoginByPhoneSMS_20028);
                bindMsg.BindMessageRequest<ETHotfix.Request_LoginByToken_20030>((uint)Opcode.Request_LoginByToken_20030);
                
                // ID card binding (20032) replies with Response_BindIdCard_20033.
                bindMsg.BindMessageRequest<ETHotfix.Request_BindIdCard_20032>((uint)Opcode.Request_BindIdCard_20032);

                // Family requests mostly take odd suffixes from 28401 to 28419, with replies one
                // higher, as in Request_Family_List_28401 with Response_Family_List_28402. Join,
                // quit and level set are answered on the response side by the broadcasts 28406,
                // 28408 and 28414.
                bindMsg.BindMessageRequest<Request_Family_List_28401>((uint) Opcode.Request_Family_List_28401);

                bindMsg.BindMessageRequest<Request_Create_Family_28403>((uint) Opcode.Request_Create_Family_28403);

                bindMsg.BindMessageRequest<Request_Join_Family_28405>((uint) Opcode.Request_Join_Family_28405);
                
                bindMsg.BindMessageRequest<Request_Quit_Family_28407>((uint) Opcode.Request_Quit_Family_28407);

                bindMsg.BindMessageRequest<Request_Donate_Family_Value_28411>((uint) Opcode.Request_Donate_Family_Value_28411);

                bindMsg.BindMessageRequest<Request_Set_Family_Level_28413>((uint) Opcode.Request_Set_Family_Level_28413);

                // Anawer_Family_Allow_Join_28416 is registered in the request table under its own
                // key. Notify_Family_Allow_Join_28415, one number lower, is registered on the
                // response side.
                bindMsg.BindMessageRequest<Anawer_Family_Allow_Join_28416>((uint) Opcode.Anawer_Family_Allow_Join_28416);

                bindMsg.BindMessageRequest<Request_Player_Family_Info_28417>((uint) Opcode.Request_Player_Family_Info_28417);

                bindMsg.BindMessageRequest<Request_Family_Numbers_Info_28419>((uint) Opcode.Request_Family_Numbers_Info_28419);

                // Master talent requests (28501, 28503, 28505) and grand master upgrade and equip
                // (23162, 23164) each reply with the class one higher.
                bindMsg.BindMessageRequest<Request_All_Master_Talent_Status_28501>((uint) Opcode.Request_All_Master_Talent_Status_28501);

                bindMsg.BindMessageRequest<Request_Master_Talent_Status_28503>((uint) Opcode.Request_Master_Talent_Status_28503);

                bindMsg.BindMessageRequest<Request_Add_Master_Talent_28505>((uint) Opcode.Request_Add_Master_Talent_28505);

                bindMsg.BindMessageRequest<Request_Grand_Master_Upgrade_23162>((uint) Opcode.Request_Grand_Master_Upgrade_23162);

                bindMsg.BindMessageRequest<Request_Grand_Master_Equip_23164>((uint) Opcode.Request_Grand_Master_Equip_23164);

                // Phone account requests are captcha 20034, register 20036, password reset 20038
                // and phone-plus-password login 20040. Responses 20035 to 20041 answer them on the
                // other side.
                bindMsg.BindMessageRequest<ETHotfix.Request_GetPhoneCaptcha_20034>((uint) Opcode.Request_GetPhoneCaptcha_20034);
                bindMsg.BindMessageRequest<ETHotfix.Request_RegisterAccountWithPhone_20036>((uint) Opcode.Request_RegisterAccountWithPhone_20036);
                bindMsg.BindMessageRequest<ETHotfix.Request_ResetAccountPasswdWithPhone_20038>((uint) Opcode.Request_ResetAccountPasswdWithPhone_20038);
                bindMsg.BindMessageRequest<ETHotfix.Request_LoginAccountWithPhoneAndPasswd_20040>((uint) Opcode.Request_LoginAccountWithPhoneAndPasswd_20040); 

                // Login_TripartiteRequest and C2G_ThreeWayTopUpRequest carry no number in their
                // names, so their keys come only from the Opcode members of the same name. Their
                // replies, Login_TripartiteResponse and G2C_ThreeWayTopUpResponse, are bound the
                // same way.
                bindMsg.BindMessageRequest<Login_TripartiteRequest>((uint)Opcode.Login_TripartiteRequest);

                bindMsg.BindMessageRequest<C2G_ThreeWayTopUpRequest>((uint)Opcode.C2G_ThreeWayTopUpRequest);

                // Gold deduction (23210) replies with Response_DeductGolds_23211.
                bindMsg.BindMessageRequest<Request_DeductGolds_23210>((uint)Opcode.Request_DeductGolds_23210);
                
                // Trade requests are bound in this order: request a trade 24200, reply to one
                // 24203, set gold 24205, add and remove items 24208 and 24210, confirm 24214,
                // cancel confirmation 24216 and close 24218. The response side binds a reply one
                // higher for each, plus notice classes for the other party.
                bindMsg.BindMessageRequest<Request_To_Trade_With_Player_24200>((uint) Opcode.Request_To_Trade_With_Player_24200);

                bindMsg.BindMessageRequest<Request_Reply_To_Trade_Request_24203>((uint) Opcode.Request_Reply_To_Trade_Request_24203);

                bindMsg.BindMessageRequest<Request_Trade_Reset_Gold_Coin_24205>((uint) Opcode.Request_Trade_Reset_Gold_Coin_24205);

                bindMsg.BindMessageRequest<Request_Add_Trade_Item_24208>((uint) Opcode.Request_Add_Trade_Item_24208);
                
                bindMsg.BindMessageRequest<Request_Remove_Trade_Item_24210>((uint) Opcode.Request_Remove_Trade_Item_24210);

                bindMsg.BindMessageRequest<Request_Confirm_Trade_24214>((uint) Opcode.Request_Confirm_Trade_24214);

                bindMsg.BindMessageRequest<Request_Cancel_Trade_Confirm_24216>((uint) Opcode.Request_Cancel_Trade_Confirm_24216);

                bindMsg.BindMessageRequest<Request_Close_Trade_24218>((uint) Opcode.Request_Close_Trade_24218);

                #region  新手拿狼牙剑 先骗他
                // The region wraps two requests, novice buff 27460 and CD key claim 27470. A
                // #region directive only groups code and changes no binding. Their replies, 27461
                // and 27471, sit in a matching region in the response method.
                bindMsg.BindMessageRequest<C2S_GetTheNoviceBuff_27460>((uint) Opcode.C2S_GetTheNoviceBuff_27460);

                bindMsg.BindMessageRequest<C2S_CDKeyReceive_27470>((uint) Opcode.C2S_CDKeyReceive_27470);
                #endregion

                // Transform effect display switching (23122) is next to battle mode switching
                // (23120) in number but is bound here.
                bindMsg.BindMessageRequest<C2G_SwitchTransformEffectDisplayed_23122>((uint) Opcode.C2G_SwitchTransformEffectDisplayed_23122);

                // War alliance classes sit under ETHotfix.WarAllianceMsg and need the qualifier,
                // because only ETModel is imported here. For most of them, the reply on the
                // response side swaps C2G for G2C and keeps the rest of the name, as with
                // C2G_CreateWarAlliance and G2C_CreateWarAlliance.
                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_CreateWarAlliance>((uint) Opcode.C2G_CreateWarAlliance);
                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_DisbandWarAlliance>((uint) Opcode.C2G_DisbandWarAlliance);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_AppointedPositions>((uint) Opcode.C2G_AppointedPositions);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_ApplyToJoinWarAlliance>((uint) Opcode.C2G_ApplyToJoinWarAlliance);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_AgreeOrRefusalToJoinWarAlliance>((uint) Opcode.C2G_AgreeOrRefusalToJoinWarAlliance);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_QuitWarAlliance>((uint) Opcode.C2G_QuitWarAlliance);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_KickThePlayerOutOfTheWarAlliance>((uint) Opcode.C2G_KickThePlayerOutOfTheWarAlliance);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_GetSelfInWarAllianceInfo>((uint) Opcode.C2G_GetSelfInWarAllianceInfo);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_GetWarAllianceMember>((uint) Opcode.C2G_GetWarAllianceMember);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_GetWarAllianceAvatar>((uint) Opcode.C2G_GetWarAllianceAvatar);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_GetJoinWarAllianceApplicationInfo>((uint) Opcode.C2G_GetJoinWarAllianceApplicationInfo);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_SearchWarAllianceInfoByName>((uint) Opcode.C2G_SearchWarAllianceInfoByName);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_GetWarAllianceInfo>((uint) Opcode.C2G_GetWarAllianceInfo);
                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_ResetWarAllianceNotice>((uint) Opcode.C2G_ResetWarAllianceNotice);

                // The siege throne sit and leave classes end in Request. Their replies end in
                // Response instead of sharing the exact remainder of the name.
                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_BFGSiegeCitySitThroneRequest>((uint) Opcode.C2G_BFGSiegeCitySitThroneRequest);

                bindMsg.BindMessageRequest<ETHotfix.WarAllianceMsg.C2G_BFGSiegeCityLeaveThroneRequest>((uint) Opcode.C2G_BFGSiegeCityLeaveThroneRequest);

                // Friend-position transfer, target-area move, ping, backpack organizing and role
                // rename use the C2G/G2C naming without a qualifier, so ordinary name lookup
                // resolves them.
                bindMsg.BindMessageRequest<C2G_TransferToFriendPositionRequest>((uint) Opcode.C2G_TransferToFriendPositionRequest);

                bindMsg.BindMessageRequest<C2G_MovePlayerToTargetAreaRequest>((uint) Opcode.C2G_MovePlayerToTargetAreaRequest);
                // C2G_PingRequest is a separate class from Login_HeartBeat_Request_30, each with
                // its own key. Its reply, G2C_PingResponse, is bound on the response side.
                bindMsg.BindMessageRequest<C2G_PingRequest>((uint) Opcode.C2G_PingRequest);

                bindMsg.BindMessageRequest<C2G_OrganizeBackpackRequest>((uint) Opcode.C2G_OrganizeBackpackRequest);
                bindMsg.BindMessageRequest<C2G_ResetRoleNameRequest>((uint) Opcode.C2G_ResetRoleNameRequest);
        }



        /// <summary>
        /// 绑定消息响应回复
        /// </summary>
        public static void BindingMessageResponse()
        {
            // Uses the same component as the request method, so this method also depends on
            // Instance having been set before it runs. It does not call BindingMessageRquest and
            // needs nothing from it.
            var bindMsg = OpcodeTypeComponent.Instance;

            // This first block pairs with the login and archive requests. The suffixes 20021,
            // 20023, 20011, 20025, 20111 and 20101 each sit one above their request class, for
            // example Archive_CreateArchive_Request_20100 with
            // Archive_CreateArchive_Response_20101.
            bindMsg.BindMessageResponse<Login_AccountLogin_Response_20021>((uint)Opcode.Login_AccountLogin_Response_20021);
                
            bindMsg.BindMessageResponse<Login_WechatLogin_Response_20023>((uint)Opcode.Login_WechatLogin_Response_20023);
                
            bindMsg.BindMessageResponse<Login_RegisterEmail_Response_20011>((uint)Opcode.Login_RegisterEmail_Response_20011);

            bindMsg.BindMessageResponse<Login_keyLogin_Response_20025>((uint) Opcode.Login_keyLogin_Response_20025);
            bindMsg.BindMessageResponse<Archive_GetAllArchiveInfo_Response_20111>((uint)Opcode.Archive_GetAllArchiveInfo_Response_20111);
                
            bindMsg.BindMessageResponse<Archive_CreateArchive_Response_20101>((uint)Opcode.Archive_CreateArchive_Response_20101);

            //玩家进入场景注册会话=>返回玩家数据
            bindMsg.BindMessageResponse<Scene_EnterEnroll_Response_22001>((uint)Opcode.Scene_EnterEnroll_Response_22001);
            //玩家重新登录=》注册会话返回注册数据
            bindMsg.BindMessageResponse<Scene_ReEnterEnroll_Response_22051>((uint)Opcode.Scene_ReEnterEnroll_Response_22051);
            
            // Besides direct replies, this method binds server-pushed classes named Brocast,
            // Notify and G2C notices. All go through BindMessageResponse with the same
            // class-and-key shape.
            bindMsg.BindMessageResponse<Scene_Player_Movement_Response_22003>((uint)Opcode.Scene_Player_Movement_Response_22003);
            
            // Movement and attack broadcasts are bound here: player movement 22011, attacks 22010,
            // skill on entity 22019 and skill on position 22022. The extra spaces before the
            // closing bracket of the last one do not alter the type.
            bindMsg.BindMessageResponse<Scene_Brocast_player_Movement_22011>((uint) Opcode.Scene_Brocast_player_Movement_22011);
            bindMsg.BindMessageResponse<Scene_Brocast_Entities_Launch_Attacks_22010>((uint) Opcode.Scene_Brocast_Entities_Launch_Attacks_22010);
            bindMsg.BindMessageResponse<Scene_Use_Skill_On_Entity_Brocast_22019>((uint) Opcode.Scene_Use_Skill_On_Entity_Brocast_22019);
            bindMsg.BindMessageResponse<Scene_Use_Skill_On_Position_Brocast_22022  >((uint) Opcode.Scene_Use_Skill_On_Position_Brocast_22022);
            // Offline (22997), banned (22998) and request-error (22999) notices share a range with
            // Notify_Server_Message_22996 and Notify_Kicked_Out_By_server_22995, which are bound
            // further down.
            bindMsg.BindMessageResponse<Notify_Offline_22997>((uint) Opcode.Notify_Offline_22997);
            //ban
            bindMsg.BindMessageResponse<ETHotfix.Notify_Banned_22998>((uint) Opcode.Notify_Banned_22998);
            bindMsg.BindMessageResponse<Notify_Request_Error_22999>((uint) Opcode.Notify_Request_Error_22999);
            // Entity property broadcast 23002 and state change broadcast 23001 share the 23000
            // range with the attribute increase request 23004.
            bindMsg.BindMessageResponse<Brocast_All_Eitities_Prop_23002>((uint)Opcode.Brocast_All_Eitities_Prop_23002);
             // The pick-up reply 24001 is followed by item notices. Items entering the backpack
             // (24151), leaving it (24152) and moving within it (24153) are bound at different
             // points in this list, each under its own key.
             bindMsg.BindMessageResponse<Response_Pick_Up_Items_24001>((uint) Opcode.Response_Pick_Up_Items_24001);
             
             bindMsg.BindMessageResponse<Notify_Self_Gold_Change_In_Player_Warehouse_24159>((uint) Opcode.Notify_Self_Gold_Change_In_Player_Warehouse_24159);
             bindMsg.BindMessageResponse<Notify_Self_Items_Into_The_Backpack_24151>((uint) Opcode.Notify_Self_Items_Into_The_Backpack_24151);
             bindMsg.BindMessageResponse<Notify_Self_Items_Into_The_Player_Warehouse_24157>((uint) Opcode.Notify_Self_Items_Into_The_Player_Warehouse_24157);
             bindMsg.BindMessageResponse<Brocast_Items_Prop_Change_24154>((uint) Opcode.Brocast_Items_Prop_Change_24154);
             
             // Entity enter and leave notices (22023, 22024) are listed around the monster
             // movement broadcast (22014). The skill, death, buff and damage classes that follow
             // use the 22000 and 23150 ranges.
             bindMsg.BindMessageResponse<Scene_Notify_Self_Other_Entity_Enter_22023>((uint) Opcode.Scene_Notify_Self_Other_Entity_Enter_22023);
                 bindMsg.BindMessageResponse<Scene_Brocast_Monster_Movement_22014>((uint) Opcode.Scene_Brocast_Monster_Movement_22014);
                 bindMsg.BindMessageResponse<Scene_Notify_Self_Other_Entity_Leave_22024>((uint) Opcode.Scene_Notify_Self_Other_Entity_Leave_22024);
                 bindMsg.BindMessageResponse<Scene_Entity_Use_Skill_Undirected_Brocast_22016>((uint) Opcode.Scene_Entity_Use_Skill_Undirected_Brocast_22016);
                 bindMsg.BindMessageResponse<Scene_Brocast_Entity_Death_22012>((uint) Opcode.Scene_Brocast_Entity_Death_22012);
                 // Skill buff enter and leave broadcasts (23155, 23156) are paired by number, as
                 // are the self skill enter and leave notices (23158, 23159). Fireworks 23160 and
                 // buff change 23161 are bound later.
                 bindMsg.BindMessageResponse<Brocast_Skill_Buff_Enter_Entity_23155>((uint) Opcode.Brocast_Skill_Buff_Enter_Entity_23155);
                 bindMsg.BindMessageResponse<Brocast_Skill_Buff_Leave_Entity_23156>((uint) Opcode.Brocast_Skill_Buff_Leave_Entity_23156);
                 // Player status change and friend enter/leave notices (20150 to 20152) sit just
                 // above the friend request range 20130 to 20140.
                 bindMsg.BindMessageResponse<Notify_Player_Status_Change_20150>((uint) Opcode.Notify_Player_Status_Change_20150);
                 bindMsg.BindMessageResponse<Notify_Friend_Enter_20151>((uint) Opcode.Notify_Friend_Enter_20151);
                 bindMsg.BindMessageResponse<Notify_Friend_Leave_20152 >((uint) Opcode.Notify_Friend_Leave_20152 );
                 // Damage results use 23157, between the buff broadcasts and the self skill
                 // notices.
                 bindMsg.BindMessageResponse<Brocast_Entity_Damage_Result_23157>((uint) Opcode.Brocast_Entity_Damage_Result_23157);
                 bindMsg.BindMessageResponse<Response_Search_Player_20131>((uint) Opcode.Response_Search_Player_20131);
                 // Friend chat messages arrive as 30051 and chat-room messages as 30050, both
                 // above the chat requests at 30002 to 30006. Notify_Ban_Chat_30053 is bound near
                 // the end of this method.
                 bindMsg.BindMessageResponse<Notify_Receive_A_Friend_Chat_Message_30051>((uint) Opcode.Notify_Receive_A_Friend_Chat_Message_30051);
                 bindMsg.BindMessageResponse<Response_Bind_Entity_30001>((uint) Opcode.Response_Bind_Entity_30001);
                 bindMsg.BindMessageResponse<Brocast_Message_Arrived_In_Chat_Room_30050>((uint) Opcode.Brocast_Message_Arrived_In_Chat_Room_30050);
                 // Safe-area enter and leave broadcasts use 22025 and 22026.
                 bindMsg.BindMessageResponse<Scene_Brocast_Entity_Enter_Safe_Area_22025>((uint) Opcode.Scene_Brocast_Entity_Enter_Safe_Area_22025);
                 bindMsg.BindMessageResponse<Scene_Brocast_Entity_Leave_Safe_Area_22026>((uint) Opcode.Scene_Brocast_Entity_Leave_Safe_Area_22026);
                 // Quest gain notice 25100 starts the quest notice range that 25101 to 25103
                 // complete further down.
                 bindMsg.BindMessageResponse<Notify_Get_Quest_25100>((uint) Opcode.Notify_Get_Quest_25100);
                 bindMsg.BindMessageResponse<Notify_Self_Item_Location_Change_In_Backpack_24153>((uint) Opcode.Notify_Self_Item_Location_Change_In_Backpack_24153);
                 bindMsg.BindMessageResponse<Brocast_Entity_Put_On_Items_23153>((uint) Opcode.Brocast_Entity_Put_On_Items_23153);
                 bindMsg.BindMessageResponse<Brocast_Entity_Take_Off_Items_23154>((uint) Opcode.Brocast_Entity_Take_Off_Items_23154);
                 bindMsg.BindMessageResponse<Notify_Self_Items_Leave_The_Backpack_24152>((uint) Opcode.Notify_Self_Items_Leave_The_Backpack_24152);
                 // Self position change (22030) and self resurrection (22033) are notices keyed
                 // close to the pet and summon movement broadcasts 22031 and 22035.
                 bindMsg.BindMessageResponse<Notify_Self_Entity_Position_Change_22030>((uint) Opcode.Notify_Self_Entity_Position_Change_22030);
                 bindMsg.BindMessageResponse<Notify_Self_Entity_Resurrection_22033 >((uint) Opcode.Notify_Self_Entity_Resurrection_22033 );
                 bindMsg.BindMessageResponse<Notify_Self_Skill_Enter_The_Entity_23158>((uint) Opcode.Notify_Self_Skill_Enter_The_Entity_23158);
                 bindMsg.BindMessageResponse<Notify_Self_Skill_Leave_The_Entity_23159>((uint) Opcode.Notify_Self_Skill_Leave_The_Entity_23159);
                 bindMsg.BindMessageResponse<Brocast_Entity_State_Change_23001>((uint) Opcode.Brocast_Entity_State_Change_23001);
                 //宠物回馈
                 bindMsg.BindMessageResponse<Notify_Self_Pet_Into_The_Backpack_26100>(
                     (uint) Opcode.Notify_Self_Pet_Into_The_Backpack_26100);
                 // Pet movement broadcast 22031 is bound among the pet backpack notices 26100 to
                 // 26102, so grouping in this list follows topic rather than number.
                 bindMsg.BindMessageResponse<Scene_Brocast_Pet_Movement_22031>((uint) Opcode.Scene_Brocast_Pet_Movement_22031);
                 bindMsg.BindMessageResponse<Notify_Self_Pet_Leave_The_Backpack_26101>(
                     (uint) Opcode.Notify_Self_Pet_Leave_The_Backpack_26101);
                 bindMsg.BindMessageResponse<Notify_Self_Pet_Status_Change_In_Backpack_26102>(
                     (uint) Opcode.Notify_Self_Pet_Status_Change_In_Backpack_26102);
                 // Item option broadcast 24155 and warehouse capacity notice 24170 extend the item
                 // notice range above 24151.
                 bindMsg.BindMessageResponse<Brocast_Items_All_Option_24155>((uint) Opcode.Brocast_Items_All_Option_24155);
                 bindMsg.BindMessageResponse<Notify_Self_Warehouse_Capacity_Changes_24170>((uint) Opcode.Notify_Self_Warehouse_Capacity_Changes_24170);

                 // Replies to equip (23101), merge (24005) and item use (23106) come first.
                 // Notify_SceneCollisionChange_22040 and the warehouse location and leave notices
                 // 24160 and 24158 follow.
                 bindMsg.BindMessageResponse<Response_Entity_Put_On_Items_23101>((uint) Opcode.Response_Entity_Put_On_Items_23101);
                 bindMsg.BindMessageResponse<Response_Merge_Single_Items_In_Entity_Backpack_24005>((uint) Opcode.Response_Merge_Single_Items_In_Entity_Backpack_24005);
                 bindMsg.BindMessageResponse<Response_Player_Use_Item_In_The_Backpack_23106 >((uint) Opcode.Response_Player_Use_Item_In_The_Backpack_23106);
                 bindMsg.BindMessageResponse<Notify_SceneCollisionChange_22040>((uint) Opcode.Notify_SceneCollisionChange_22040);
                 bindMsg.BindMessageResponse<Notify_Self_Item_Location_Change_In_Player_Warehouse_24160>((uint) Opcode.Notify_Self_Item_Location_Change_In_Player_Warehouse_24160);
                 bindMsg.BindMessageResponse<Notify_Self_Items_Leave_The_Player_Warehouse_24158>((uint) Opcode.Notify_Self_Items_Leave_The_Player_Warehouse_24158);
                 
                 //合成类Response
                 bindMsg.BindMessageResponse<Response_Mounts_Synthesis_27011>((uint) Opcode.Response_Mounts_Synthesis_27011);
                 // Synthesis replies each sit one above their request: gems 27001, first and
                 // second generation wings 27007 and 27009, third wing 27013, general 27015, 380
                 // items 27005 and Maya items 27003. Mounts 27011 is bound just before.
                 bindMsg.BindMessageResponse<Response_Gems_Synthesis_27001>((uint) Opcode.Response_Gems_Synthesis_27001);

                 bindMsg.BindMessageResponse<Response_Generation_Wings_Synthesis_27007>((uint) Opcode.Response_Generation_Wings_Synthesis_27007);
                 bindMsg.BindMessageResponse<Response_Second_Generation_Wings_Synthesis_27009>((uint) Opcode.Response_Second_Generation_Wings_Synthesis_27009);
                 bindMsg.BindMessageResponse<Response_Third_Wing_Synthesis_27013>((uint) Opcode.Response_Third_Wing_Synthesis_27013);
                 bindMsg.BindMessageResponse<Response_General_Synthesis_27015>((uint) Opcode.Response_General_Synthesis_27015);
                 bindMsg.BindMessageResponse<Response_380_Item_Synthesis_27005>((uint) Opcode.Response_380_Item_Synthesis_27005);
                 bindMsg.BindMessageResponse<Response_Maya_Item_Synthesis_27003>((uint) Opcode.Response_Maya_Item_Synthesis_27003);

                 bindMsg.BindMessageResponse<Brocast_Chat_Message_From_Nearby_30052>((uint) Opcode.Brocast_Chat_Message_From_Nearby_30052);
                 
                 // NPC dialogue status 27050 is keyed between the gem and synthesis range 27000 to
                 // 27019 and the NPC goods range 27200.
                 bindMsg.BindMessageResponse<Notify_Self_Of_The_Npc_Dialogue_Status_27050>((uint) Opcode.Notify_Self_Of_The_Npc_Dialogue_Status_27050);

                 bindMsg.BindMessageResponse<Notify_Lost_Quest_25101>((uint) Opcode.Notify_Lost_Quest_25101);

                 bindMsg.BindMessageResponse<Notify_Get_Rewards_25102>((uint) Opcode.Notify_Get_Rewards_25102);

                 bindMsg.BindMessageResponse<Notify_Quest_Status_Change_25103>((uint) Opcode.Notify_Quest_Status_Change_25103);

                 // Archive deletion reply 20105, split over two lines only for length.
                 bindMsg.BindMessageResponse<Archive_DeleteArchive_Response_20105>(
                     (uint) Opcode.Archive_DeleteArchive_Response_20105);

                 // Experience gain notice 23200 and summon beast movement broadcast 22035.
                 bindMsg.BindMessageResponse<Notify_Self_Experience_Increase_23200>((uint) Opcode.Notify_Self_Experience_Increase_23200);
                 bindMsg.BindMessageResponse<Scene_Brocast_Summon_Beast_Movement_22035>((uint) Opcode.Scene_Brocast_Summon_Beast_Movement_22035);

                 bindMsg.BindMessageResponse<Response_Npc_Merge_Gems_27017>((uint) Opcode.Response_Npc_Merge_Gems_27017);

                 bindMsg.BindMessageResponse<Response_Npc_Split_Gems_27019>((uint) Opcode.Response_Npc_Split_Gems_27019);

                 // Notify_Server_Message_22996 shares the 22995 to 22999 notice range with the
                 // offline, banned, error and kicked-out classes.
                 bindMsg.BindMessageResponse<Notify_Server_Message_22996>((uint) Opcode.Notify_Server_Message_22996);

                 bindMsg.BindMessageResponse<Response_Switch_Battle_Mode_23121>((uint) Opcode.Response_Switch_Battle_Mode_23121);

                 // Team broadcasts (32150, 32151), self notices (32102, 32103), other-player
                 // notices (32100, 32101, 32104, 32105) and the attribute change notice (32106)
                 // are bound here, together with the two team replies 32001 and 32009.
                 bindMsg.BindMessageResponse<Brocast_Other_Player_Enter_Team_32150>((uint) Opcode.Brocast_Other_Player_Enter_Team_32150);

                 bindMsg.BindMessageResponse<Brocast_Other_Player_Leave_Team_32151>((uint) Opcode.Brocast_Other_Player_Leave_Team_32151);

                 bindMsg.BindMessageResponse<Notify_Self_Enter_Team_32102>((uint) Opcode.Notify_Self_Enter_Team_32102);

                 bindMsg.BindMessageResponse<Response_Invite_Other_Player_Enter_Team_32001>((uint) Opcode.Response_Invite_Other_Player_Enter_Team_32001);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Invite_To_Join_The_Team_32100>((uint) Opcode.Notify_Other_Player_Invite_To_Join_The_Team_32100);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Enter_Team_32104>((uint) Opcode.Notify_Other_Player_Enter_Team_32104);

                 bindMsg.BindMessageResponse<Notify_Attribute_Changes_Of_Entity_In_The_Team_32106>((uint) Opcode.Notify_Attribute_Changes_Of_Entity_In_The_Team_32106);

                 bindMsg.BindMessageResponse<Notify_Self_Leave_Team_32103>((uint) Opcode.Notify_Self_Leave_Team_32103);

                 bindMsg.BindMessageResponse<Response_Apply_To_Join_The_Team_32009>((uint) Opcode.Response_Apply_To_Join_The_Team_32009);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Apply_To_Join_The_Team_32101>((uint) Opcode.Notify_Other_Player_Apply_To_Join_The_Team_32101);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Leave_Team_32105>((uint) Opcode.Notify_Other_Player_Leave_Team_32105);

                 // Mount ride and leave broadcasts use 33200 and 33201.
                 bindMsg.BindMessageResponse<Brocast_Other_Entity_To_Ride_The_Mounts_33200>((uint) Opcode.Brocast_Other_Entity_To_Ride_The_Mounts_33200);

                 bindMsg.BindMessageResponse<Brocast_Other_Entity_To_Leave_The_Mounts_33201>((uint) Opcode.Brocast_Other_Entity_To_Leave_The_Mounts_33201);

                 bindMsg.BindMessageResponse<Mall_Response_Buy_First_Charge_Package_36201>((uint) Opcode.Mall_Response_Buy_First_Charge_Package_36201);

                 bindMsg.BindMessageResponse<Mall_Notify_Self_Receive_The_First_Recharge_Package_36220>((uint) Opcode.Mall_Notify_Self_Receive_The_First_Recharge_Package_36220);

                 // Draw replies 35001 to 35007 each sit one above the four draw requests. The
                 // energy and prize-pool notices 35101 and 35100 follow.
                 bindMsg.BindMessageResponse<Response_Start_Draw_Prize_35001>((uint) Opcode.Response_Start_Draw_Prize_35001);

                 bindMsg.BindMessageResponse<Response_Use_Energy_Draw_Prize_35003>((uint) Opcode.Response_Use_Energy_Draw_Prize_35003);

                 bindMsg.BindMessageResponse<Response_Start_Draw_Prize_GB_35005>((uint) Opcode.Response_Start_Draw_Prize_GB_35005);

                 bindMsg.BindMessageResponse<Response_Use_Energy_Draw_Prize_GB_35007>((uint) Opcode.Response_Use_Energy_Draw_Prize_GB_35007);

                 bindMsg.BindMessageResponse<Notify_Lottery_Energy_Change_35101>((uint) Opcode.Notify_Lottery_Energy_Change_35101);

                 bindMsg.BindMessageResponse<Notify_Prizes_Changed_In_The_Prize_Pool_35100>((uint) Opcode.Notify_Prizes_Changed_In_The_Prize_Pool_35100);

                 bindMsg.BindMessageResponse<Mall_Response_Buy_Goods_36001>((uint) Opcode.Mall_Response_Buy_Goods_36001);

                 bindMsg.BindMessageResponse<Mall_Response_Redeem_Integral_36011>((uint) Opcode.Mall_Response_Redeem_Integral_36011);

                 bindMsg.BindMessageResponse<Response_Npc_Buy_Goods_27201>((uint) Opcode.Response_Npc_Buy_Goods_27201);
                
                 // Zone replies 50001, 50003 and 50005 answer the 50000, 50002 and 50004 queries.
                 // The all-zone notice 50010 is pushed separately.
                 bindMsg.BindMessageResponse<Response_Get_Line_Address_50001>((uint) Opcode.Response_Get_Line_Address_50001);
                 
                 bindMsg.BindMessageResponse<Response_Get_Zone_Status_50003>((uint) Opcode.Response_Get_Zone_Status_50003);
                 
                 bindMsg.BindMessageResponse<Response_Get_All_Zone_Status_50005>((uint) Opcode.Response_Get_All_Zone_Status_50005);
                 
                 bindMsg.BindMessageResponse<Notify_All_Zone_Status_50010>((uint) Opcode.Notify_All_Zone_Status_50010);

                 // Shop shelf broadcasts 24161 to 24165 cover items entering, leaving and moving
                 // on shelves, and shops opening and closing.
                 bindMsg.BindMessageResponse<Brocast_Items_Into_The_Entity_Shop_Shelves_24161>((uint) Opcode.Brocast_Items_Into_The_Entity_Shop_Shelves_24161);

                 bindMsg.BindMessageResponse<Brocast_Items_Leave_The_Entity_Shop_Shelves_24162>((uint) Opcode.Brocast_Items_Leave_The_Entity_Shop_Shelves_24162);

                 bindMsg.BindMessageResponse<Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163>((uint) Opcode.Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163);

                 bindMsg.BindMessageResponse<Brocast_Player_Opens_Shop_24164>((uint) Opcode.Brocast_Player_Opens_Shop_24164);
                 
                 bindMsg.BindMessageResponse<Brocast_Player_Closes_Shop_24165>((uint) Opcode.Brocast_Player_Closes_Shop_24165);

                 bindMsg.BindMessageResponse<Response_Show_Other_Player_Stall_24043>((uint) Opcode.Response_Show_Other_Player_Stall_24043);

                 bindMsg.BindMessageResponse<Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050>((uint) Opcode.Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050);

                 // Career-change notices 25300, 25302 and 25303 are listed around the two replies
                 // 25201 and 25203.
                 bindMsg.BindMessageResponse<Notify_Career_Changing_Task_Progress_Change_25303>((uint) Opcode.Notify_Career_Changing_Task_Progress_Change_25303);

                 bindMsg.BindMessageResponse<Notify_Career_Changing_Task_Enter_25300>((uint) Opcode.Notify_Career_Changing_Task_Enter_25300);

                 bindMsg.BindMessageResponse<Response_Accept_Career_Changing_Task_25201>((uint) Opcode.Response_Accept_Career_Changing_Task_25201);

                 bindMsg.BindMessageResponse<Response_Submit_Career_Changing_Task_25203>((uint) Opcode.Response_Submit_Career_Changing_Task_25203);
                
                 bindMsg.BindMessageResponse<Notify_Career_Changing_Task_Status_Change_25302>((uint) Opcode.Notify_Career_Changing_Task_Status_Change_25302);

                 // Class level change broadcast 22200.
                 bindMsg.BindMessageResponse<Scene_Brocast_Player_Class_Level_Change_22200>((uint) Opcode.Scene_Brocast_Player_Class_Level_Change_22200);

                 // Cache-space replies 24033 and 24035, then the gift replies 24039 and 24041.
                 bindMsg.BindMessageResponse<Response_Move_Item_In_Backpack_To_The_Cache_Space_24033>((uint) Opcode.Response_Move_Item_In_Backpack_To_The_Cache_Space_24033);

                 bindMsg.BindMessageResponse<Response_Move_Item_To_Backpack_From_The_Cache_Space_24035>((uint) Opcode.Response_Move_Item_To_Backpack_From_The_Cache_Space_24035);

                 bindMsg.BindMessageResponse<Response_Give_Away_Gold_Coins_24039>((uint) Opcode.Response_Give_Away_Gold_Coins_24039);

                 bindMsg.BindMessageResponse<Response_Give_Away_Items_24041>((uint) Opcode.Response_Give_Away_Items_24041);

                 // PVP red-name time broadcast 37300 and enemy-list notice 37200, in the range
                 // above the 37001 removal request.
                 bindMsg.BindMessageResponse<Brocast_PVP_Player_Red_Name_Remaining_Time_37300>((uint) Opcode.Brocast_PVP_Player_Red_Name_Remaining_Time_37300);

                 bindMsg.BindMessageResponse<Notify_PVP_Enemy_Enter_List_37200>((uint) Opcode.Notify_PVP_Enemy_Enter_List_37200);

                 // Boss notices 38200 and 38201 come first, then the boss movement broadcast
                 // 22036. That broadcast continues the scene movement broadcasts 22011, 22014,
                 // 22031 and 22035.
                 bindMsg.BindMessageResponse<Boss_Notify_New_Opened_Boss_38200>((uint) Opcode.Boss_Notify_New_Opened_Boss_38200);

                 bindMsg.BindMessageResponse<Boss_Brocast_Skill_Effect_Area_38201>((uint) Opcode.Boss_Brocast_Skill_Effect_Area_38201);
                 bindMsg.BindMessageResponse<Scene_Brocast_Boss_Movement_22036>((uint) Opcode.Scene_Brocast_Boss_Movement_22036);

                 // Pet resurrection and mount durability replies, 27101 and 27103.
                 bindMsg.BindMessageResponse<Response_Resurrect_Pet_27101>((uint) Opcode.Response_Resurrect_Pet_27101);
                 bindMsg.BindMessageResponse<Response_Restore_Mounts_Dur_27103>((uint) Opcode.Response_Restore_Mounts_Dur_27103);

                 // Dungeon replies 39002, 39005, 39007 and 39011 are bound first. The pushed
                 // dungeon classes 39100 to 39108 and the subscription broadcast 39009 follow.
                 bindMsg.BindMessageResponse<Dungeon_GetOrCreateRoomAndEnter_Response_39002>((uint)Opcode.Dungeon_GetOrCreateRoomAndEnter_Response_39002);
                 bindMsg.BindMessageResponse<Dungeon_Move_Player_To_Room_Response_39005>((uint)Opcode.Dungeon_Move_Player_To_Room_Response_39005);
                 bindMsg.BindMessageResponse<Dungeon_Player_Want_Exit_Room_Response_39007>((uint)Opcode.Dungeon_Player_Want_Exit_Room_Response_39007);

                 bindMsg.BindMessageResponse<Dungeon_Response_SubmitTaskItem_39011>((uint) Opcode.Dungeon_Response_SubmitTaskItem_39011);

                 bindMsg.BindMessageResponse<Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100>((uint) Opcode.Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100);

                 bindMsg.BindMessageResponse<Dungeon_Broadcast_Room_Player_Have_New_Task_39101>((uint) Opcode.Dungeon_Broadcast_Room_Player_Have_New_Task_39101);

                 bindMsg.BindMessageResponse<Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102>((uint) Opcode.Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102);

                 bindMsg.BindMessageResponse<Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009>((uint) Opcode.Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009);

                 bindMsg.BindMessageResponse<Dungeon_Notify_Left_Time_Of_Open_Task_39104>((uint) Opcode.Dungeon_Notify_Left_Time_Of_Open_Task_39104);

                 bindMsg.BindMessageResponse<Dungeon_Notify_Left_Time_Of_Close_Room_39105>((uint) Opcode.Dungeon_Notify_Left_Time_Of_Close_Room_39105);

                 bindMsg.BindMessageResponse<Dungeon_Notify_TaskOver_39106>((uint) Opcode.Dungeon_Notify_TaskOver_39106);
                 // The space before the closing angle bracket is whitespace and leaves the type
                 // unchanged.
                 bindMsg.BindMessageResponse<Dungeon_Notify_EnterDungeon_39107 >((uint)Opcode.Dungeon_Notify_EnterDungeon_39107);
                 bindMsg.BindMessageResponse<Dungeon_Notify_LeaveDungeon_39108>((uint)Opcode.Dungeon_Notify_LeaveDungeon_39108);

                 // Consignment response classes use the ETHotfix.ConsignmentMsg qualifier. The
                 // space after the final dot in some of them is whitespace between tokens, so the
                 // qualified name is still one name.
                 bindMsg.BindMessageResponse<ETHotfix.ConsignmentMsg.Notify_Consignment_Items_Enter_34100>( 
                     (uint)Opcode.Notify_Consignment_Items_Enter_34100);

                 bindMsg.BindMessageResponse<ETHotfix.ConsignmentMsg.Notify_Consignment_Items_Leave_34101>( 
                     (uint)Opcode.Notify_Consignment_Items_Leave_34101);

                 bindMsg.BindMessageResponse<ETHotfix.ConsignmentMsg. Response_Filter_The_Types_Of_Items_On_Consignment_34001 >( 
                     (uint)Opcode.Response_Filter_The_Types_Of_Items_On_Consignment_34001);

                 bindMsg.BindMessageResponse<ETHotfix.ConsignmentMsg. Response_Search_Items_On_Consignment_By_Name_34003 >( 
                     (uint)Opcode.Response_Search_Items_On_Consignment_By_Name_34003);

                 bindMsg.BindMessageResponse<ETHotfix.ConsignmentMsg. Response_Purchase_Items_On_Consignment_34009>((uint)Opcode.Response_Purchase_Items_On_Consignment_34009);

                 
                 // 藏宝图开始
                 bindMsg.BindMessageResponse<Notify_Treasure_Map_Statue_Has_Been_Generated_27300>((uint)Opcode.Notify_Treasure_Map_Statue_Has_Been_Generated_27300);

                 bindMsg.BindMessageResponse<Response_Treasure_Map_Complete_Statue_Conversation_27302>((uint)Opcode.Response_Treasure_Map_Complete_Statue_Conversation_27302);

                 bindMsg.BindMessageResponse<Brocast_Treasure_Map_Task_Start_27303>((uint)Opcode.Brocast_Treasure_Map_Task_Start_27303);

                 bindMsg.BindMessageResponse<Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304>((uint)Opcode.Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304);

                 bindMsg.BindMessageResponse<Brocast_Treasure_Map_Task_Over_27305>((uint)Opcode.Brocast_Treasure_Map_Task_Over_27305);

                 bindMsg.BindMessageResponse<Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306>((uint)Opcode.Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306);

                 bindMsg.BindMessageResponse<Notify_Treasure_Map_Remove_Self_Movement_Limit_27307>((uint)Opcode.Notify_Treasure_Map_Remove_Self_Movement_Limit_27307);

                 // This G2C notice has no number in its name and is keyed only by its Opcode
                 // member. It is the last class in the treasure-map block.
                 bindMsg.BindMessageResponse<G2C_TMSpawnTaskStartTimeNotice>((uint)Opcode.G2C_TMSpawnTaskStartTimeNotice);                 
                 // 藏宝图结束
                 

                 bindMsg.BindMessageResponse<Notify_Players_Of_Changes_In_Recharge_Amount_36300>((uint) Opcode.Notify_Players_Of_Changes_In_Recharge_Amount_36300);

                 // Recharge notices 36300 and 36301 and the reward reply 36303 answer the top-up
                 // reward request 36302.
                 bindMsg.BindMessageResponse<Notify_Player_Has_Received_The_Recharge_Reward_36301>((uint) Opcode.Notify_Player_Has_Received_The_Recharge_Reward_36301);

                 bindMsg.BindMessageResponse<Response_Receive_Top_Up_Rewards_36303>((uint) Opcode.Response_Receive_Top_Up_Rewards_36303);

                 // Fireworks broadcast 23160 and buff change broadcast 23161 follow on from the
                 // damage and skill classes 23155 to 23159.
                 bindMsg.BindMessageResponse<Brocast_Set_Off_Fireworks_23160>((uint) Opcode.Brocast_Set_Off_Fireworks_23160);

                 bindMsg.BindMessageResponse<Brocast_Skill_Buff_Change_23161>((uint) Opcode.Brocast_Skill_Buff_Change_23161);

                 bindMsg.BindMessageResponse<Response_Topup_Ranking_36401>((uint) Opcode.Response_Topup_Ranking_36401);
                 // Kicked-out notice 22995 is bound here, apart from the 22996 to 22999 classes
                 // bound earlier. The listing order does not follow the numbers.
                 bindMsg.BindMessageResponse<Notify_Kicked_Out_By_server_22995>((uint)Opcode.Notify_Kicked_Out_By_server_22995);

                 
                 // Socket-item replies 27401 to 27411, each one above its request.
                 bindMsg.BindMessageResponse<Response_Socket_Item_Extract_Fluorite_27401>((uint) Opcode.Response_Socket_Item_Extract_Fluorite_27401);
                 
                 bindMsg.BindMessageResponse<Response_Socket_Item_Fluorescent_Gems_Synthesis_27403>((uint) Opcode.Response_Socket_Item_Fluorescent_Gems_Synthesis_27403);

                 bindMsg.BindMessageResponse<Response_Socket_Item_Install_Fluorescent_Gems_27405>((uint) Opcode.Response_Socket_Item_Install_Fluorescent_Gems_27405);
                 
                 bindMsg.BindMessageResponse<Response_Socket_Item_Remove_Fluorescent_Gems_27407>((uint) Opcode.Response_Socket_Item_Remove_Fluorescent_Gems_27407);
                 
                 bindMsg.BindMessageResponse<Response_Socket_Item_Fluorescent_Gems_Up_27409>((uint) Opcode.Response_Socket_Item_Fluorescent_Gems_Up_27409);
                 
                 bindMsg.BindMessageResponse<Response_Item_Extract_Gems_27411>((uint) Opcode.Response_Item_Extract_Gems_27411);

                 // Novice reward reply 25401 and novice task change notice 25500.
                 bindMsg.BindMessageResponse<Response_Receive_Novice_Rewards_25401>((uint) Opcode.Response_Receive_Novice_Rewards_25401);

                 bindMsg.BindMessageResponse<Notify_Novice_Task_Change_25500>((uint) Opcode.Notify_Novice_Task_Change_25500);
                
                 // Equipment renewal reply 27451.
                 bindMsg.BindMessageResponse<Response_Equipment_Renewal_27451>((uint) Opcode.Response_Equipment_Renewal_27451);
                 
                 // Exchange ratio notice 36100 comes before the two exchange replies. The replies
                 // list gold-by-sycee 36015 first, although the requests were bound sycee-by-gold
                 // 36012 first.
                 bindMsg.BindMessageResponse<ETHotfix.Mall_Notify_Exchange_Ratio_36100>((uint) Opcode.Mall_Notify_Exchange_Ratio_36100);
                 bindMsg.BindMessageResponse<ETHotfix.Mall_Response_Redeem_Gold_By_Sycee_36015>((uint) Opcode.Mall_Response_Redeem_Gold_By_Sycee_36015);
                 bindMsg.BindMessageResponse<ETHotfix.Mall_Response_Redeem_Sycee_By_Gold_36013>((uint) Opcode.Mall_Response_Redeem_Sycee_By_Gold_36013);
                 
                 // ID card binding reply 20033.
                 bindMsg.BindMessageResponse<ETHotfix.Response_BindIdCard_20033>((uint)Opcode.Response_BindIdCard_20033);

                 // Family replies and broadcasts 28402 to 28420. Join, quit, dismiss and level set
                 // are reported as Brocast classes rather than Response classes.
                 bindMsg.BindMessageResponse<Response_Family_List_28402>((uint) Opcode.Response_Family_List_28402);

                 bindMsg.BindMessageResponse<Response_Create_Family_28404>((uint) Opcode.Response_Create_Family_28404);

                 bindMsg.BindMessageResponse<Brocast_Player_Join_Family_28406>((uint) Opcode.Brocast_Player_Join_Family_28406);

                 bindMsg.BindMessageResponse<Brocast_Player_Quit_Family_28408>((uint) Opcode.Brocast_Player_Quit_Family_28408);

                 bindMsg.BindMessageResponse<Brocast_Dismiss_Family_28409>((uint) Opcode.Brocast_Dismiss_Family_28409);

                 bindMsg.BindMessageResponse<Response_Donate_Family_Value_28412>((uint) Opcode.Response_Donate_Family_Value_28412);

                 bindMsg.BindMessageResponse<Brocast_Set_Family_Level_28414>((uint) Opcode.Brocast_Set_Family_Level_28414);

                 // Notify_Family_Allow_Join_28415 is the response-side class next to
                 // Anawer_Family_Allow_Join_28416, which is registered in the request method.
                 bindMsg.BindMessageResponse<Notify_Family_Allow_Join_28415>((uint) Opcode.Notify_Family_Allow_Join_28415);

                 bindMsg.BindMessageResponse<Response_Player_Family_Info_28418>((uint) Opcode.Response_Player_Family_Info_28418);

                 bindMsg.BindMessageResponse<Response_Family_Numbers_Info_28420>((uint) Opcode.Response_Family_Numbers_Info_28420);

                 // Master talent replies 28502, 28504 and 28506, and grand master replies 23163
                 // and 23165.
                 bindMsg.BindMessageResponse<Response_All_Master_Talent_Status_28502>((uint) Opcode.Response_All_Master_Talent_Status_28502);

                 bindMsg.BindMessageResponse<Response_Master_Talent_Status_28504>((uint) Opcode.Response_Master_Talent_Status_28504);

                 bindMsg.BindMessageResponse<Response_Add_Master_Talent_28506>((uint) Opcode.Response_Add_Master_Talent_28506);

                 bindMsg.BindMessageResponse<Response_Grand_Master_Upgrade_23163>((uint) Opcode.Response_Grand_Master_Upgrade_23163);

                 bindMsg.BindMessageResponse<Response_Grand_Master_Equip_23165>((uint) Opcode.Response_Grand_Master_Equip_23165);

                 // Phone account replies 20035, 20037, 20039 and 20041.
                 bindMsg.BindMessageResponse<ETHotfix.Response_GetPhoneCaptcha_20035>((uint) Opcode.Response_GetPhoneCaptcha_20035);
                 bindMsg.BindMessageResponse<ETHotfix.Response_RegisterAccountWithPhone_20037>((uint) Opcode.Response_RegisterAccountWithPhone_20037);
                 bindMsg.BindMessageResponse<ETHotfix.Response_ResetAccountPasswdWithPhone_20039>((uint) Opcode.Response_ResetAccountPasswdWithPhone_20039);
                 bindMsg.BindMessageResponse<ETHotfix.Response_LoginAccountWithPhoneAndPasswd_20041>((uint) Opcode.Response_LoginAccountWithPhoneAndPasswd_20041);
                 // Chat ban notice 30053 completes the chat notice range 30050 to 30053.
                 bindMsg.BindMessageResponse<ETHotfix.Notify_Ban_Chat_30053 >((uint)Opcode.Notify_Ban_Chat_30053);

                 // Tripartite login reply, keyed only by its Opcode member.
                 bindMsg.BindMessageResponse<Login_TripartiteResponse>((uint) Opcode.Login_TripartiteResponse);
                 
                 // Three-way top-up reply, keyed only by its Opcode member.
                 bindMsg.BindMessageResponse<G2C_ThreeWayTopUpResponse>((uint) Opcode.G2C_ThreeWayTopUpResponse);

                 // Gold deduction reply 23211.
                 bindMsg.BindMessageResponse<Response_DeductGolds_23211>((uint)Opcode.Response_DeductGolds_23211);

                 // Trade classes are listed in falling order from 24223 to 24201. Besides the
                 // replies one above each request, this includes notices for the other party:
                 // 24202, 24207, 24212, 24213 and 24220 to 24223.
                 bindMsg.BindMessageResponse<Notify_Cancel_Trade_Confirm_24223>((uint) Opcode.Notify_Cancel_Trade_Confirm_24223);

                 bindMsg.BindMessageResponse<Notify_Confirm_Trade_24222>((uint) Opcode.Notify_Confirm_Trade_24222);

                 bindMsg.BindMessageResponse<Notify_End_Trade_24221>((uint) Opcode.Notify_End_Trade_24221);

                 bindMsg.BindMessageResponse<Notify_Start_Trade_24220>((uint) Opcode.Notify_Start_Trade_24220);

                 bindMsg.BindMessageResponse<Response_Close_Trade_24219>((uint) Opcode.Response_Close_Trade_24219);
                 
                 bindMsg.BindMessageResponse<Response_Cancel_Trade_Confirm_24217>((uint) Opcode.Response_Cancel_Trade_Confirm_24217);

                 bindMsg.BindMessageResponse<Response_Confirm_Trade_24215>((uint) Opcode.Response_Confirm_Trade_24215);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Remove_Trade_Item_24213>((uint) Opcode.Notify_Other_Player_Remove_Trade_Item_24213);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Add_Trade_Item_24212>((uint) Opcode.Notify_Other_Player_Add_Trade_Item_24212);

                 bindMsg.BindMessageResponse<Response_Remove_Trade_Item_24211>((uint) Opcode.Response_Remove_Trade_Item_24211);
                 
                 bindMsg.BindMessageResponse<Response_Add_Trade_Item_24209>((uint) Opcode.Response_Add_Trade_Item_24209);

                 bindMsg.BindMessageResponse<Notify_Other_Player_Reset_Gold_Coin_24207>((uint) Opcode.Notify_Other_Player_Reset_Gold_Coin_24207);

                 bindMsg.BindMessageResponse<Response_Trade_Reset_Gold_Coin_24206>((uint) Opcode.Response_Trade_Reset_Gold_Coin_24206);

                 bindMsg.BindMessageResponse<Response_Reply_To_Trade_Request_24204>((uint) Opcode.Response_Reply_To_Trade_Request_24204);

                 bindMsg.BindMessageResponse<Notify_Player_Request_A_Trade_24202>((uint) Opcode.Notify_Player_Request_A_Trade_24202);

                 bindMsg.BindMessageResponse<Response_To_Trade_With_Player_24201>((uint) Opcode.Response_To_Trade_With_Player_24201);

                 #region  新手拿狼牙剑 先骗他

                 // Region grouping only, matching the two requests 27460 and 27470 with replies
                 // 27461 and 27471.
                 bindMsg.BindMessageResponse<S2C_GetTheNoviceBuff_27461>((uint)Opcode.S2C_GetTheNoviceBuff_27461);

                 bindMsg.BindMessageResponse<S2C_CDKeyReceive_27471>((uint)Opcode.S2C_CDKeyReceive_27471);
                 #endregion

                 // War alliance replies share the remainder of their request names, with G2C in
                 // place of C2G.
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_CreateWarAlliance>((uint)Opcode.G2C_CreateWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_DisbandWarAlliance>((uint)Opcode.G2C_DisbandWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_AppointedPositions>((uint)Opcode.G2C_AppointedPositions);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_ApplyToJoinWarAlliance >((uint)Opcode.G2C_ApplyToJoinWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_AgreeOrRefusalToJoinWarAlliance>((uint)Opcode.G2C_AgreeOrRefusalToJoinWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_QuitWarAlliance>((uint)Opcode.G2C_QuitWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_KickThePlayerOutOfTheWarAlliance>((uint)Opcode.G2C_KickThePlayerOutOfTheWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_GetSelfInWarAllianceInfo>((uint)Opcode.G2C_GetSelfInWarAllianceInfo);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceMember>((uint)Opcode.G2C_GetWarAllianceMember);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceAvatar>((uint)Opcode.G2C_GetWarAllianceAvatar);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_GetJoinWarAllianceApplicationInfo>((uint)Opcode.G2C_GetJoinWarAllianceApplicationInfo);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_SearchWarAllianceInfoByName>((uint)Opcode.G2C_SearchWarAllianceInfoByName);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_GetWarAllianceInfo>((uint)Opcode.G2C_GetWarAllianceInfo);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_ResetWarAllianceNotice>((uint)Opcode.G2C_ResetWarAllianceNotice);

                 // These pushed war alliance classes are disbanded, joined, left, job changed, new
                 // application and info change. None of them has a C2G class with the same
                 // remainder.
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_TheWarAllianceIsDisbanded>((uint)Opcode.G2C_TheWarAllianceIsDisbanded);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_JoinTheWarAlliance>((uint)Opcode.G2C_JoinTheWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_LeaveTheWarAlliance>((uint)Opcode.G2C_LeaveTheWarAlliance);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_JobChanged>((uint)Opcode.G2C_JobChanged);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_JoinWarAllianceApplication>((uint)Opcode.G2C_JoinWarAllianceApplication);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_WarAllianceInfoChange>((uint)Opcode.G2C_WarAllianceInfoChange);
                
                 // Throne sit and leave replies and the siege city status notice, all under
                 // ETHotfix.WarAllianceMsg.
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_BFGSiegeCitySitThroneResponse>((uint)Opcode.G2C_BFGSiegeCitySitThroneResponse);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_BFGSiegeCityLeaveThroneResponse>((uint)Opcode.G2C_BFGSiegeCityLeaveThroneResponse);
                 bindMsg.BindMessageResponse<ETHotfix.WarAllianceMsg.G2C_BFGSiegeCityStatusNoitce>((uint)Opcode.G2C_BFGSiegeCityStatusNoitce);
                 // Friend-position transfer and target-area move replies answer the matching C2G
                 // requests.
                 bindMsg.BindMessageResponse<G2C_TransferToFriendPositionResponse>((uint) Opcode.G2C_TransferToFriendPositionResponse);

                 bindMsg.BindMessageResponse<G2C_MovePlayerToTargetAreaResponse>((uint) Opcode.G2C_MovePlayerToTargetAreaResponse);
                 // G2C_MiniMapIconShowNotice is a pushed class with no C2G request of the same
                 // remainder. G2C_PingResponse answers C2G_PingRequest.
                 bindMsg.BindMessageResponse<G2C_MiniMapIconShowNotice>((uint) Opcode.G2C_MiniMapIconShowNotice);
                 bindMsg.BindMessageResponse<G2C_PingResponse>((uint) Opcode.G2C_PingResponse);

                 // Backpack organizing and role rename replies answer the last two requests bound
                 // in BindingMessageRquest.
                 bindMsg.BindMessageResponse<G2C_OrganizeBackpackResponse>((uint) Opcode.G2C_OrganizeBackpackResponse);
                 bindMsg.BindMessageResponse<G2C_ResetRoleNameResponse>((uint) Opcode.G2C_ResetRoleNameResponse);


        }
    }
}
