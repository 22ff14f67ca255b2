/*
 * Replaces each changed pet's PetInfo in its owner's PetInfos list. When a pet's IsBattle flag
 * flips, it also updates the UI. An open PetCanvas reselects that pet by its list index. If the
 * pet entered battle, it becomes LocalPetInfo and the main canvas shows its pet panel; if it left
 * battle, LocalPetInfo is cleared and the panel is hidden. Unknown owners and pets are skipped.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Pet_Status_Change_In_Backpack_26102Handler : AMHandler<Notify_Self_Pet_Status_Change_In_Backpack_26102>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Pet_Status_Change_In_Backpack_26102 message)
        {
            foreach (var single in message.ChangedPetStatus)
            {
                if (GlobalDataManager.PetInfos.ContainsKey(single.BelongPlayerUUID))
                {
                    List<PetInfo> petsInfo = GlobalDataManager.PetInfos[single.BelongPlayerUUID];

                    for (int i = 0; i < petsInfo.Count; i++)
                    {
                        //若为UUID为本身的宠物则修改其状态：1.活死 2.战斗出战
                        if (petsInfo[i].UUID == single.EntityUUID)
                        {
                            // The old entry is kept so its IsBattle value can be compared after
                            // the slot is overwritten.
                            PetInfo oldInfo = petsInfo[i];
                            petsInfo[i] = single.ToPetInfo();

                            //修改宠物界面宠物是否出战问题
                            if (oldInfo.IsBattle != petsInfo[i].IsBattle)
                            {
                                // PetCanvas is checked for null below, while MainCanvas is used
                                // directly and must exist whenever a battle flag changes.
                                var petUI = UGUIComponent.Instance.GetUI("PetCanvas");
                                var mainUI = UGUIComponent.Instance.GetUI("MainCanvas");

                                // A pet canvas that was never created has no selection to update.
                                if (petUI != null && petUI.Panel.activeSelf)
                                {
                                    // i is the pet's position in its owner's list, and that
                                    // position is what ChoosePet receives.
                                    petUI.GetComponent<PetCanvasComponent>().ChoosePet(i);
                                }

                                if (petsInfo[i].IsBattle)
                                {
                                    UnitEntityComponent.Instance.LocalPetInfo = petsInfo[i];

                                    mainUI.GetComponent<MainCanvasPetPanel>()
                                        .ShowPanel(petsInfo[i]);

                                }
                                else
                                {
                                    UnitEntityComponent.Instance.LocalPetInfo = null;

                                    mainUI.GetComponent<MainCanvasPetPanel>().HiddenPanel();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
