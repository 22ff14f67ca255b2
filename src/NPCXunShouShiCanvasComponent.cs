/*
 * Drives an NPC dialog canvas with three panels: a tip window whose buttons open mount
 * combination, pet revival or mount repair; a paged list of dead pets; and a list of mounts with
 * worn durability. Awake looks up the panels through MonoReference and wires their buttons, and
 * Start fetches the gem merge canvas component that the combination button later configures. The
 * pet and mount lists are rebuilt from GlobalDataManager each time their button is pressed and
 * kept in currPetInfo and repairZuoQiList, which the slot click handlers index into. Showing the
 * canvas blocks role movement, and hiding it restores movement.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class NPCXunShouShiCanvasComponent : Component, IAwake, IStart,IUGUIStatus
    {
        private Transform panel;

        private MonoReference monoReference;
        private MonoReference tipWindowMono;
        private MonoReference PetListMono;
        private MonoReference ZuoQiRepairMono;

        private GameObject tipWindow;
        private GameObject PetList;
        private GameObject PetContent;
        private GameObject ZuoQiRepairWindow;
        /// <summary>
        /// Set in Start; OnZuoQiHeChengBtn dereferences it, so Start must have run before that
        /// button is pressed.
        /// </summary>
        private NPCGemMergeCanvasComponent mergeCanvasComponent;
        private GameObject ZuoQiRepairContent;
        private GameObject ZuoQiRepairItem;

        /// <summary>
        /// Dead pets of the local role, rebuilt by OnPetFuHuoBtn; pet slot buttons index into it at
        /// click time.
        /// </summary>
        List<PetInfo> currPetInfo = new List<PetInfo>();
        /// <summary>
        /// Mounts that can be repaired, rebuilt by GetRepairZuoQi each time the repair button is
        /// pressed.
        /// </summary>
        List<KnapsackDataItem> repairZuoQiList = new List<KnapsackDataItem>();

        /// <summary>
        /// Index in currPetInfo of the pet shown in the first slot of PetContent; only showPetList
        /// changes it.
        /// </summary>
        int curFrIndex = 0;
        /// <summary>
        /// Lets OnVisible reset the sub-windows only on the first show after a hide.
        /// </summary>
        bool isVisible = false;

        public void Awake()
        {
            panel = GetParent<UI>().Panel.transform;
            monoReference = panel.gameObject.GetMonoReference();
            
            tipWindow = monoReference.GetGameObject("tipWindow");
            PetList = monoReference.GetGameObject("PetList");

            tipWindowMono = tipWindow.GetMonoReference();
            PetListMono = PetList.GetMonoReference();

            PetContent = PetListMono.GetGameObject("PetContent");

            ZuoQiRepairWindow = monoReference.GetGameObject("ZuoQiRepairWindow");

            ZuoQiRepairMono = ZuoQiRepairWindow.GetMonoReference();

            tipWindowMono.GetButton("mask").onClick.AddSingleListener(OnCloseBtn);
            tipWindowMono.GetButton("ZuoQiHeChengBtn").onClick.AddSingleListener(OnZuoQiHeChengBtn);
            tipWindowMono.GetButton("PetFuHuoBtn").onClick.AddSingleListener(OnPetFuHuoBtn);
    
            tipWindowMono.GetButton("ZouQiRepair").onClick.AddSingleListener(OnZouQiRepair);

            PetListMono.GetButton("mask").onClick.AddSingleListener(OnPetListMask);
            PetListMono.GetButton("LeftBtn").onClick.AddSingleListener(OnLeftBtn_PetList);
            PetListMono.GetButton("RightBtn").onClick.AddSingleListener(OnRightBtn_PetList);

            ZuoQiRepairContent = ZuoQiRepairMono.GetGameObject("Content");
            ZuoQiRepairItem = ZuoQiRepairMono.GetButton("item").gameObject;

            ZuoQiRepairMono.GetButton("zuoQIMask").onClick.AddSingleListener(OnZuoQIMask);

            // Each pet slot finds its pet at click time as slot position plus curFrIndex, so
            // paging needs no rewiring; cIndex copies i so each lambda keeps its own slot number.
            for (int i = 0; i < PetContent.transform.childCount; i++)
            {
                int cIndex = i;
                PetContent.transform.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    int index = cIndex + curFrIndex;
                    SendResurrectPet(index);
                });
            }
        }

        private void OnZuoQIMask()
        {
            ZuoQiRepairWindow.SetActive(false);
        }

        private void OnZouQiRepair()
        {

            GetRepairZuoQi();
            if (repairZuoQiList.Count > 0)
            {

                ZuoQiRepairWindow.SetActive(true);
                // Hides all existing rows first, so rows left over from a longer earlier list stay
                // hidden.
                for (int i = 0; i < ZuoQiRepairContent.transform.childCount; i++)
                {
                    ZuoQiRepairContent.transform.GetChild(i).gameObject.SetActive(false);
                }
                int childIndex = 0;
                for (int i = 0; i < repairZuoQiList.Count; i++)
                {
                    int curI = i;
                    GameObject zuoqiItem = null;
                    // Reuses existing rows and clones the item template only when the list
                    // outgrows them; scale and rotation are reset after reparenting.
                    if (childIndex < ZuoQiRepairContent.transform.childCount)
                    {
                        zuoqiItem = ZuoQiRepairContent.transform.GetChild(childIndex).gameObject;
                    }
                    else
                    {
                        zuoqiItem = GameObject.Instantiate(ZuoQiRepairItem);
                        zuoqiItem.transform.SetParent(ZuoQiRepairContent.transform);
                        zuoqiItem.transform.localScale = Vector3.one;
                        zuoqiItem.transform.localEulerAngles = Vector3.zero;
                    }
                    zuoqiItem.SetActive(true);

                    Text nameTxt = zuoqiItem.GetComponentInChildren<Text>();
                    Config_Equipment equip = ConfigComponent.Instance.GetItem<Config_Equipment>(repairZuoQiList[i].ConfigId);
                    // The label shows the equipment name followed by current and maximum
                    // durability.
                    nameTxt.text = $"{equip.Name}({repairZuoQiList[curI].ITEM_VALUE_DUR}/{repairZuoQiList[curI].ITEM_VALUE_DUR_MAX})";

                    // curI is captured so each row repairs its own mount; the list entry is read
                    // when the row is clicked, not when it is built.
                    zuoqiItem.GetComponent<Button>().onClick.AddSingleListener(() =>
                    {
                        SendRepair(repairZuoQiList[curI].UUID);
                    });
                    childIndex++;
                }
            }
            else
            {
                // Shown instead of the window when no mount qualifies.
                UGUIComponent.Instance.VisibleUI("HintCanvas", "No mounts need repair currently");
            }
        }

        private void SendRepair(long uUID)
        {
            Request_Restore_Mounts_Dur_27102 req = new Request_Restore_Mounts_Dur_27102();
            req.ItemUUID = uUID;
            // Only sends the request; the repair window closes right away without waiting for a
            // reply.
            SessionComponent.Instance.SendMessage(req);

            OnZuoQIMask();
        }

        private void GetRepairZuoQi()
        {
            repairZuoQiList.Clear();
            foreach (var kv in GlobalDataManager.KnapsackItems)
            {
                // Keeps items whose ConfigId is in CanRepairZuoQi and whose durability is below
                // its maximum, so a mount at full durability is skipped.
                if(GlobalDataManager.CanRepairZuoQi.Contains(kv.Value.ConfigId)&& kv.Value.ITEM_VALUE_DUR < kv.Value.ITEM_VALUE_DUR_MAX)
                {
                    repairZuoQiList.Add(kv.Value);
                }
            }
        }

        private void SendResurrectPet(int sIndex)
        {
            // Clicks on slots past the end of the list, which show no icon, do nothing.
            if (currPetInfo.Count > sIndex)
            {
                Request_Resurrect_Pet_27100 req = new Request_Resurrect_Pet_27100();
                req.PetUUID = currPetInfo[sIndex].UUID;
                SessionComponent.Instance.SendMessage(req);
                PetList.SetActive(false);
            }
        }

        /// <summary>
        /// Paging moves one pet at a time; showPetList refuses out-of-range starts and leaves the
        /// view unchanged.
        /// </summary>
        private void OnRightBtn_PetList()
        {
            showPetList(curFrIndex + 1);
        }

        private void OnLeftBtn_PetList()
        {
            showPetList(curFrIndex - 1);
        }

        private void OnPetListMask()
        {
            PetList.SetActive(false);
        }

        private void OnPetFuHuoBtn()
        {
            currPetInfo.Clear();
            // Only pets of the local role with IsAlive false are listed; a role with no pet entry
            // ends up with the hint.
            if (GlobalDataManager.PetInfos.TryGetValue(GlobalDataManager.LocalRoleUID, out List<PetInfo> oriPetInfos))
            {
                for (int i = 0; i < oriPetInfos.Count; i++)
                {
                    if (!oriPetInfos[i].IsAlive)
                    {
                        currPetInfo.Add(oriPetInfos[i]);
                    }
                }
            }
            if (currPetInfo.Count > 0)
            {
                // Fills the slots before activating the list, starting from the first dead pet.
                showPetList(0);
                PetList.SetActive(true);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "No dead pets currently");
            }
        }

        private void showPetList(int minIndex)
        {
            // Rejects negative starts and any nonzero start at or past three less than the count.
            // With 6 dead pets the start may be 0, 1 or 2, and 3 is refused since 3 >= 6 - 3.
            // Start 0 always passes, so the first page shows even with three or fewer pets.
            if (minIndex < 0 || (minIndex != 0 && minIndex >= currPetInfo.Count - 3))
            {
                return;
            }
            curFrIndex = minIndex;
            for (int i = 0; i < PetContent.transform.childCount; i++)
            {
                Transform petItemIcon = PetContent.transform.GetChild(i).Find("icon");
                // Slots with no pet at their position hide their icon; the sprite comes from
                // Config_Pet, looked up by ConfigIndex.
                if (currPetInfo.Count > minIndex + i)
                {
                    petItemIcon.gameObject.SetActive(true);
                    Config_Pet config = ConfigComponent.Instance.GetItem<Config_Pet>(currPetInfo[minIndex + i].ConfigIndex);
                    petItemIcon.GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.PetIcons).GetSprite(config.IconResName);
                }
                else
                {
                    petItemIcon.gameObject.SetActive(false);
                }
            }
        }

        private void OnZuoQiHeChengBtn()
        {
            UGUIComponent.Instance.VisibleUI("KnapsackCanvas");
            UGUIComponent.Instance.VisibleUI("NPCGemMergeCanvas");
            // Resets the shared merge canvas and replaces its methods with the mount recipes, then
            // closes this canvas.
            mergeCanvasComponent.RefreshNPCMergeData();
            mergeCanvasComponent.ShowDuihuan(false);
            mergeCanvasComponent.SetTitle("Mount Combination");
            mergeCanvasComponent.ClearMethod();
            mergeCanvasComponent.AddMethod(new MergeMethodYanLang1());
            mergeCanvasComponent.AddMethod(new MergeMethodYanLang2());
            mergeCanvasComponent.AddMethod(new MergeMethodYanLang3());
            mergeCanvasComponent.AddMethod(new MergeMethodGoldYangLangShou());
            mergeCanvasComponent.AddMethod(new MergeMethodHeiWangMaZuoQi());
            mergeCanvasComponent.AddMethod(new MergeMethodYanLangUp());
            mergeCanvasComponent.AddMethod(new HeiwangmaUpgradeYoumingma());
            OnCloseBtn();
        }

        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("NPCXunShouShiCanvas");
        }

        public void Start()
        {
            // Shows and then hides the merge canvas before fetching its component, leaving it
            // hidden.
            UGUIComponent.Instance.VisibleUI("NPCGemMergeCanvas");
            UGUIComponent.Instance.InVisibilityUI("NPCGemMergeCanvas");
            mergeCanvasComponent = UGUIComponent.Instance.GetUI("NPCGemMergeCanvas").GetComponent<NPCGemMergeCanvasComponent>();
        }

        public void OnVisible()
        {
            // The sub-windows are reset to the tip window only when the canvas was not already
            // visible.
            if (!isVisible)
            {
                GlobalDataManager.RoleCanMove = false;
                tipWindow.SetActive(true);
                PetList.SetActive(false);
                ZuoQiRepairWindow.SetActive(false);
                isVisible = true;
            }
        }
        /// <summary>
        /// Unlike the parameterless overload, this one blocks movement without resetting the
        /// sub-windows.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            isVisible = true;
        }

        public void OnInVisibility()
        {
            // Clearing isVisible lets the next OnVisible reset the sub-windows again.
            GlobalDataManager.RoleCanMove = true;
            isVisible = false;
        }
    }
}
