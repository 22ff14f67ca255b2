/*
 * Drives the DCenter HUD panel. Awake wires its buttons, caches its images and texts, and
 * subscribes to local-role property and first-charge events, which Dispose removes again. Update
 * runs every frame: it refreshes the HP, MP, SD, AG and experience bars every 0.1 s, counts down
 * an on-screen deadline timer, ticks shared GlobalDataManager durations once per second, and maps
 * the R, 5 and 6 keys to mount and potion use. Potion and mount actions all end as a use-item
 * request carrying a bag item key, chosen by the SetHPVial, SetMPVial and SetAntidoteVial scans of
 * GlobalDataManager.KnapsackItems. The right-hand menu works with inline RContent buttons, and
 * optional standalone frames hide their inline twins.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace ETHotfix
{
    /// <summary>
    /// Awake must run before Update and the event handlers, since every widget field is assigned
    /// there; the static instance points at the most recently awoken component.
    /// </summary>
    public class MainCanvasCenterDownPartComponent : Component, IAwake, IUGUIStatus, IUpdate
    {
        public static MainCanvasCenterDownPartComponent instance;
        RectTransform rContentTransform;
        MonoReference monoReference;
        MonoReference JiaZuPanelMono;

        Image hpImage, mpImage;
        Button hpBtn, mpBtn;
        Button FristChargeBtn;
        Image HPVial, MPVial, AntidoteVial, ExpBar;
        Image SDImage, AGImage, SDImages, AGImages;
        Text SDText, AGText;
        /// <summary>
        /// Anchored position and size of RightBtns, captured in Awake so OnFlexBtn can restore them
        /// after collapsing the width to zero.
        /// </summary>
        Vector3 rightRectInitVector;
        Vector2 rightRectInitSizeDelta;
        RectTransform rightRectTransfrom;
        UnitEntity role;
         GameObject DRSkillbtns;       
        GameObject FuBenTimePanel;
        Text fubenTimerText;
        /// <summary>
        /// Composite format applied by UpdateShowTime, with the remaining TimeSpan as argument {0};
        /// set by StartFubenTimer or StartTimer.
        /// </summary>
        string fubenTimerFormatStr="";
        TimeSpan fubenTimerSpan;
         /// <summary>
         /// Deadline in TimeHelper.ClientNow milliseconds; while startFubenTimer is set, Update
         /// derives the remaining time from it each frame.
         /// </summary>
         long timerOverTime;
        /// <summary>
        /// Seconds accumulated toward the next one-second tick of the shared durations; reset to 0
        /// on each tick, so any overshoot past 1 s is dropped.
        /// </summary>
        float fubenUpdateTimer;
        float diankaUpdateTimer;
        bool startFubenTimer;
        /// <summary>
        /// Skill buttons that the hide toggle fades and disables; filled once in Awake.
        /// </summary>
        List<Transform> hideBtns=new  List<Transform>();
         /// <summary>
         /// True means the extra skill buttons are shown. A stored 0, which is also the PlayerPrefs
         /// default when the key is absent, starts them visible, and OnHideSkillBtn writes 1 when
         /// hiding and 0 when showing.
         /// </summary>
         bool isHide = PlayerPrefs.GetInt("isHide") == 0;

         /// <summary>
         /// Open state of the standalone sub-menu; InitRightButtons starts it false and
         /// OnStandaloneMenuToggle flips it.
         /// </summary>
         bool standaloneSubMenuOpen;
         public GameObject TogMouts;
         /// <summary>
         /// Bag key of the mount to use; 0 means unset, in which case UserMount picks the first
         /// owned mount and keeps it.
         /// </summary>
         public long  mountUUID;
        public void Awake()
        {
            instance = this;
            // All later lookups go through this reference to the DCenter child of the parent UI
            // panel, and Toggle depends on this field already being set.
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("DCenter").GetMonoReference();
            JiaZuPanelMono = monoReference.GetGameObject("JiaZuPanel").GetMonoReference();
            // Kept hidden until OnJiaZuBtn opens it and fills its labels.
            JiaZuPanelMono.gameObject.SetActive(false);
            monoReference.GetButton("ShopBtn").onClick.AddSingleListener(OnShopBtn);
            monoReference.GetButton("FristChargeBtn").onClick.AddSingleListener(OnFristChargeBtn);
            monoReference.GetButton("GashaponBtn").onClick.AddSingleListener(OnGashaponBtn);
            monoReference.GetButton("GashaponBtn2").onClick.AddSingleListener(OnGashaponBtn2);
            
            // GashaponBtn2 gets its handler but starts hidden; when clicked it opens the second
            // window of the same canvas that GashaponBtn uses.
            monoReference.GetButton("GashaponBtn2").gameObject.SetActive(false);
            JiaZuPanelMono.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn_JiaZuPanel);
            JiaZuPanelMono.GetButton("YiHuaGongBtn").onClick.AddSingleListener(OnYiHuaGongBtn);
            JiaZuPanelMono.GetButton("XiaoYaoGongBtn").onClick.AddSingleListener(OnXiaoYaoGongBtn);
            JiaZuPanelMono.GetButton("TaoHuaDaoBtn").onClick.AddSingleListener(OnTaoHuaDaoBtn);
            JiaZuPanelMono.GetButton("TianShanBtn").onClick.AddSingleListener(OnTianShanBtn);
            FristChargeBtn = monoReference.GetButton("FristChargeBtn");
            monoReference.GetButton("JiShouBtn").onClick.AddSingleListener(OpenJishou);
            monoReference.GetButton("JiShouBtn").interactable = true;
            monoReference.GetButton("btn_Rank").onClick.AddSingleListener(OpenRank);
            monoReference.GetButton("btn_Rank").gameObject.SetActive(false);
            monoReference.GetButton("DuiHuan_Btn").onClick.AddSingleListener(() => UGUIComponent.Instance.VisibleUI("ConversionCodeCanvas"));
            monoReference.GetToggle("Tog_Mount").onValueChanged.AddSingleListener(this.UserMount);
            this.TogMouts = monoReference.GetToggle("Tog_Mount").gameObject;
            this.TogMouts.SetActive(GlobalDataManager.OwnMounts.Count != 0);
            this.TogMouts.SetActive(false);
            // Sends the stored transform-effect display setting to the server once each time this
            // component awakes.
            SessionComponent.Instance.SendMessage(new C2G_SwitchTransformEffectDisplayed_23122() { NotDisplayed = GameSetInfoTools.IsCloseBianShen });

            DRSkillbtns =monoReference.GetGameObject("DRBtns");
            // Collects DRBtns children from index 5 up to but excluding the last child; with 9
            // children that is indices 5 to 7. The first five children and the last one are never
            // hidden.
            for (int i = 5; i < DRSkillbtns.transform.childCount-1; i++)
            {
                hideBtns.Add(DRSkillbtns.transform.GetChild(i).transform);
                // When the stored preference says hidden, each collected button has its Button
                // disabled and its own Image faded to transparent over one second.
                if (!isHide)
                {
                    DRSkillbtns.transform.GetChild(i).GetComponent<Button>().enabled = isHide;
                    DRSkillbtns.transform.GetChild(i).GetComponent<Image>().DOFade(0, 1);
                }
                   
            }
            
            FuBenTimePanel = monoReference.GetGameObject("FuBenTimePanel");
            fubenTimerText = monoReference.GetText("fubenTimerText");
            FuBenTimePanel.SetActive(false);   
            monoReference.GetButton("HideasSkillbtn").onClick.AddSingleListener(OnHideSkillBtn);
       
            hpImage = monoReference.GetImage("HPImage");
            mpImage = monoReference.GetImage("MPImage");
            SDImage = monoReference.GetImage ("SDImage_Left");
            SDImage.fillAmount = 1;
            SDImages = monoReference.GetImage ("huang");
            SDImages.fillAmount = 1;
            AGImage = monoReference.GetImage ("AGImage_Right");
            AGImage.fillAmount = 1;
            AGImages = monoReference.GetImage ("zi");
            AGImages.fillAmount = 1;
            ExpBar = monoReference.GetImage("ExpBar");
            ExpBar.fillAmount = 0;

            SDText = monoReference.GetText("SDText");
            SDText.text ="";
            AGText = monoReference.GetText("AGText");
            AGText.text = "";

            // RContent must be resolved before InitRightButtons, which counts and indexes its
            // children.
            rContentTransform = monoReference.GetImage("RContent").GetComponent<RectTransform>();
            InitLeftButtons(monoReference.GetGameObject("LeftBtns"));
            InitRightButtons(monoReference);

            // Property changes redraw the bars at once, in addition to the 0.1 s polling in
            // Update; both handlers are removed in Dispose.
            Game.EventManager.AddEventHandler(EventTypeId.LOCALROLE_SET_PROPERTY.ToString(), RefreshLocalRoleInfo);
            Game.EventManager.AddEventHandler("PLAYER_HAVE_FRIST_CHANGE", HidFristChangeBtn);

            rightRectTransfrom =monoReference.GetGameObject("RightBtns").GetComponent<RectTransform>();
            rightRectInitVector = rightRectTransfrom.anchoredPosition;
            rightRectInitSizeDelta = rightRectTransfrom.sizeDelta;
            // Covers players who already had the first charge when this panel loaded; later cases
            // arrive through the PLAYER_HAVE_FRIST_CHANGE event.
            if (GlobalDataManager.HasFirstCharge)
            {
                HidFristChangeBtn();
            }

        }

        /// <summary>
        /// Sends a use-item request for the chosen mount. The isUser value is not read, so toggling
        /// Tog_Mount on, toggling it off and pressing R all send the same request; with no owned
        /// mounts nothing is sent.
        /// </summary>
        public void UserMount(bool isUser)
        {
            //如果没有坐骑返回
            if (GlobalDataManager.OwnMounts.Count == 0)
            {
                return;
            }

            // Only the first call picks a default; after that the cached key is reused even if
            // OwnMounts changes.
            if (this.mountUUID == 0)
            {
                mountUUID = GlobalDataManager.OwnMounts[0];
            }
            SessionComponent.Instance.SendMessage(new Request_Player_Use_Item_In_The_Backpack_23105()
            {
                ItemUuidUsed = this.mountUUID
            });
        }



        private void OpenRank()
        {
            UGUIComponent.Instance.VisibleUI("RankCanvas");
        }


        /// <summary>
        /// Opens the consignment canvas and then the knapsack canvas, in that order.
        /// </summary>
        private static void OpenJishou()
        {
            UGUIComponent.Instance.VisibleUI("ConsignmentCanvas_1");
            UGUIComponent .Instance.VisibleUI ("KnapsackCanvas");
        }


        /// <summary>
        /// Arms the shared countdown: the deadline is now plus the span. Setting startFubenTimer
        /// last hands control to Update, which reformats each frame with the m:s format so later
        /// frames match this initial text.
        /// </summary>
        public void StartFubenTimer(TimeSpan timespan)
        {
            this.fubenTimerSpan = timespan;
            FuBenTimePanel.SetActive(true);
            this.fubenTimerText.gameObject.SetActive(true);
            this.timerOverTime = TimeHelper.ClientNow() + (long)timespan.TotalMilliseconds;
            this.fubenTimerFormatStr = "{0:m\\:s}";
            // Minutes and Seconds are not zero-padded, so 5 min 7 s shows as "5:7". Hours are
            // dropped.
            this.fubenTimerText.text = this.fubenTimerSpan.Minutes + ":" + this.fubenTimerSpan.Seconds;
            startFubenTimer = true;
        }

        /// <summary>
        /// Hides the whole timer panel and stops Update from recomputing, leaving the text at its
        /// last value; Update also calls this when the deadline passes.
        /// </summary>
        public void StopFubenTimer()
        {
            Log.Info("stopFubenTimer");
            this.FuBenTimePanel.SetActive(false);
            this.startFubenTimer = false;
        }
        //开启一个时间显示
        public  void StartTimer(TimeSpan timeSpan,string formattext)
        {
            this.timerOverTime  = TimeHelper.ClientNow()+(long)timeSpan.TotalMilliseconds;
            this.fubenTimerSpan = timeSpan;
            FuBenTimePanel.SetActive(true);
            this.fubenTimerText.gameObject.SetActive(true);
            this.fubenTimerFormatStr = formattext;
            UpdateShowTime();
            startFubenTimer = true;
        }
        //开启密藏一个时间显示
        public  void SartTreasure_MapTimer(TimeSpan timeSpan, string tiptext)
        {
           
            // Appends a green h:mm:ss field to the caller's tip; for example, 1 h 5 min 3 s left
            // renders the time as 1:05:03. The h specifier is the hours component, so whole days
            // are not shown.
            string fromatStr = tiptext + " <color=#3DFD40>{0:h\\:mm\\:ss}</color>";
            this.StartTimer(timeSpan, fromatStr);
        }
        //刷新时间
        public void UpdateShowTime()
        {
           
            // Formats the current span with whatever format the last StartTimer or StartFubenTimer
            // call stored.
            this.fubenTimerText.text =string.Format(this.fubenTimerFormatStr, this.fubenTimerSpan);
        }

      /// <summary>
      /// Returns unpadded minutes:seconds text and marks the countdown as running. A span is stored
      /// only when no countdown was already running. timerOverTime is not changed here, so the next
      /// Update recomputes the span from the deadline left by an earlier start call.
      /// </summary>
      public string ShowTime(TimeSpan timeSpan)
        {
            if (!this.startFubenTimer)
            {
                this.fubenTimerSpan = timeSpan;
            }
            this.startFubenTimer = true;
            return  this.fubenTimerSpan.Minutes + ":" + this.fubenTimerSpan.Seconds;
        }
        //结束一个时间显示
        public  void FinishTreasure_MapTimer()
        {
            if (FuBenTimePanel.activeSelf)
            {
                FuBenTimePanel.SetActive(false);
            }           
                               
            this.startFubenTimer = false;
        }


       /// <summary>
       /// Flips isHide, saves the new state to PlayerPrefs, then applies it to every collected
       /// button. Button.enabled follows isHide, and both the button's Image and its first child's
       /// Image fade to 0 or 1 over one second, so each button needs a first child carrying an
       /// Image.
       /// </summary>
       private void OnHideSkillBtn()
        {
            if (isHide)
            {
                isHide =! isHide;
                PlayerPrefs.SetInt("isHide", 1);
                for (int i = 0; i < hideBtns.Count; i++)
                {
                    
                    hideBtns[i].gameObject.GetComponent<Button>().enabled = isHide;
                    hideBtns[i].gameObject.transform.GetChild(0).GetComponent<Image>().DOFade(0, 1);
                    hideBtns[i].gameObject.GetComponent<Image>().DOFade(0, 1);
                }    
            }
            else
            {
                isHide = !isHide;
                PlayerPrefs.SetInt("isHide", 0);
                for (int i = 0; i < hideBtns.Count; i++)
                {
                    
                    hideBtns[i].gameObject.GetComponent<Button>().enabled = isHide;
                    hideBtns[i].gameObject.transform.GetChild(0).GetComponent<Image>().DOFade(1, 1);
                    hideBtns[i].gameObject.GetComponent<Image>().DOFade(1, 1);
                }

            }
                      
        }
        

        /// <summary>
        /// Each family button records a scene name in GlobalDataManager.FamilySceneName before
        /// asking the server to move the player. The index sent is 100 for YiHuaGong, 101 for
        /// XiaoYaoGong, 102 for TaoHuaDao and 103 for TianShan.
        /// </summary>
        private void OnTianShanBtn()
        {
            GlobalDataManager.FamilySceneName = "Tianshan";
            this.TransfarSceneBtn(103);
          
        }

        private void OnTaoHuaDaoBtn()
        {
            GlobalDataManager.FamilySceneName = "Peach Blossom Island";
            this.TransfarSceneBtn(102);
           
        }

        private void OnXiaoYaoGongBtn()
        {
            GlobalDataManager.FamilySceneName = "Xiaoyao Palace";
            this.TransfarSceneBtn(101);
           
        }
        private void OnYiHuaGongBtn()
        {
            GlobalDataManager.FamilySceneName = "Yihua Palace";
            this.TransfarSceneBtn(100);
          
        }

        /// <summary>
        /// Sends the move request with sceneId as TargetIndex and hides JiaZuNPCCanvas; the JiaZu
        /// panel in this HUD stays open.
        /// </summary>
        private void TransfarSceneBtn(int sceneId)
        {
            var message = new Scene_Move_Player_To_Target_Area_Request_22029();
            message.TargetIndex = sceneId;
            SessionComponent.Instance.SendMessage(message);
            UGUIComponent.Instance.InVisibilityUI("JiaZuNPCCanvas");     

        }

        /// <summary>
        /// Labels the four JiaZu buttons from the family list by FanmilyType: 2 is YiHuaGong, 3
        /// TianShan, 4 TaoHuaDao and 5 XiaoYaoGong. Other types are recorded in btnIndex but touch
        /// no button.
        /// </summary>
        private void SetBtnTxt()
        {

            List<int> btnIndex = new List<int>();
            for (int i = 0; i < SimpleSingleton<FamilyDataLists>.Instance.familyList.Count; i++)
            {
                FamilyData familyData = SimpleSingleton<FamilyDataLists>.Instance.familyList[i];
                if (familyData.FanmilyType == 2)
                {
                    JiaZuPanelMono.GetButton("YiHuaGongBtn").transform.Find("Text").GetComponent<Text>().text = familyData.FamilyName;
                }
                if (familyData.FanmilyType == 3)
                {
                    JiaZuPanelMono.GetButton("TianShanBtn").transform.Find("Text").GetComponent<Text>().text = familyData.FamilyName;
                }
                if (familyData.FanmilyType == 4)
                {
                    JiaZuPanelMono.GetButton("TaoHuaDaoBtn").transform.Find("Text").GetComponent<Text>().text = familyData.FamilyName;
                }
                if (familyData.FanmilyType ==5)
                {
                    JiaZuPanelMono.GetButton("XiaoYaoGongBtn").transform.Find("Text").GetComponent<Text>().text = familyData.FamilyName;
                }

                btnIndex.Add(familyData.FanmilyType);
            }
            List<int> surBtn = new List<int>() { 2, 3, 4, 5 };
            // The empty-label pass runs only when the list does not have exactly four entries,
            // whatever their types. Example: types {2, 5} leave {3, 4} in surBtn, so TianShan and
            // TaoHuaDao show "Family Empty".
            if (btnIndex.Count != 4)
            {
                for (int i = 0; i < btnIndex.Count; i++)
                {
                    int index1 = btnIndex[i];
                    if (surBtn.Contains(index1))
                    {
                        surBtn.Remove(index1);
                    }
                }
                for (int i = 0; i < surBtn.Count; i++)
                {
                    int index2 = surBtn[i];
                    if (index2 == 2)
                    {
                        JiaZuPanelMono.GetButton("YiHuaGongBtn").transform.Find("Text").GetComponent<Text>().text ="Family Empty";
                    }
                    if (index2 == 3)
                    {
                        JiaZuPanelMono.GetButton("TianShanBtn").transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    }
                    if (index2 == 4)
                    {
                        JiaZuPanelMono.GetButton("TaoHuaDaoBtn").transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    }
                    if (index2 ==5)
                    {
                        JiaZuPanelMono.GetButton("XiaoYaoGongBtn").transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    }

                }
            }
        }

        private void OnCloseBtn_JiaZuPanel()
        {
            JiaZuPanelMono.gameObject.SetActive(false);
        }

        /// <summary>
        /// Handler for both the first-charge event and the Awake check; nothing in this component
        /// shows the button again.
        /// </summary>
        private void HidFristChangeBtn()
        {
            FristChargeBtn.gameObject.SetActive(false);
        }

        /// <summary>
        /// If the opened canvas lacks ChouJiangCanvasComponent, the null-conditional call skips
        /// ShowWindow and the canvas opens without a chosen window.
        /// </summary>
        private void OnGashaponBtn()
        {
            var chouJiangCanvas = UGUIComponent.Instance.VisibleUI("ChouJiangCanvas");
            var chouJiangCanvasComponent = chouJiangCanvas.GetComponent<ChouJiangCanvasComponent>();
            chouJiangCanvasComponent?.ShowWindow(WindowType.first);

        }

        private void OnGashaponBtn2()
        {
            var chouJiangCanvas = UGUIComponent.Instance.VisibleUI("ChouJiangCanvas");

            chouJiangCanvas.GetComponent<ChouJiangCanvasComponent>()?.ShowWindow(WindowType.second);

        }

        private void OnFristChargeBtn()
        {

            UGUIComponent.Instance.VisibleUI("FristChargeCanvas");
        }
        /// <summary>
        /// Fill is current experience over the level's maximum; for example, 250 of 1000 gives
        /// 0.25. The local role is cached in role on each call.
        /// </summary>
        void RefreshExpBar()
        {
            if (UnitEntityComponent.Instance.LocalRole == null)
                return;
            this.role = UnitEntityComponent.Instance.LocalRole;
            long level = this.role.Property.ENTITY_PROP_LEVEL;

            long maxExp = GlobalDataManager.GetMaxExp(level);
            float propPercent = this.role.Property.ENTITY_PROP_EXP / (float)maxExp;
            ExpBar.fillAmount = propPercent;

        }
        void OnShopBtn()
        {
            UGUIComponent.Instance.VisibleUI("TopupShopCanvas");
        }


        /// <summary>
        /// When flexed, pins the right button block to x 0 with zero width while keeping its y and
        /// height; otherwise restores the position and size captured in Awake.
        /// </summary>
        void OnFlexBtn(bool isflex)
        {
            if (isflex)
            {
                rightRectTransfrom.anchoredPosition = new Vector2(0, rightRectInitVector.y);
                rightRectTransfrom.sizeDelta = new Vector2(0, rightRectInitSizeDelta.y);
            }
            else
            {
                rightRectTransfrom.anchoredPosition = rightRectInitVector;
                rightRectTransfrom.sizeDelta = rightRectInitSizeDelta;
            }
        }

        /// <summary>
        /// LeftBtns children 0, 1 and 2 must be the HP, MP and antidote vials, each with Image and
        /// Text children, plus a skillId child on HP and MP. The "5" and "6" labels match the
        /// Alpha5/Keypad5 and Alpha6/Keypad6 keys handled in Update.
        /// </summary>
        void InitLeftButtons(GameObject go)
        {

            HPVial = go.transform.GetChild(0).GetComponent<Image>();
            MPVial = go.transform.GetChild(1).GetComponent<Image>();
            AntidoteVial = go.transform.GetChild(2).GetComponent<Image>();

            this.hpBtn = this.HPVial.transform.Find("Image").GetComponent<Button>();
            this.mpBtn = this.MPVial.transform.Find("Image").GetComponent<Button>();
            Button antiBtn = this.AntidoteVial.transform.Find("Image").GetComponent<Button>();
            this.HPVial.transform.Find("skillId").GetComponent<Text>().text = "5";
            this.MPVial.transform.Find("skillId").GetComponent<Text>().text = "6";
            // The handlers read hpCount and hpUID when clicked, not when bound, so later SetHPVial
            // calls change which item is used. A count of 0 blocks the request, and the count is
            // refreshed only by SetHPVial, never by sending.
            this.hpBtn.onClick.AddSingleListener(() =>
            {
                if (this.hpCount > 0)
                {
                    SessionComponent.Instance.SendMessage(
                new Request_Player_Use_Item_In_The_Backpack_23105() { ItemUuidUsed = this.hpUID });
                }
            });
            this.mpBtn.onClick.AddSingleListener(() =>
            {
                if (this.mpCount > 0)
                {
                    SessionComponent.Instance.SendMessage(
          new Request_Player_Use_Item_In_The_Backpack_23105() { ItemUuidUsed = this.mpUID });
                }
            });
            // The antidote button clears all existing listeners before adding this one, so only
            // this handler runs.
            antiBtn.onClick.RemoveAllListeners();
            antiBtn.onClick.AddListener(() =>
            {
                if (this.antidoteCount > 0)
                {
                    SessionComponent.Instance.SendMessage(
          new Request_Player_Use_Item_In_The_Backpack_23105() { ItemUuidUsed = this.antiUID });
                }
            });

            // Initial counts and keys come from the bag contents at Awake time.
            this.SetHPVial();
            this.SetMPVial();
            this.SetAntidoteVial();
        }

        /// <summary>
        /// Prefers the highest HPIds tier in the bag. Tiers are tried from the last index down, and
        /// for each tier the first bag entry with that ConfigId supplies the key and quantity.
        /// Example: with three tiers and the bag holding only tier index 1 with quantity 12, the
        /// result is level 2, count 12. With no match, level stays 3, count 0, and hpUID keeps its
        /// previous value.
        /// </summary>
        public void SetHPVial()
        {


            int level = 3;
            int count = 0;
            for (int i = GlobalDataManager.HPIds.Count - 1; i >= 0; i--)
            {
                foreach (var item in GlobalDataManager.KnapsackItems)
                {
                    if (item.Value.ConfigId == GlobalDataManager.HPIds[i])
                    {
                        this.hpUID = item.Key;
                        level = i + 1;
                        count = item.Value.ITEM_VALUE_QUANTITY;
                        break;
                    }
                }
                // A matched entry with quantity 0 still overwrites hpUID but does not stop the
                // search, so a lower tier can replace it.
                if (count != 0)
                    break;
            }


            SetHPVial(level, count);
        }

        /// <summary>
        /// Same tier search as SetHPVial, over MPIds and writing mpUID.
        /// </summary>
        public void SetMPVial()
        {

            int level = 3;
            int count = 0;
            for (int i = GlobalDataManager.MPIds.Count - 1; i >= 0; i--)
            {
                foreach (var item in GlobalDataManager.KnapsackItems)
                {
                    if (item.Value.ConfigId == GlobalDataManager.MPIds[i])
                    {
                        this.mpUID = item.Key;
                        level = i + 1;
                        count = item.Value.ITEM_VALUE_QUANTITY;
                        break;
                    }
                }
                if (count != 0)
                    break;
            }

            SetMPVial(level, count);
        }

        /// <summary>
        /// Takes the first bag entry whose ConfigId equals JieDuId; with none, count is 0 and
        /// antiUID keeps its previous value.
        /// </summary>
        public void SetAntidoteVial()
        {

            int count = 0;
            foreach (var item in GlobalDataManager.KnapsackItems)
            {
                if (item.Value.ConfigId == GlobalDataManager.JieDuId)
                {
                    this.antiUID = item.Key;
                    count = item.Value.ITEM_VALUE_QUANTITY;
                    break;
                }

            }
            SetAntidoteVial(count);
        }
        /// <summary>
        /// Potion state read by the button handlers and key bindings: each count decides whether a
        /// use request is sent, and each UID is the bag key sent.
        /// </summary>
        int hpLv = 0, hpCount = 0;
        float hpStartTime = 0;
        long hpUID = 0;
        int mpLv = 0, mpCount = 0;
        float mpStartTime = 0;
        long mpUID = 0;
        int antidoteCount = 0;
        float antidoteStartTime = 0;
        long antiUID = 0;
        /// <summary>
        /// Stores level and count and redraws the vial. The sprite is always h2 whatever the level,
        /// set to native size and then scaled by 1.8.
        /// </summary>
        public void SetHPVial(int level, int count)
        {
            this.hpLv = level;
            this.hpCount = count;
            this.hpStartTime = Time.time;
            this.HPVial.transform.Find("Image").gameObject.SetActive(true);
            this.HPVial.transform.Find("Image").GetComponent<Image>().sprite = this.monoReference.GetSprite("h2");
            this.HPVial.transform.Find("Image").GetComponent<Image>().SetNativeSize();
            this.HPVial.transform.Find("Image").GetComponent<Image>().transform.localScale = Vector3.one * 1.8f;
            this.HPVial.transform.Find("Text").GetComponent<Text>().text = count.ToString();
        }

        /// <summary>
        /// MP counterpart without the extra scale, using sprite mp2 at native size.
        /// </summary>
        public void SetMPVial(int level, int count)
        {
            this.mpLv = level;
            this.mpCount = count;
            this.mpStartTime = Time.time;
            this.MPVial.transform.Find("Image").gameObject.SetActive(true);
            this.MPVial.transform.Find("Image").GetComponent<Image>().sprite = this.monoReference.GetSprite("mp2");
            this.MPVial.transform.Find("Image").GetComponent<Image>().SetNativeSize();
            this.MPVial.transform.Find("Text").GetComponent<Text>().text = count.ToString();
        }

        public void SetAntidoteVial(int count)
        {
            this.antidoteCount = count;
            this.antidoteStartTime = Time.time;
            this.AntidoteVial.transform.Find("Image").gameObject.SetActive(true);
            this.AntidoteVial.transform.Find("Text").GetComponent<Text>().text = count.ToString();
        }

        float printTimer;
        /// <summary>
        /// Set while SD is at 0, so the break sound plays only on the transition to 0.
        /// </summary>
        bool sdBroken;
        float printTime = 60;
        float refreshTimer = 0f;
        /// <summary>
        /// Throttles RefreshLocalRoleInfo from Update to about ten calls a second at most. The
        /// accumulator resets to 0, so with 0.3 s frames it fires on every frame.
        /// </summary>
        private const float REFRESH_INTERVAL = 0.1f; // Update every 0.1 seconds

        public void Update()
        {
           refreshTimer += Time.deltaTime;
        if (refreshTimer >= REFRESH_INTERVAL)
        {
            refreshTimer = 0f;
            RefreshLocalRoleInfo();
        }



            if (Input.GetKeyDown(KeyCode.R))
            {
                this.UserMount(true);

            }
            //TImeShow 
            if (this.startFubenTimer)
            {
                // Remaining time is the deadline minus now in milliseconds, times 10,000 ticks per
                // millisecond. Example: 90,000 ms left gives 900,000,000 ticks, which is 1 min 30
                // s. At or below zero the panel is hidden instead of drawing a negative time.
                this.fubenTimerSpan =  new TimeSpan((this.timerOverTime-TimeHelper.ClientNow()) * 10000);
                if (this.fubenTimerSpan.TotalSeconds > 0)
                {
                    this.UpdateShowTime();
                }
                else
                {
                    this.StopFubenTimer();
                }              
            }
            this.fubenUpdateTimer += Time.deltaTime;
            // Takes one second off tenmTime and fourExpTime when they are positive. The counter
            // resets to 0 rather than subtracting 1, so each tick waits for at least one full
            // second of frame time. A span with only 0.5 s left becomes -0.5 s and then stops.
            if (this.fubenUpdateTimer >= 1)
            {
                this.fubenUpdateTimer = 0;
                if (GlobalDataManager.tenmTime.TotalSeconds > 0)
                {
                    GlobalDataManager.tenmTime -= new TimeSpan(0, 0, 0, 1);
                }
                if (GlobalDataManager.fourExpTime.TotalSeconds > 0)
                {
                    GlobalDataManager.fourExpTime -= new TimeSpan(0, 0, 0, 1);
                }

            }
            //点卡时长统一管理
            this.diankaUpdateTimer += Time.deltaTime;
            // DiankaTime has its own accumulator with the same rule, so it ticks independently of
            // the two durations above.
            if (this.diankaUpdateTimer >= 1)
            {
                this.diankaUpdateTimer = 0;
                if (GlobalDataManager.DiankaTime.TotalSeconds > 0)
                {
                    GlobalDataManager.DiankaTime -= new TimeSpan(0, 0, 0, 1);
                }
            }

            // Same guarded request as the HP button handler, using the cached count and bag key.
            if (Input.GetKeyDown(KeyCode.Alpha5)|| Input.GetKeyDown(KeyCode.Keypad5))
            {
                if (this.hpCount > 0)
                {
                    SessionComponent.Instance.SendMessage(
                new Request_Player_Use_Item_In_The_Backpack_23105() { ItemUuidUsed = this.hpUID });
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6))
            {
                if (this.mpCount > 0)
                {
                    SessionComponent.Instance.SendMessage(
                new Request_Player_Use_Item_In_The_Backpack_23105() { ItemUuidUsed = this.mpUID });
                }
            }
        }

        /// <summary>
        /// Optional standalone buttons are looked up by name as direct children of the DCenter
        /// reference, except the map frame, which FindDescendant searches at any depth. Each
        /// standalone button found gets the same handler as its inline twin, and that inline twin
        /// is then hidden.
        /// </summary>
        void InitRightButtons(MonoReference monoReference)
        {
            var backpack1InlineTf = monoReference.transform.Find("Frame_Bag_Test");
            var backpack1InlineBtn = backpack1InlineTf != null ? backpack1InlineTf.GetComponent<Button>() : null;
            var useStandaloneBackpack1 = backpack1InlineBtn != null;
            var skill1InlineTf = monoReference.transform.Find("Frame_Skill_Test");
            var skill1InlineBtn = skill1InlineTf != null ? skill1InlineTf.GetComponent<Button>() : null;
            var useStandaloneSkill1 = skill1InlineBtn != null;
            var roleInfo1InlineTf = monoReference.transform.Find("Frame_RoleInfo_Test");
            var roleInfo1InlineBtn = roleInfo1InlineTf != null ? roleInfo1InlineTf.GetComponent<Button>() : null;
            var useStandaloneRoleInfo1 = roleInfo1InlineBtn != null;
            var friend1InlineTf = monoReference.transform.Find("Frame_Friend_Test");
            var friend1InlineBtn = friend1InlineTf != null ? friend1InlineTf.GetComponent<Button>() : null;
            var useStandaloneFriend1 = friend1InlineBtn != null;
            var pet1InlineTf = monoReference.transform.Find("Frame_Master_Test");
            var pet1InlineBtn = pet1InlineTf != null ? pet1InlineTf.GetComponent<Button>() : null;
            var useStandalonePet1 = pet1InlineBtn != null;
            var warAlliance1InlineTf = monoReference.transform.Find("Frame_Guild_Test");
            var warAlliance1InlineBtn = warAlliance1InlineTf != null ? warAlliance1InlineTf.GetComponent<Button>() : null;
            var useStandaloneWarAlliance1 = warAlliance1InlineBtn != null;
            var gameSet1InlineTf = monoReference.transform.Find("Frame_Setting_Test");
            var gameSet1InlineBtn = gameSet1InlineTf != null ? gameSet1InlineTf.GetComponent<Button>() : null;
            var useStandaloneGameSet1 = gameSet1InlineBtn != null;
            var map1InlineTf = FindDescendant(monoReference.transform, "Frame_Map_Test");
            var map1InlineBtn = map1InlineTf != null ? map1InlineTf.GetComponent<Button>() : null;

            var useStandaloneMap1 = map1InlineBtn != null;

            var rContentChildCount = rContentTransform.childCount;
            // Layout: optional inline backpack (ContentFrame) then 7 functional buttons.
            var useInlineBackpackSlot = rContentChildCount >= 8;
            // Example: 8 children means child 0 is the inline backpack and skill starts at 1; 7
            // children means there is no backpack slot and skill is child 0.
            var contentShift = useInlineBackpackSlot ? 1 : 0;

            if (useInlineBackpackSlot)
            {
                var inlineBackpackButton = rContentTransform.transform.GetChild(0);
                inlineBackpackButton.GetComponent<Button>().onClick.AddSingleListener(OnBackpackBtn);
                inlineBackpackButton.Find("Image").gameObject.SetActive(true);
                // A standalone backpack takes over from the inline one, which is hidden after its
                // handler is bound.
                if (useStandaloneBackpack1)
                    inlineBackpackButton.gameObject.SetActive(false);
            }

            if (useStandaloneBackpack1)
                backpack1InlineBtn.onClick.AddSingleListener(OnBackpackBtn);
            if (useStandaloneSkill1)
                skill1InlineBtn.onClick.AddSingleListener(OnSkillCanvasBtn);
            if (useStandaloneRoleInfo1)
                roleInfo1InlineBtn.onClick.AddSingleListener(OnRoleInfoCanvasBtn);
            if (useStandaloneFriend1)
                friend1InlineBtn.onClick.AddSingleListener(OnFriendCanvasBtn);
            if (useStandalonePet1)
                pet1InlineBtn.onClick.AddSingleListener(OnPetCanvasBtn);
            if (useStandaloneWarAlliance1)
                warAlliance1InlineBtn.onClick.AddSingleListener(OnWarAllianceBtn);
            if (useStandaloneGameSet1)
                gameSet1InlineBtn.onClick.AddSingleListener(OnGameSetCanvasBtn);
            if (useStandaloneMap1)
                map1InlineBtn.onClick.AddSingleListener(() => UGUIComponent.Instance.VisibleUI("SceneTranslateCanvas"));

            // The five standalone sub-menu frames start hidden; Toggle relies on the monoReference
            // field set earlier in Awake.
            standaloneSubMenuOpen = false;
            ApplyStandaloneSubMenuVisibility(false);
            var menuInlineTf = monoReference.transform.Find("Frame_Menu_Test");
            var menuInlineBtn = menuInlineTf != null ? menuInlineTf.GetComponent<Button>() : null;
            if (menuInlineBtn != null)
                menuInlineBtn.onClick.AddSingleListener(OnStandaloneMenuToggle);

            // Skill, Friend, RoleInfo, Master(Pet), WarAlliance, JiaZu, GameSet (offset by optional backpack).
            if (rContentChildCount < contentShift + 7)
            {
                Log.Error(
                    $"MainCanvas RContent: need at least {contentShift + 7} children (inline backpack slot={useInlineBackpackSlot}, standalone bag={useStandaloneBackpack1}), got {rContentChildCount}");
            }

            var skill1Btn = rContentTransform.transform.GetChild(contentShift);
            skill1Btn.GetComponent<Button>().onClick.AddSingleListener(OnSkillCanvasBtn);
            skill1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandaloneSkill1)
                skill1Btn.gameObject.SetActive(false);

            var Friend1Btn = rContentTransform.transform.GetChild(contentShift + 1);
            Friend1Btn.GetComponent<Button>().onClick.AddSingleListener(OnFriendCanvasBtn);
            Friend1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandaloneFriend1)
                Friend1Btn.gameObject.SetActive(false);
            var roleInfo1Btn = rContentTransform.transform.GetChild(contentShift + 2);


            roleInfo1Btn.GetComponent<Button>().onClick.AddSingleListener(OnRoleInfoCanvasBtn);
            roleInfo1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandaloneRoleInfo1)
               roleInfo1Btn.gameObject.SetActive(false);


            var pet1Btn = rContentTransform.transform.GetChild(contentShift + 3);
            pet1Btn.GetComponent<Button>().onClick.AddSingleListener(OnPetCanvasBtn);            
            pet1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandalonePet1)
                pet1Btn.gameObject.SetActive(false);

            var warAlliance1Btn = rContentTransform.transform.GetChild(contentShift + 4);
            warAlliance1Btn.GetComponent<Button>().onClick.AddSingleListener(OnWarAllianceBtn);
            warAlliance1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandaloneWarAlliance1)
                warAlliance1Btn.gameObject.SetActive(false);

            // JiaZu has no standalone twin, so its inline button always stays visible.
            var jiaZu1Btn = rContentTransform.transform.GetChild(contentShift + 5);
            jiaZu1Btn.GetComponent<Button>().onClick.AddSingleListener(OnJiaZuBtn);
            jiaZu1Btn.Find("Image").gameObject.SetActive(true);

            var gameSet1Btn = rContentTransform.transform.GetChild(contentShift + 6);
            gameSet1Btn.GetComponent<Button>().onClick.AddSingleListener(OnGameSetCanvasBtn);
            gameSet1Btn.Find("Image").gameObject.SetActive(true);
            if (useStandaloneGameSet1)
                gameSet1Btn.gameObject.SetActive(false);
        }

        private void OnStandaloneMenuToggle()
        {
            standaloneSubMenuOpen = !standaloneSubMenuOpen;
            ApplyStandaloneSubMenuVisibility(standaloneSubMenuOpen);
        }

        /// <summary>
        /// Only Friend, Master, Guild, Setting and Map are toggled, so standalone Backpack, Skill
        /// and RoleInfo stay visible; missing frames are skipped.
        /// </summary>
        private void ApplyStandaloneSubMenuVisibility(bool visible)
        {
            Toggle("Frame_Friend_Test", visible);
            Toggle("Frame_Master_Test", visible);
            Toggle("Frame_Guild_Test", visible);
            Toggle("Frame_Setting_Test", visible);
            Toggle("Frame_Map_Test", visible);
        }

        private void Toggle(string name, bool visible)
        {
            if (monoReference == null)
            {
                return;
            }

            var target = FindDescendant(monoReference.transform, name);

            if (target != null)
            {
                target.gameObject.SetActive(visible);
            }
        }

        /// <summary>
        /// Depth-first, pre-order search that includes root itself; it returns the first match, or
        /// null when no match exists.
        /// </summary>
        private static Transform FindDescendant(Transform root, string name)
        {
            if (root.name == name)
            {
                return root;
            }

            for (int i = 0; i < root.childCount; i++)
            {
                var found = FindDescendant(root.GetChild(i), name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the JiaZu panel and relabels its buttons from the current family list on every
        /// open.
        /// </summary>
        void OnJiaZuBtn()
        {
            JiaZuPanelMono.gameObject.SetActive(true);
            this.SetBtnTxt();
        }

        /// <summary>
        /// Shows a red notice on the main text line when there is no local role or its AllianceId
        /// is 0; otherwise asks the role's alliance component to show its alliance. The role must
        /// carry RoleWarAllianceComponent.
        /// </summary>
        void OnWarAllianceBtn()
        {
            var role = UnitEntityComponent.Instance.LocalRole;
            if (role == null)
            {
                Game.EventManager.BroadCastEvent<string>(EventTypeId.SHOW_MAINLB_TEXT.ToString(),
                    "<color=" + CommonDateExtend.GetHexText(GlobalDataManager.RedColor) + ">Not yet entered the game</color>");
                return;
            }

            if (role.GetComponent<RoleWarAllianceComponent>().Info.AllianceId == 0)
            {
                Game.EventManager.BroadCastEvent<string>(EventTypeId.SHOW_MAINLB_TEXT.ToString(),
                    "<color=" + CommonDateExtend.GetHexText(GlobalDataManager.RedColor) + ">Bạn chưa tham gia liên minh chiến!</color>");
                return;
            }

            role.GetComponent<RoleWarAllianceComponent>().ShowOwnAlliance();
        }

        public void OnInVisibility()
        {

        }

        /// <summary>
        /// Refreshes immediately on show, so the bars are current before the next throttled Update.
        /// </summary>
        public void OnVisible()
        {
            this.RefreshLocalRoleInfo();
        }

        public void OnVisible(object[] data)
        {

        }

        /// <summary>
        /// Called from Update every 0.1 s, from the property event and from OnVisible; returns
        /// early when there is no local role. Fills are value over maximum as floats, e.g. HP 450
        /// of 600 gives 0.75, and a maximum of 0 gives Infinity or NaN.
        /// </summary>
        void RefreshLocalRoleInfo()
        {
            

            if (UnitEntityComponent.Instance.LocalRole == null)
                return;
            UnitEnityProperty roleProp =  UnitEntityComponent.Instance.LocalRole.Property;

            float hp =  roleProp.ENTITY_PROP_HP/(float)roleProp.ENTITY_PROP_HP_MAX;
            float mp = roleProp.ENTITY_PROP_MP / (float)roleProp.ENTITY_PROP_MP_MAX;

            this.mpImage.fillAmount = mp;
            this.hpImage.fillAmount = hp;
            this.hpImage.transform.Find("Text").GetComponent<Text>().text = roleProp.ENTITY_PROP_HP.ToString();
            this.mpImage.transform.Find("Text").GetComponent<Text>().text = roleProp.ENTITY_PROP_MP.ToString();
            if (roleProp.ENTITY_PROP_SD == 0)
            {
                // Plays once when the shield reaches 0, not again until it has risen above 0.
                if (!this.sdBroken)
                    AudioOptionComponent.Instance.PlaySkill("sd_break");
                this.sdBroken = true;
            }
            else
            {
                this.sdBroken = false;
            }

            // The left and right SD and AG images get the same ratios, while the texts show the
            // raw values.
            SDImage.fillAmount = roleProp.ENTITY_PROP_SD / (float)roleProp.ENTITY_PROP_SD_MAX;
            AGImage.fillAmount = roleProp.ENTITY_PROP_AG / (float)roleProp.ENTITY_PROP_AG_MAX;
            AGImages.fillAmount =  roleProp.ENTITY_PROP_AG / (float)roleProp.ENTITY_PROP_AG_MAX;
            SDImages.fillAmount =  roleProp.ENTITY_PROP_SD / (float)roleProp.ENTITY_PROP_SD_MAX;
            SDText.text = string.Format("{0}", roleProp.ENTITY_PROP_SD);
            AGText.text = string.Format("{0}", roleProp.ENTITY_PROP_AG);

           
            // Auto-potion while on-hook: each enabled threshold the HP ratio is below invokes the
            // HP button separately. At 25% HP with all three enabled, three requests go out in one
            // refresh, and this repeats every refresh while HP stays low. Each invoke still needs
            // hpCount above 0.
            if (hp < 0.3f && RoleOnHookComponent.instance.isOnhooking == true && OnHookSetInfoTools.IsAuto_30 ==true)
                this.hpBtn.onClick.Invoke();
            if (hp < 0.5f && RoleOnHookComponent.instance.isOnhooking == true && OnHookSetInfoTools.IsAuto_50 == true)
                this.hpBtn.onClick.Invoke();
            if (hp < 0.8f && RoleOnHookComponent.instance.isOnhooking == true && OnHookSetInfoTools.IsAuto_80 == true)
                this.hpBtn.onClick.Invoke();
            // The MP check has no on-hook or setting condition: below 30% it invokes the MP button
            // on every refresh.
            if (mp < 0.3f)
                this.mpBtn.onClick.Invoke();

            this.RefreshExpBar();
        }

        /// <summary>
        /// Public way to trigger the same guarded MP use request as the button.
        /// </summary>
        public void AddMp()
        {
            this.mpBtn.onClick.Invoke();
        }

        void OnBackpackBtn()
        {
            UGUIComponent.Instance.VisibleUI("KnapsackCanvas");
        }

        void OnSkillCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("SkillCanvas");
        }
        void OnRoleInfoCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("RoleInfoCanvas");
        }
        void OnPetCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("DaShiCanvas");
        }
        void OnFriendCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("FriendCanvas");
        }
        void OnZuoQiCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("ZuoQiCanvas");
        }

        void OnGameSetCanvasBtn()
        {
            UGUIComponent.Instance.VisibleUI("GameSetCanvas");
        }


        /// <summary>
        /// The IsDisposed guard makes repeat calls no-ops, so the handlers are removed only once;
        /// base.Dispose runs before they are removed.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            Game.EventManager.RemoveEventHandler(EventTypeId.LOCALROLE_SET_PROPERTY.ToString(), RefreshLocalRoleInfo);
            Game.EventManager.RemoveEventHandler("PLAYER_HAVE_FRIST_CHANGE", HidFristChangeBtn);
        }
    }
}
