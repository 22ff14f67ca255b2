/*
 * Rebuilds the global character list from the server's full archive reply, then copies which
 * classes may be created and opens the character-selection scene. Each RoleInfo entry becomes a
 * RoleArchiveInfo keyed by BoxID, with its equipment slots keyed by EquipmentPart.
 */
using ETModel;

namespace ETHotfix
{
    using System;
    using static UnityEngine.Time;


    [MessageHandlerAttribute]
    public class Archive_GetAllArchiveInfo_Response_20111Handler : AMHandler<Archive_GetAllArchiveInfo_Response_20111>
    {
        protected override void Run(ETModel.Session session, Archive_GetAllArchiveInfo_Response_20111 message)
        {
            // The list is cleared first so the reply replaces, rather than merges with, characters
            // stored by an earlier reply or by character creation.
            GlobalDataManager.RoleArchiveInfo.Clear();
            Log.DebugGreen($"Archive_GetAllArchiveInfo_Response_20111{JsonHelper.ToJson(message)}");

            long highestLv = 0;
            // A null RoleInfo leaves the list empty, but the class flags and the scene load below
            // still run.
            if (message.RoleInfo != null)
            {
                foreach (var info in message.RoleInfo)
                {
                    RoleArchiveInfo roleArchiveInfo = new RoleArchiveInfo();
                    
                    roleArchiveInfo.Name = info.Name;
                    roleArchiveInfo.RoleUID = info.RoleUID;
                    // The byte cast keeps only the low 8 bits in the default unchecked context, so
                    // a TypeID of 257 would map to RoleType value 1.
                    roleArchiveInfo.Type = (RoleType)(byte)info.TypeID;
                    roleArchiveInfo.Level = info.Level;
                    roleArchiveInfo.ClassLevel = info.ClassLevel;
                    // Title, family name and HuizhangIndex are set to fixed defaults instead of
                    // being read from info.
                    roleArchiveInfo.TitleName = "";
                    roleArchiveInfo.FamiliyName = "";
                    roleArchiveInfo.HuizhangIndex = 1;
                    roleArchiveInfo.BoxID = info.BoxID;
                    if (info.Level>highestLv)
                    {
                        highestLv = info.Level;
                    }
                    
                    foreach (var slotInfo in info.Slot)
                    {
                        EquipmentPart part = (EquipmentPart)(byte)slotInfo.SlotID;
                        Struct_SlotItem itemInfo= new Struct_SlotItem();
                        itemInfo.ItemID= slotInfo.ItemID;
                        itemInfo.Level= slotInfo.Level;
                        roleArchiveInfo.Slot.Add(part, itemInfo);
                    }
                    GlobalDataManager.RoleArchiveInfo.Add(info.BoxID, roleArchiveInfo);
                }
            }

            GlobalDataManager.CreateDARKLORD = message.CreateDARKLORD;
            GlobalDataManager.CreateMAGUMSA = message.CreateMAGUMSA;
            GlobalDataManager.CreateSUMMONER = message.CreateSUMMONER;
            GlobalDataManager.CreateMONK = message.CreateMonk;
            GlobalDataManager.CreateDREAM = message.CreateDream;

            
            
            

            SceneComponent.Instance.LoadScene(MapNames.ChooseRole.ToString(), null, true);
            // The requesting overlay is removed only after the scene load has been started.
            UGUIComponent.Instance.DestroyUI(("MessageRequestingCanvas"));
        }
    }
}
