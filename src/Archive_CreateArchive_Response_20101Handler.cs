/*
 * Handles the server's reply to a character-creation request. It always removes the requesting
 * overlay first. It then either shows a failure hint, or registers the new character, makes it the
 * local role and asks the server to enter the lobby scene.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Archive_CreateArchive_Response_20101Handler : AMHandler<Archive_CreateArchive_Response_20101>
    {
        protected override void Run(ETModel.Session session, Archive_CreateArchive_Response_20101 message)
        {
            Log.DebugBrown($"Archive_CreateArchive_Response_20101==>{JsonHelper.ToJson(message)}");
            UGUIComponent.Instance.DestroyUI(("MessageRequestingCanvas"));
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] {"Failed to create character" });
                return;
            }
            else
            {
                UGUIComponent.Instance.DestroyUI(("ChooseRoleCanvas"));
                UGUIComponent.Instance.DestroyUI(("CreateRoleCanvas"));
                // CreateRoleTemp must already hold the pending character, including its BoxID,
                // because the reply supplies only RoleUID. The same object is then filed under
                // that BoxID.
                GlobalDataManager.CreateRoleTemp.RoleUID = message.RoleUID;
                GlobalDataManager.RoleArchiveInfo.Add(GlobalDataManager.CreateRoleTemp.BoxID, GlobalDataManager.CreateRoleTemp);
                GlobalDataManager.LocalRoleUID = message.RoleUID;
                Log.Info("Character created. Entering lobby");
                SessionComponent.Instance.SendMessage(new Scene_EnterEnroll_Request_22000()
                {
                    EntryEntityUUID = message.RoleUID
                });


                Game.EventManager.BroadcastEvent("LOCAL_ROLE_SKILL_CHANGE");
               // This runs after LocalRoleUID is assigned above, so the log context gets the new
               // character's id.
               LogComponent.Instance.RoleUid = GlobalDataManager.LocalRoleUID.ToString();
                LogComponent.Instance.Log("Character created. Entering lobby", UserBehaviorHelper.UserInfoToLogParamsSimple());
            }



        }
    }
}
