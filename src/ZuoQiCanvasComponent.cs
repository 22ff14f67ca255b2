/*
 * Runs the mount panel: a strip of icon slots under PetContent, a detail area with name, level,
 * experience, four stats and three skill icons, and use, recycle and destroy buttons. ChoosePet
 * selects an entry of currPetInfo, redraws the strip through MoveToIndex, picks use or recycle
 * from IsBattle and fills the details from the live UnitEntity or, when that entity is absent,
 * from GlobalDataManager.CacheUnitEnityProperty. The use and recycle buttons are wired to the Temp
 * handlers, which swap the two buttons and show or hide the "ZuoQiBtn" on MainCanvas. Showing the
 * panel stops role movement; hiding it restores movement and drops the selection.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Text = UnityEngine.UI.Text;

namespace ETHotfix
{
    public class ZuoQiCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private MonoReference monoReference;

        //宠物属性对象
        private PetInfo CurChooseInfo;

        //皮肤内容Go
        private GameObject PetContent;

        //提示窗
        private GameObject tipWindow;

        private GameObject useBtn;

        private GameObject recycleBtn;
        private GameObject DestoryBtn;

        //选择文本
        private Text isSelectText;

        /// <summary>
        /// Index into currPetInfo of the chosen entry; MoveToIndex turns on the "select" marker of
        /// the slot showing it.
        /// </summary>
        public int currSelectIndex = 0;
        /// <summary>
        /// Index that MoveToIndex last moved to; ChoosePet redraws at this index, so the strip
        /// keeps its place while the marker moves.
        /// </summary>
        public int currPageIndex = 0;

        /// <summary>
        /// Entries that the slots and ChoosePet index into; slots past its Count are drawn empty.
        /// </summary>
        private List<PetInfo> currPetInfo = new List<PetInfo>();

        //宠物名称
        private Text nameText;

        //等级
        private Text levelText;

        //经验
        private Text expText;
        private Text strText;
        private Text agiText;
        private Text vitText;
        private Text intText;

        //技能图标
        private Image skill1Img;

        private Image skill2Img;
        private Image skill3Img;
        
        /// <summary>
        /// Lives on MainCanvas, not on this panel, so Awake needs MainCanvas available through
        /// UGUIComponent.
        /// </summary>
        private Button MainZuoqiBtn; 
        
        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            PetContent = monoReference.GetGameObject("PetContent");
            useBtn = monoReference.GetButton("UseBtn").gameObject;
            recycleBtn = monoReference.GetButton("RecycleBtn").gameObject;
            DestoryBtn = monoReference.GetButton("DestoryBtn").gameObject;
            tipWindow = monoReference.GetGameObject("tipWindow");
            // The close button and the background mask both just hide the panel.
            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("CloseMask").onClick.AddSingleListener(OnCloseBtn);
            MainZuoqiBtn = ETModel.UnityEngineExtend.GetMonoReference(UGUIComponent.Instance.GetUI("MainCanvas").Panel).GetButton("ZuoQiBtn");
            // These clicks change only local UI state through the Temp handlers; they send no
            // request.
            monoReference.GetButton("UseBtn").onClick.AddSingleListener(OnUseBtnTemp);
            monoReference.GetButton("RecycleBtn").onClick.AddSingleListener(OnRecycleBtnTemp);
            nameText = monoReference.GetText("nameText");
            levelText = monoReference.GetText("levelText");
            expText = monoReference.GetText("expText");
            strText = monoReference.GetText("strText");
            agiText = monoReference.GetText("agiText");
            vitText = monoReference.GetText("vitText");
            intText = monoReference.GetText("intText");
            isSelectText = monoReference.GetText("isSelectText");
            skill1Img = monoReference.GetImage("skill1Img");
            skill2Img = monoReference.GetImage("skill2Img");
            skill3Img = monoReference.GetImage("skill3Img");
            // The "select a pet" hint starts hidden.
            isSelectText.gameObject.SetActive(false);
            for (int i = 0; i < PetContent.transform.childCount; i++)
            {        
                PetContent.transform.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                });
            }
        }

        /// <summary>
        /// 出战展示按钮
        /// </summary>
        public void OnUseBtnTemp()
        {
            // Mirrors OnRecycleBtnTemp: one shows recycle and the main-canvas button, the other
            // shows use and hides it.
            ShowRecycleBtn();
            MainZuoqiBtn.gameObject.SetActive(true);
        }
        
        public void OnRecycleBtnTemp()
        {
            ShowUseBtn();
            MainZuoqiBtn.gameObject.SetActive(false);
        }

        

        #region UIEvent

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("ZuoQiCanvas");
        }

        /// <summary>
        /// 左限按钮 向左移动皮肤页
        /// </summary>
        private void OnLeftBtn()
        {
            if (currPageIndex >= PetContent.transform.childCount)
            {
                MoveToIndex(currPageIndex - 1);
            }
        }

        /// <summary>
        /// 右按钮 向右移动皮肤页
        /// </summary>
        private void OnRightBtn()
        {
            if (currPageIndex < PetContent.transform.childCount)
            {
                MoveToIndex(PetContent.transform.childCount);
            }
            else
            {
                MoveToIndex(currPageIndex + 1);
            }
        }

        /// <summary>
        /// 提示窗确定按钮
        /// </summary>
        private void OnYesBtn()
        {
            //发消息
            Request_Discard_Pets_In_Backpack_26002 request = new Request_Discard_Pets_In_Backpack_26002();
            request.DiscardPetUUID = CurChooseInfo.UUID;
            SessionComponent.Instance.SendMessage(request);
            tipWindow.SetActive(false);
        }

        private void OnNoBtn()
        {
            tipWindow.SetActive(false);
        }

        /// <summary>
        /// 出战按钮回调
        /// </summary>
        private void OnUseBtn()
        {
            if (CurChooseInfo != null && UnitEntityComponent.Instance.LocalPetInfo == null)
            {
                Request_Release_Pet_To_The_Scene_26000 request = new Request_Release_Pet_To_The_Scene_26000();
                request.ReleasedPetUUID = CurChooseInfo.UUID;
                SessionComponent.Instance.SendMessage(request);
            }
            else if (UnitEntityComponent.Instance.LocalPetInfo != null)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas","Pet already summoned");
            }
            else
            {
                Log.Info("No pet selected for release");
            }
        }

        /// <summary>
        /// 召回按钮
        /// </summary>
        private void OnRecycleBtn()
        {
            if (CurChooseInfo != null)
            {
                Request_Take_Back_Pet_From_The_Scene_26001 request = new Request_Take_Back_Pet_From_The_Scene_26001();
                SessionComponent.Instance.SendMessage(request);
            }
            else
            {
                Log.Info("No pet selected for recycling");
            }
        }

        /// <summary>
        /// 销毁按钮
        /// </summary>
        private void OnDesotryBtn()
        {
            if (CurChooseInfo != null)
            {
                if (UnitEntityComponent.Instance.LocalPetInfo != null &&
                    CurChooseInfo.UUID == UnitEntityComponent.Instance.LocalPetInfo.UUID)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas","Please retrieve your pet before destroying it");
                    return;
                }

                tipWindow.SetActive(true);
            }
            else
            {
                Log.Info("No pet selected for discard");
            }
        }

        #endregion

        //刷新界面
        private void Refresh()
        {
            this.OnVisible();
        }
        
        public void ChoosePet(int petIndex)
        {
            // Indices at or past Count are ignored.
            if (petIndex < currPetInfo.Count)
            {
                PetInfo petInfo = currPetInfo[petIndex];
                currSelectIndex = petIndex;
                CurChooseInfo = petInfo;
                // Redraws at the current page so the selection marker follows the new
                // currSelectIndex.
                MoveToIndex(currPageIndex);
                if (petInfo.IsBattle)
                {
                    ShowRecycleBtn();
                }
                else
                {
                    ShowUseBtn();
                }
                DestoryBtn.SetActive(true);
                isSelectText.gameObject.SetActive(false);
                // The live entity, if one exists for this UUID, takes priority over the cached
                // property list.
                UnitEntity u = UnitEntityComponent.Instance.Get(petInfo.UUID);
                Config_Pet config = ConfigComponent.Instance.GetItem<Config_Pet>(petInfo.ConfigIndex);
                Config_PetInfo petConfig = ConfigComponent.Instance.GetItem<Config_PetInfo>(petInfo.ConfigIndex);
                // A missing pet config stops here after the buttons are updated, so the text still
                // shows the previously chosen pet.
                if (config == null)
                {
                    Debug.LogError("Pet ID not found：" + petInfo.ConfigIndex);
                    return;
                }

                // Every stat starts at 0, so a property missing from the cache is shown as 0.
                long level = 0;
                long exp = 0;
                long str = 0;
                long agi = 0;
                long vit = 0;
                long ene = 0;

                if (u != null)
                {
                    level = u.Property.ENTITY_PROP_LEVEL;
                    exp = u.Property.ENTITY_PROP_EXP;
                    str = u.Property.ENTITY_PROP_STR;
                    agi = u.Property.ENTITY_PROP_AGI;
                    vit = u.Property.ENTITY_PROP_VIT;
                    ene = u.Property.ENTITY_PROP_ENE;
                }
                else
                {
                    // Unknown property ids are ignored; if the same id appears twice, the later
                    // value wins.
                    foreach (var item in GlobalDataManager.CacheUnitEnityProperty[petInfo.UUID])
                    {
                        switch ((MessageEntityPropID) item.PropID)
                        {
                            case MessageEntityPropID.ENTITY_PROP_LEVEL:
                                level = item.Value;
                                break;
                            case MessageEntityPropID.ENTITY_PROP_EXP:
                                exp = item.Value;
                                break;
                            case MessageEntityPropID.ENTITY_PROP_STR:
                                str = item.Value;
                                break;
                            case MessageEntityPropID.ENTITY_PROP_AGI:
                                agi = item.Value;
                                break;
                            case MessageEntityPropID.ENTITY_PROP_VIT:
                                vit = item.Value;
                                break;
                            case MessageEntityPropID.ENTITY_PROP_ENE:
                                ene = item.Value;
                                break;
                        }
                    }
                }

                nameText.text = config.PetName;
                // Gives text such as "5Level", with no space.
                levelText.text = level + "Level";
                // Shows current experience over the level's cap; level 5 with 120 exp shows "120/"
                // followed by GetMaxExp(5).
                expText.text = exp + "/" + GlobalDataManager.GetMaxExp(level);
                strText.text = str.ToString();
                agiText.text = agi.ToString();
                vitText.text = vit.ToString();
                intText.text = ene.ToString();
                // A missing PetInfo config returns after the stats are filled, leaving the skill
                // icons from the previous selection.
                if (petConfig == null)
                {
                    Debug.LogError("PetInfo not found, Pet ID missing：" + petInfo.ConfigIndex);
                    return;
                }
                
                // Each skill icon is shown only when its skill config is found; when it is not,
                // the image is hidden and its old sprite is left in place.
                Config_Skill skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(petConfig.Skill_0);
                if (skillConfig != null)
                {
                    skill1Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons)
                        .GetSprite(skillConfig.Icon);
                }
                skill1Img.gameObject.SetActive(skillConfig != null);
                
                 skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(petConfig.Skill_1);
                if (skillConfig != null)
                {
                    skill2Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons)
                        .GetSprite(skillConfig.Icon);
                } 
                skill2Img.gameObject.SetActive(skillConfig != null);
                
                 skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(petConfig.Skill_2);
                  if (skillConfig != null)
                {
                    skill3Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons)
                        .GetSprite(skillConfig.Icon);
                } 
                skill3Img.gameObject.SetActive(skillConfig != null);
            }
        }
        
        /// <summary>
        /// ShowUseBtn and ShowRecycleBtn always leave exactly one of the two buttons visible.
        /// </summary>
        public void ShowUseBtn()
        {
            useBtn.SetActive(true);
            recycleBtn.SetActive(false);
        }

        public void ShowRecycleBtn()
        {
            useBtn.SetActive(false);
            recycleBtn.SetActive(true);
        }


        public override void Dispose()
        {
            // Guards against a second Dispose so base.Dispose runs only once.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            Game.EventManager.RemoveEventHandler("PET_DATA_REFRESH", Refresh);
        }

        public void OnVisible()
        {
            // Both OnVisible overloads only block role movement; the data argument is not read.
            GlobalDataManager.RoleCanMove = false;
        }

        //根据idx移动到指定页面
        private void MoveToIndex(int index)
        {
            // Indices at or past currPetInfo.Count leave the strip unchanged.
            if (index < currPetInfo.Count)
            {
                currPageIndex = index;
                ClearItemPanel();

                int tempIndex = 0;
                // The first slot shows entry index-3 once index reaches 4, otherwise entry 0. With
                // six slots, index 5 shows entries 2 to 7 and index 3 shows entries 0 to 5.
                if (index >= 4)
                {
                    tempIndex = index - 3;
                }

                for (int i = 0; i < PetContent.transform.childCount; i++)
                {
                    bool isHasitem = true;
                    // Slots past the end of currPetInfo, or whose entry has no pet config, are
                    // drawn with no icon.
                    if (tempIndex < currPetInfo.Count)
                    {
                        Config_Pet config = ConfigComponent.Instance.GetItem<Config_Pet>(currPetInfo[tempIndex].ConfigIndex);
                        if (config != null)
                        {
                            // Only filled slots can get the marker; ClearItemPanel has already
                            // turned it off everywhere.
                            PetContent.transform.GetChild(i).Find("select").gameObject.SetActive(tempIndex == currSelectIndex);
                            PetContent.transform.GetChild(i).Find("icon").GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.PetIcons).GetSprite(config.IconResName); 
                            PetContent.transform.GetChild(i).Find("icon").gameObject.SetActive(true);
                        }
                        else
                        {
                            isHasitem = false;
                        }
                    }
                    else
                    {
                        isHasitem = false;
                    }

                    if (!isHasitem)
                    {
                        PetContent.transform.GetChild(i).Find("icon").gameObject.SetActive(false);
                    }

                    tempIndex++;
                }
            }
        }

        /// <summary>
        /// 清空子选项状态
        /// </summary>
        private void ClearItemPanel()
        {
            // Resets the marker and icon on every slot so no slot keeps state from the previous
            // draw.
            for (int i = 0; i < PetContent.transform.childCount; i++)
            {
                PetContent.transform.GetChild(i).Find("select").gameObject.SetActive(false);
                PetContent.transform.GetChild(i).Find("icon").gameObject.SetActive(false);
            }
        }

        private void ClearView()
        {
            nameText.text = "--";
            levelText.text = "--";
            expText.text = "--";
            strText.text = "--";
            agiText.text = "--";
            vitText.text = "--";
            intText.text = "--";
            skill1Img.gameObject.SetActive(false);
            skill2Img.gameObject.SetActive(false);
            skill3Img.gameObject.SetActive(false);
            useBtn.SetActive(false);
            recycleBtn.SetActive(false);
            DestoryBtn.SetActive(false);
            isSelectText.gameObject.SetActive(true);
        }

        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
        }
        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
            // Only the chosen pet is dropped; currSelectIndex and currPageIndex keep their values
            // for the next showing.
            CurChooseInfo = null;
        }
    }
}
