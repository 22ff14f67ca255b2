/*
 * Drives a family NPC window: Awake finds buttons, toggles, input fields and two recycling lists
 * through MonoReference lookups and wires their handlers, and OnVisible decides which subpanel
 * opens. PanelMager is the one switch for subpanel visibility, and the toggle handlers,
 * IsJoinFamily and OnVisible all go through it. Shared state sits in GlobalDataManager (FamilyID,
 * FamilyLevel, FamilyName, FamilySceneName, RoleCanMove) and in the FamilyDataLists singleton,
 * whose familyList, memberDatas and applymemberDatas feed the labels and lists. The area buttons
 * store FamilySceneName before transferring, and GetCurFamilyType later turns that name into a
 * family type from 2 to 5. Only the area transfer handles a reply here; the other requests go out
 * through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Implements IUGUIStatus, so OnVisible and OnInVisibility run when the canvas is shown and
    /// hidden.
    /// </summary>
    public class JiaZuNPCCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private Transform panel;
        private MonoReference monoReference;
        /// <summary>
        /// Appears only in the confirm prompt text; the create request itself carries no gold
        /// amount.
        /// </summary>
        private const long costMoney = 1000000;
        private const int familyCount = 4;
        private Text titleName;
        /// <summary>
        /// Member list; its rows are drawn from memberDatas by PopulateItem.
        /// </summary>
        private RecyclingListView scrollList;
        /// <summary>
        /// Pending applicant list; its rows are drawn from applymemberDatas by AngrePopulateItem.
        /// </summary>
        private RecyclingListView AngreeScroll;
        private GameObject ChooseScene;
        private GameObject JoinFamily;
        private GameObject CreatFamily;
        private GameObject initPanel;
        private GameObject MemberPanel;
        private GameObject OfferHelp;
        private GameObject AgreePanel;
        private GameObject FamilyInfoPanel;
        private MonoReference joinMono;
        private MonoReference creatMono;
        private MonoReference initPanelMono;
        private MonoReference MemberPanelMono;
        private MonoReference OfferHelpMono;
        private MonoReference AgreePanelMono;
        private Button btncreatFamily;
        private Button btnAgree;
        private Button YiHuaBtn;
        private Button XiaoYaoBtn;
        private Button TaoHuaBtn;
        private Button TianShanBtn;
        private Button MainScenebtn;
        private InputField familyName;
        private InputField familyProfile;
        /// <summary>
        /// Donation amount input, which PanelMager empties whenever the donation panel is hidden.
        /// </summary>
        private InputField OfferHelpGold;
        public void Awake()
        {
            // Requires this component to sit on a UI entity, as the factory arranges.
            panel = GetParent<UI>().Panel.transform;
            monoReference = panel.gameObject.GetMonoReference();
            titleName = monoReference.GetText("titleName");

            // Both close buttons only hide the canvas; OnInVisibility then lets the role move
            // again.
            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("btnClose").onClick.AddSingleListener(OnCloseBtn);

            YiHuaBtn = monoReference.GetButton("YiHuaBtn");
            XiaoYaoBtn = monoReference.GetButton("XiaoYaoBtn");
            TaoHuaBtn = monoReference.GetButton("TaoHuaBtn");
            TianShanBtn = monoReference.GetButton("TianShanBtn");
            MainScenebtn = monoReference.GetButton("MainScenebtn");
            // The scene name is stored before the transfer because GetCurFamilyType reads it
            // later, e.g. YiHuaBtn stores "Yihua Palace", which maps to family type 2, and
            // requests area 100; area ids and family types are not in the same order (Tianshan is
            // area 103 but type 3).
            YiHuaBtn.onClick.AddSingleListener(() => { GlobalDataManager.FamilySceneName = "Yihua Palace"; TransfarSceneBtn(100); });
            XiaoYaoBtn.onClick.AddSingleListener(() => { GlobalDataManager.FamilySceneName = "Xiaoyao Palace"; TransfarSceneBtn(101); });
            TaoHuaBtn.onClick.AddSingleListener(() => { GlobalDataManager.FamilySceneName = "Peach Blossom Island"; TransfarSceneBtn(102); });
            TianShanBtn.onClick.AddSingleListener(() => { GlobalDataManager.FamilySceneName = "Tianshan"; TransfarSceneBtn(103); });

            ChooseScene = monoReference.GetGameObject("ChooseScene");
            JoinFamily = monoReference.GetGameObject("JoinFamily");
            CreatFamily = monoReference.GetGameObject("CreatFamily");
            initPanel = monoReference.GetGameObject("initPanel");
            MemberPanel = monoReference.GetGameObject("MemberPanel");
            OfferHelp = monoReference.GetGameObject("OfferHelp");
            AgreePanel = monoReference.GetGameObject("AgreePanel");
            FamilyInfoPanel = monoReference.GetGameObject("FamlilyIntro");

            // Must run after monoReference is set, since InitTog looks up "Togs" through it.
            InitTog();
            joinMono = JoinFamily.GetMonoReference();
            joinMono.GetButton("btnjoin").onClick.AddSingleListener(Apply2JoinFamily);
            // Cancel closes the whole window rather than going back to another subpanel.
            joinMono.GetButton("btncancel").onClick.AddSingleListener(OnCloseBtn);

            creatMono = CreatFamily.GetMonoReference();
            familyName = creatMono.GetInputField("familyName");
            familyProfile = creatMono.GetInputField("familyProfile");
            btncreatFamily = creatMono.GetButton("btncreatFamily");
            btncreatFamily.onClick.AddSingleListener(CreatFamilys);
            creatMono.GetButton("btnReturn").onClick.AddSingleListener(OnCloseBtn);

            initPanelMono = initPanel.GetMonoReference();
            MemberPanelMono = MemberPanel.GetMonoReference();
            scrollList = MemberPanelMono.GetImage("scrollList").GetComponent<RecyclingListView>();
            // Called for each visible row; callers set RowCount to memberDatas.Count before
            // Refresh so rowIndex stays in range.
            scrollList.ItemCallback = PopulateItem;

            OfferHelpMono = OfferHelp.GetMonoReference();
            OfferHelpGold = OfferHelpMono.GetInputField("InputHelp");
            // Clamps the typed amount: empty input is ignored, a value above current gold is
            // replaced by the gold amount (gold 5000, typing 8000 gives "5000"), and a negative
            // value becomes "0" with a hint.
            OfferHelpGold.onValueChanged.AddListener((value) =>
            {
                if (string.IsNullOrEmpty(value))
                    return;
                if (int.Parse(value) > UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD)
                {
                    OfferHelpGold.text = UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD.ToString();
                    return;
                }
                if (int.Parse(value) < 0)
                {
                    OfferHelpGold.text = 0.ToString();
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Contribution gold cannot be negative");
                }
            });
            // Sends a donation only for at least 10000, so "9999" is rejected and "10000" goes
            // out; the input is cleared after sending, whatever the server replies.
            OfferHelpMono.GetButton("btnYes").onClick.AddSingleListener(() =>
            {
                if (string.IsNullOrEmpty(OfferHelpGold.text))
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Contributed gold cannot be empty");
                    return;
                }
                if (int.Parse(OfferHelpGold.text) < 10000)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Contribution gold cannot be less than 10000");
                    return;
                }
                SessionComponent.Instance.SendMessage(new Request_Donate_Family_Value_28411()
                {
                    Gold = int.Parse(OfferHelpGold.text)
                });
                OfferHelpGold.text = null;
            });
            AgreePanelMono = AgreePanel.GetMonoReference();
            AngreeScroll = AgreePanelMono.GetImage("AngreeScroll").GetComponent<RecyclingListView>();
            AngreeScroll.ItemCallback = AngrePopulateItem;
        }
        /// <summary>
        /// Rows are recycled, so the dropdown listeners are removed before its value is set;
        /// otherwise setting the value could fire a listener left over from another member and send
        /// a post change for them.
        /// </summary>
        private void PopulateItem(RecyclingListViewItem item, int rowIndex)
        {
            MemberData memberData = SimpleSingleton<FamilyDataLists>.Instance.memberDatas[rowIndex];
            item.transform.GetComponent<MonoReference>().GetText("name").text = memberData.Name;
            item.transform.GetComponent<MonoReference>().GetText("lev").text = memberData.Lev.ToString();
            Dropdown dropdown = item.transform.GetComponent<MonoReference>().GetImage("DW_Job").GetComponent<Dropdown>();
            dropdown.onValueChanged.RemoveAllListeners();
            dropdown.value = GetJobType(memberData.Post); //职称
            item.transform.GetComponent<MonoReference>().GetText("help").text = memberData.Banggong.ToString();
            // Only a local FamilyLevel of 10 keeps the dropdown editable; any other level disables
            // it and hides its arrow.
            if (GlobalDataManager.FamilyLevel != 10)
            {
                dropdown.interactable = false;
                dropdown.transform.Find("Arrow").gameObject.SetActive(false);
                return;
            }
            dropdown.onValueChanged.RemoveAllListeners();
            // The listener captures this row's member, e.g. choosing index 2 sends post 4 for that
            // member's uuid.
            dropdown.onValueChanged.AddListener((a) => 
            {
                SessionComponent.Instance.SendMessage(new Request_Set_Family_Level_28413()
                {
                    EntityUUID = memberData.uuid,
                    FamilyLevel = GetValue2Post(dropdown.value)
                });
            });
        }
        /// <summary>
        /// Each applicant row answers with RetCode 1 for yes or 0 for no, then drops the applicant
        /// locally and redraws the list at once instead of waiting for a server update.
        /// </summary>
        private void AngrePopulateItem(RecyclingListViewItem item, int rowIndex)
        {
            ApplyMemberData applyMemberData = SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas[rowIndex];
            MonoReference monoReference = item.transform.GetMonoReference();
            monoReference.GetText("name").text = applyMemberData.Name;
            monoReference.GetText("lev").text = applyMemberData.Lev.ToString();
            monoReference.GetButton("btnYes").onClick.AddSingleListener(() =>
            {
                SessionComponent.Instance.SendMessage(new Anawer_Family_Allow_Join_28416()
                {
                    EntityUUID = applyMemberData.uuid,
                    RoleName = applyMemberData.Name,
                    FamilyID = applyMemberData.familyid,
                    RetCode = 1
                });
                // RemoveAll drops every entry with that uuid, so duplicates of one applicant go
                // together.
                if (SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Exists(m => m.uuid == applyMemberData.uuid))
                {
                    SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.RemoveAll(m => m.uuid == applyMemberData.uuid);
                }
                // RowCount is shrunk before Refresh so no row reads past the shortened list.
                AngreeScroll.RowCount = SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Count;
                AngreeScroll.Refresh();
            });
            monoReference.GetButton("btnNo").onClick.AddSingleListener(() =>
            {
                SessionComponent.Instance.SendMessage(new Anawer_Family_Allow_Join_28416()
                {
                    EntityUUID = applyMemberData.uuid,
                    RoleName = applyMemberData.Name,
                    FamilyID = applyMemberData.familyid,
                    RetCode = 0
                });
                if (SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Exists(m => m.uuid == applyMemberData.uuid))
                {
                    SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.RemoveAll(m => m.uuid == applyMemberData.uuid);
                }
                AngreeScroll.RowCount = SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Count;
                AngreeScroll.Refresh();
            });
        }
        /// <summary>
        /// Maps a post value to a dropdown index: 10 gives 0, 5 down to 1 give 1 to 5, and any
        /// other post also shows as index 5.
        /// </summary>
        private int GetJobType(int jobleve)
        {
            switch (jobleve)
            {
                case 10:
                    return 0;
                case 5:
                    return 1;
                case 4:
                    return 2;
                case 3:
                    return 3;
                case 2:
                    return 4;
                case 1:
                    return 5;
                default:
                    return 5;
            }
        }
        /// <summary>
        /// Reverses GetJobType for indexes 0 to 5, so post 3 gives index 3 and back to post 3; any
        /// other index yields post 5.
        /// </summary>
        private int GetValue2Post(int value)
        {
            switch (value)
            {
                case 0:
                    return 10;
                case 1:
                    return 5;
                case 2:
                    return 4;
                case 3:
                    return 3;
                case 4:
                    return 2;
                case 5:
                    return 1;
                default:
                    return 5;
            }
        }
        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI(UIType.JiaZuNPCCanvas);
        }
        /// <summary>
        /// Every child of "Togs" must carry a Toggle; each one passes its own GameObject so
        /// RegisterEvent_Tog can dispatch by name.
        /// </summary>
        private void InitTog()
        {
            Transform Togs = monoReference.GetGameObject("Togs").transform;
            for (int i = 0; i < Togs.childCount; i++)
            {
                Toggle toggle = Togs.GetChild(i).GetComponent<Toggle>();
                toggle.onValueChanged.AddSingleListener((value) =>
                {
                    RegisterEvent_Tog(value, toggle.gameObject);
                });
            }
        }
        /// <summary>
        /// Only a toggle switching on acts; a toggle switching off returns at once.
        /// </summary>
        private void RegisterEvent_Tog(bool ison, GameObject tog) 
        {
            if (!ison)
                return;
            switch (tog.name) 
            {
                case "Tog_FamilyInfo":
                    PanelMager(FamilyPaneType.FAMILY_INFO);
                    // The intro text changes only when familyList holds the local FamilyID;
                    // otherwise the panel keeps whatever text it had.
                    if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(m => m.FamilyID == GlobalDataManager.FamilyID))
                    {
                        FamilyData familyData = SimpleSingleton<FamilyDataLists>.Instance.familyList.Find(m => m.FamilyID == GlobalDataManager.FamilyID);
                        // An empty profile is replaced by a placeholder line.
                        if (familyData.FamilyProfile != string.Empty)
                        {
                            FamilyInfoPanel.transform.Find("info").GetComponent<Text>().text = familyData.FamilyProfile;
                        }
                        else
                            FamilyInfoPanel.transform.Find("info").GetComponent<Text>().text = "The family leader is too lazy and hasn't written any introduction";
                    }
                    break;
                case "Tog_FamilyMember":
                    // RowCount is set before the panel shows and refreshes so PopulateItem reads
                    // only existing indexes.
                    scrollList.RowCount = SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Count;
                    PanelMager(FamilyPaneType.MEMBER_PANEL);
                    scrollList.Refresh();
                    break;
                case "Tog_FamilyHelp":
                    PanelMager(FamilyPaneType.OFFERHELP_PANEL);
                    break;
                // Leaving does not switch panels; it opens a confirm dialog.
                case "Tog_ExitFamlly":
                    RequestExitFamily();
                    break;
                case "Tog_Agree":
                    // The toggle hides itself unless FamilyLevel is 10, while the agree panel is
                    // still shown for this click.
                    tog.SetActive(GlobalDataManager.FamilyLevel == 10);
                    PanelMager(FamilyPaneType.AGREE_PANEL);
                    AngreeScroll.RowCount = SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Count;
                    AngreeScroll.Refresh();
                    break;
            }
        }
        /// <summary>
        /// The quit request goes out only if the player confirms; ExitFamily holds the local
        /// cleanup.
        /// </summary>
        private void RequestExitFamily()
        {
            UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
            ConfirmCanvasComponent.Instance.SetTipText("After leaving the family, you cannot join a family for 3 days\nAre you sure you want to leave?");
            ConfirmCanvasComponent.Instance.AddActionEvent(() =>
            {
                  SessionComponent.Instance.SendMessage(new Request_Quit_Family_28407()
                  {
                      FamilyID = GlobalDataManager.FamilyID
                  });
            });
        }
        /// <summary>
        /// Shows exactly one subpanel for the given type, except initPanel, which stays on whenever
        /// FamilyID is positive. Hiding the donation panel also empties its input.
        /// </summary>
        private void PanelMager(FamilyPaneType type)
        {
            ChooseScene.SetActive(type == FamilyPaneType.CHOOSE_SCENE);
            CreatFamily.SetActive(type == FamilyPaneType.CREAT_FAMILY);
            JoinFamily.SetActive(type == FamilyPaneType.JOIN_FAMILY);
            // E.g. with FamilyID 7 and MEMBER_PANEL, both initPanel and MemberPanel are visible.
            initPanel.SetActive(GlobalDataManager.FamilyID > 0 || type == FamilyPaneType.INITFAMILY_PANEL);
            MemberPanel.SetActive(type == FamilyPaneType.MEMBER_PANEL);
            OfferHelp.SetActive(type == FamilyPaneType.OFFERHELP_PANEL);
            if (!OfferHelp.activeSelf) OfferHelpGold.text = null;
            AgreePanel.SetActive(type == FamilyPaneType.AGREE_PANEL);
            FamilyInfoPanel.SetActive(type == FamilyPaneType.FAMILY_INFO);
        }
        /// <summary>
        /// Routes by membership: without a family, an area whose family has a name opens the join
        /// panel, and an area without one opens the create panel only at level 380 or above; with a
        /// family, it sets the title, fetches members if none are cached and opens initPanel.
        /// </summary>
        private void IsJoinFamily()
        {
            if (GlobalDataManager.FamilyID <= 0)
            {
                if (!IsHaveFamily())
                {
                    // E.g. level 379 gets the hint and the visible panels stay as they were.
                    if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL < 380)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Must reach level 380 to create family");
                        return;
                    }
                    PanelMager(FamilyPaneType.CREAT_FAMILY);
                }
                else
                {
                    PanelMager(FamilyPaneType.JOIN_FAMILY);
                    if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(fm => fm.FanmilyType == GetCurFamilyType()))
                    {
                        FamilyData familyData = SimpleSingleton<FamilyDataLists>.Instance.familyList.Find(fm => fm.FanmilyType == GetCurFamilyType());
                        if (familyData.FamilyProfile != string.Empty)
                            joinMono.GetText("abouttxt").text = "Hello, do you want to become my family member? Looking forward to your joining.\n" + familyData.FamilyProfile;
                        else
                            joinMono.GetText("abouttxt").text = "Hello, do you want to become my family member? Looking forward to your joining.\n";
                    }
                }
            }
            else
            {
                titleName.text = GlobalDataManager.FamilyName + "-Family Steward"; 
                // Members are requested only while memberDatas is empty, so a cached list is
                // reused on later opens until ExitFamily clears it.
                if (SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Count == 0)
                {
                    SessionComponent.Instance.SendMessage(new Request_Family_Numbers_Info_28419()
                    {
                        FamilyID = GlobalDataManager.FamilyID
                    });
                }
                PanelMager(FamilyPaneType.INITFAMILY_PANEL);
            }
        }
        /// <summary>
        /// Returns true only when familyList has an entry for the current area type with a
        /// non-empty name; on the way it sets the title and may request the member list.
        /// </summary>
        private bool IsHaveFamily()
        {
            if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(fm => fm.FanmilyType == GetCurFamilyType()))
            {
                FamilyData familyData = SimpleSingleton<FamilyDataLists>.Instance.familyList.Find(fm => fm.FanmilyType == GetCurFamilyType());
                if (familyData.FamilyName != string.Empty)
                {
                    titleName.text = familyData.FamilyName + "-Family Steward";
                    if (SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Count == 0)
                    {
                        SessionComponent.Instance.SendMessage(new Request_Family_Numbers_Info_28419()
                        {
                            FamilyID = GlobalDataManager.FamilyID
                        });
                    }
                    return true;
                }
            }
            else
            {
                // With no entry the title becomes generic; an entry with an empty name leaves the
                // title unchanged and returns false.
                titleName.text = "Family Steward";
            }
            return false;
        }
        /// <summary>
        /// Applies to the family whose type matches the current area; with no such family nothing
        /// is sent.
        /// </summary>
        private void Apply2JoinFamily()
        {
            if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(m => m.FanmilyType == GetCurFamilyType()))
            {
                FamilyData familyData = SimpleSingleton<FamilyDataLists>.Instance.familyList.Find(m => m.FanmilyType == GetCurFamilyType());
                SessionComponent.Instance.SendMessage(new Request_Join_Family_28405()
                {
                    FamilyID = familyData.FamilyID
                });
            }
        }
        /// <summary>
        /// Only the name is required; the profile may be empty. The request goes out only on
        /// confirm, and both inputs are cleared after sending; cancel does nothing.
        /// </summary>
        private void CreatFamilys()
        {
            if (string.IsNullOrEmpty(familyName.text))
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Please enter family name");
                return;
            }
            UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
            // Shows costMoney in red, i.e. "1000000".
            ConfirmCanvasComponent.Instance.SetTipText($"Do you want to spend <color=red>{costMoney}</color> gold and <color=red>1 Family Token</color> to create family".ToString()); 
            ConfirmCanvasComponent.Instance.AddActionEvent(() =>
            {
                SessionComponent.Instance.SendMessage(new Request_Create_Family_28403()
                {
                    FamilyName = familyName.text,
                    FamilyType = GetCurFamilyType(),
                    FamilyProfile = familyProfile.text,
                });
                familyName.text = string.Empty;
                familyProfile.text = string.Empty;
            });
            ConfirmCanvasComponent.Instance.AddActionCancelEvent(() => {  });
        }
        /// <summary>
        /// A FamilyLevel of 10 also clears applicants, resets the title and removes the family from
        /// familyList; every path then resets the global family fields, clears members and closes
        /// the window.
        /// </summary>
        public void ExitFamily()
        {
            if (GlobalDataManager.FamilyLevel == 10)
            {
                titleName.text = "Family Steward";
                SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Clear();
                SimpleSingleton<FamilyDataLists>.Instance.applymemberDatas.Clear();
                // Has to run before FamilyID is set to -1, since it matches on the current
                // FamilyID.
                if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(m => m.FamilyID == GlobalDataManager.FamilyID))  SimpleSingleton<FamilyDataLists>.Instance.familyList.RemoveAll(m => m.FamilyID == GlobalDataManager.FamilyID);
            }
            GlobalDataManager.FamilyID = -1;
            GlobalDataManager.FamilyLevel = -1;
            GlobalDataManager.FamilyName = string.Empty;
            SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Clear();
            OnCloseBtn();
        }

        /// <summary>
        /// The window closes right after the request is sent; the reply is used only to show its
        /// message as a hint when Error is not ERR_Success.
        /// </summary>
        private void TransfarSceneBtn(int sceneId)
        {
            RpcMessageComponent.RpcTask<G2C_MovePlayerToTargetAreaResponse> responseTask = SessionComponentHelper.Call<G2C_MovePlayerToTargetAreaResponse>(SessionComponent.Instance, new C2G_MovePlayerToTargetAreaRequest()
            {
                TargetIndex = sceneId
            });
            responseTask.Then((res) =>
            {
                if (res.Error != ETModel.ErrorCode.ERR_Success)
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, res.Message);
            });
            UGUIComponent.Instance.InVisibilityUI(UIType.JiaZuNPCCanvas);
        }
        /// <summary>
        /// Refreshes the area button labels first, then shows either the area chooser in the main
        /// map or the family routing elsewhere, and blocks role movement while the window is open.
        /// </summary>
        public void OnVisible()
        {
            SetBtnTxt();
            if (SceneComponent.Instance.CurSceneName == MapNames.Lorencia_MainMap.ToString())
            {
                // initPanel is forced off after this, since PanelMager keeps it on when FamilyID
                // is positive.
                PanelMager(FamilyPaneType.CHOOSE_SCENE);
                // Forced off after PanelMager, which leaves initPanel on when FamilyID is positive.
                initPanel.SetActive(false);
            }
            else
            {
                // IsJoinFamily runs right after this request without waiting for its reply, so it
                // works from the familyList already held.
                SessionComponent.Instance.SendMessage(new Request_Family_List_28401());
                IsJoinFamily();
            }
            // OnInVisibility sets this back to true.
            GlobalDataManager.RoleCanMove = false;
        }
        public void OnVisible(object[] data) { }
        public void OnInVisibility() {
            GlobalDataManager.RoleCanMove = true;
        }
        /// <summary>
        /// Maps the stored area name to a family type: Yihua Palace 2, Tianshan 3, Peach Blossom
        /// Island 4, Xiaoyao Palace 5, anything else -1.
        /// </summary>
        private int GetCurFamilyType()
        {
            if (GlobalDataManager.FamilySceneName == "Yihua Palace")
                return 2;
            else if (GlobalDataManager.FamilySceneName == "Tianshan")
                return 3;
            else if (GlobalDataManager.FamilySceneName == "Peach Blossom Island")
                return 4;
            else if (GlobalDataManager.FamilySceneName == "Xiaoyao Palace")
                return 5;
            else return -1;
        }
        /// <summary>
        /// Labels each area button with the name of the family of its type and marks the types
        /// missing from familyList as "Family Empty", e.g. types 2 and 4 present leave Tianshan and
        /// Xiaoyao showing "Family Empty".
        /// </summary>
        private void SetBtnTxt()
        {
            var list = new List<int>();
            for (int i = 0; i < SimpleSingleton<FamilyDataLists>.Instance.familyList.Count; i++)
            {
                FamilyData data = SimpleSingleton<FamilyDataLists>.Instance.familyList[i];
                if (data.FanmilyType == 2)
                {
                    YiHuaBtn.transform.Find("Text").GetComponent<Text>().text = data.FamilyName;
                }
                if (data.FanmilyType == 3)
                {
                    TianShanBtn.transform.Find("Text").GetComponent<Text>().text = data.FamilyName;
                }
                if (data.FanmilyType == 4)
                {
                    TaoHuaBtn.transform.Find("Text").GetComponent<Text>().text = data.FamilyName;
                }
                if (data.FanmilyType == 5)
                {
                    XiaoYaoBtn.transform.Find("Text").GetComponent<Text>().text = data.FamilyName;
                }
                list.Add(data.FanmilyType);
            }

            var restList = new List<int>() { 2, 3, 4, 5 };
            // With four entries the empty-label pass is skipped.
            if (list.Count != 4)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var area = list[i];
                    if (restList.Contains(area))
                        restList.Remove(area);
                }

                for (int i = 0; i < restList.Count; i++)
                {
                    var area = restList[i];
                    if (area == 2)
                        YiHuaBtn.transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    if (area == 3)
                        TianShanBtn.transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    if (area == 4)
                        TaoHuaBtn.transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                    if (area == 5)
                        XiaoYaoBtn.transform.Find("Text").GetComponent<Text>().text = "Family Empty";
                }
            }
        }
        /// <summary>
        /// Only calls the base Dispose; the listeners added in Awake are not removed here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
