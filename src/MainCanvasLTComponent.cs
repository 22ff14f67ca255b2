/*
 * Builds the top-left part of the main HUD: it wires the auto-battle play and pause buttons, the
 * battle-mode dropdown, the team dropdown and invite/join panel, the party rows on the left panel,
 * and the scene-and-grid position label. Awake looks up every widget and registers handlers on the
 * event manager, and Dispose removes the same four handlers. Button clicks mostly send a server
 * request and wait: the battle-mode label and the party rows are redrawn only when
 * LOCALROLE_PVPSTATUE or TEAM_MESSAGE_CHANGE is raised. Party data is read from GlobalDataManager,
 * whose otherStatusInTeam, myStatusInTeam and currHaveTeamRole drive both the panels and the
 * follow-the-captain loop run from Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace ETHotfix
{
	//Team操作   0--邀请组队    1--申请入队 

	public class MainCanvasLTComponent : Component, IAwake, IUpdate
    {
		/// <summary>
		/// Mode values passed as the last argument of CreateTeamInvitePanelItem to choose between
		/// an invite row and a join row.
		/// </summary>
		public const int INVITE_ADD_TEAM = 0;
		public const int JOIN_TEAM = 1;
	    /// <summary>
	    /// Set in Awake, so it refers to the most recently awakened instance.
	    /// </summary>
	    public static MainCanvasLTComponent instance;

	    private Text text;

	    private Text CurPvPText;

	    private Button PlayBtn;

	    public Button PauseBtn;

	    /// <summary>
	    /// Dropdown holding the three battle-mode buttons; OnPvPBtn toggles it and each mode button
	    /// closes it.
	    /// </summary>
	    private GameObject PvpXiala;
	    private GameObject TeamXiala;

	    /// <summary>
	    /// Panel listing roles to invite or teams to join; its "Content" children are the rows
	    /// reused by CreateTeamInvitePanelItem.
	    /// </summary>
	    private MonoReference monoTeamPanel;

	    /// <summary>
	    /// Shared yes/no prompt used by both ResponseTeamInvite and ResponseJoinTeam.
	    /// </summary>
	    private MonoReference monoTeamWindow;

	    private GameObject teamPanelContent;
	    private GameObject teamPanelItem;
	    /// <summary>
	    /// Template for party rows on LeftPanel; it is cloned when LeftPanel has too few children
	    /// and is itself kept hidden.
	    /// </summary>
	    private GameObject teamLeftItem;

	    private List<MonoReference> TeamPanelItemList = new List<MonoReference>();
	    private List<GameObject> teamItemList = new List<GameObject>();

	    /// <summary>
	    /// Children from index 3 upward hold party rows; the first three children are never touched
	    /// by the team code.
	    /// </summary>
	    private Transform LeftPanel;
	    private GameObject HookMask;

		public void Awake()
        {
	        instance = this;

	        // All HUD widgets except the party row template and LeftPanel are found under the
	        // "LTImage" child of the panel.
	        MonoReference monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetImage("LTImage").gameObject.GetMonoReference();

	        monoTeamPanel = monoReference.GetGameObject("TeamPanel").GetMonoReference();
	        monoTeamWindow = monoReference.GetGameObject("tipWindow").GetMonoReference();

	        text = monoReference.GetText("Text");
	        CurPvPText = monoReference.GetText("CurPvPText");


	        // The position label stays blank until the first LOCALROLE_GRIDCHANGE event fills it.
	        text.text = string.Empty;

	        monoReference.GetButton("SettingBtn").onClick.AddSingleListener(OnSettingBtn);

	        PlayBtn = monoReference.GetButton("PlayBtn");
	        PlayBtn.onClick.AddSingleListener(OnPlayBtn);

	        PauseBtn = monoReference.GetButton("PauseBtn");
            // The pause button logs the click before stopping; OnJoysticDown invokes this same
            // listener, so joystick input is logged too.
            PauseBtn.onClick.AddSingleListener(() =>
	        {
		        LogComponent.Instance.Log("Click to cancel auto-battle", UserBehaviorHelper.MousePosAndSelfPosParams());
		        OnPauseBtn();
	        });

			HookMask = monoReference.GetButton("HookMask").gameObject;

            monoReference.GetButton("HookMask").onClick.AddSingleListener(OnHookMask);

			// Auto-battle starts stopped: play shown, pause and the hook mask hidden.
			PlayBtn.gameObject.SetActive(true);

	        PauseBtn.gameObject.SetActive(false);

			HookMask.SetActive(false);

			monoReference.GetButton("PvPBtn").onClick.AddSingleListener(OnPvPBtn);

	        monoReference.GetButton("HePingBtn").onClick.AddSingleListener(OnHePingBtn);

	        monoReference.GetButton("PKBtn").onClick.AddSingleListener(OnPKBtn);

	        monoReference.GetButton("FriendBtn").onClick.AddSingleListener(OnFriendBtn);

	        monoReference.GetButton("MapBtn").onClick.AddSingleListener(OnMapTranslateBtn);

	        monoReference.GetButton("TeamBtn").onClick.AddSingleListener(OnTeamBtn);

	        monoReference.GetButton("teamXiaLaClose").onClick.AddSingleListener(OnTeamXiaLaClose);

	        monoReference.GetButton("CreateTeamBtn").onClick.AddSingleListener(OnCreateTeamBtn);

	        monoReference.GetButton("JoinTeamBtn").onClick.AddSingleListener(OnJoinTeamBtn);


	        PvpXiala = monoReference.GetImage("PvpXiala").gameObject;
	        PvpXiala.SetActive(false);

	        TeamXiala = monoReference.GetImage("TeamXiaLa").gameObject;

	        TeamXiala.SetActive(false);

	        monoTeamPanel.GetButton("CloseBtn").onClick.AddSingleListener(TP_OnCloseBtn);
	        teamPanelContent = monoTeamPanel.GetGameObject("Content");
	        teamPanelItem = monoTeamPanel.GetGameObject("item");

	        teamLeftItem = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("TeamItem");
	        LeftPanel = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("LeftPanel").transform;

	        monoTeamPanel.gameObject.SetActive(false);
	        monoTeamWindow.gameObject.SetActive(false);
	        teamLeftItem.gameObject.SetActive(false);

	        // These four handlers must match the RemoveEventHandler calls in Dispose, or events
	        // would reach a disposed component.
	        Game.EventManager.AddEventHandler<AstarNode>(EventTypeId.LOCALROLE_GRIDCHANGE,OnLocalRoleGridChange);
	        Game.EventManager.AddEventHandler(EventTypeId.LOCALROLE_PVPSTATUE,OnPVPStatueChange);
			Game.EventManager.AddEventHandler(EventTypeId.TEAM_MESSAGE_CHANGE, OnTeamMessageChange);
            ETModel.Game.EventManager.AddEventHandler(ETModel.EventIdType.UI_JOYSTICK_DOWN, OnJoysticDown);
		}


		void OnHookMask()
		{
			// Clicking the mask hides it and stops auto-battle the same way the pause button does,
			// minus the click log.
			HookMask.SetActive(false);
			OnPauseBtn();
		}

		void OnJoysticDown()
		{
			// Invoking onClick runs every listener on PauseBtn, including the log call added in
			// Awake, not just OnPauseBtn.
			PauseBtn.onClick.Invoke();
		}

		void OnTeamMessageChange()
		{
			// Hides every party row first; only rows for current members are shown again below.
			for (int i = 3; i < LeftPanel.childCount; i++)
			{
				LeftPanel.GetChild(i).gameObject.SetActive(false);
			}

			// Keys are sorted so each member lands in a stable row; with keys 10, 20, 30 the
			// member with key 20 always uses child 4.
			List<long> keys = GlobalDataManager.otherStatusInTeam.Keys.ToList();
			if (keys.Count == 0)
			{
				return;
			}
			keys.Sort();

			// The captain flag is read only after the empty check, when the local player is in a
			// party.
			bool iscap = GlobalDataManager.myStatusInTeam.IsCaptain;
			for (int i = 0; i < keys.Count; i++)
            {
	            // The local role is skipped, so its slot (index + 3) is left hidden.
	            if (keys[i] != UnitEntityComponent.Instance.LocalRole.Id)
	            {
		            Struct_Player_In_Team_Status currTeam = GlobalDataManager.otherStatusInTeam[keys[i]];
		            if (currTeam != null)
		            {
			            GameObject currItem = null;
			            int curri = i + 3;
			            // A row is reused when LeftPanel already has a child at that slot,
			            // otherwise cloned from teamLeftItem and parented without keeping world
			            // position.
			            if (curri < LeftPanel.childCount)
						{
							currItem = LeftPanel.GetChild(curri).gameObject;
			            }
			            else
			            {
							currItem = UnityEngine.Object.Instantiate(teamLeftItem);   
							currItem.transform.SetParent(LeftPanel, false);
				            currItem.transform.localScale = teamLeftItem.transform.localScale;

			            }
						

						MonoReference currMono = currItem.GetMonoReference();
			            currMono.GetImage("teamIcon").gameObject.SetActive(currTeam.IsCaptain);

			            // Bars show current over maximum as a 0..1 fill; MP 30 of MPMax 120 gives
			            // 0.25.
			            currMono.GetImage("mpBar").fillAmount = currTeam.PlayerStatus.MP / (float)currTeam.PlayerStatus.MPMax;
			            currMono.GetImage("hpBar").fillAmount = currTeam.PlayerStatus.HP / (float)currTeam.PlayerStatus.HPMax;

			            currMono.GetText("name").text = currTeam.PlayerName;
			            currMono.GetText("lev").text = string.Format("Lv:{0}", currTeam.PlayerStatus.Level);
			 
			            // Follow is hidden by default and shown again only on the captain's row
			            // when the local player is not captain.
			            currMono.GetButton("FollowBtn").gameObject.SetActive(false);

			            // A captain gets a kick button on every row; the request carries that
			            // row's PlayerUUID, captured per row.
			            if (iscap)
			            {
				            currMono.GetButton("CloseBtn").gameObject.SetActive(true);
				            currMono.GetButton("CloseBtn").onClick.AddSingleListener(() =>
				            {
					            Request_Kick_The_Player_Out_Of_The_Team_32006 msg = new Request_Kick_The_Player_Out_Of_The_Team_32006();
					            msg.PlayerUUID = currTeam.PlayerUUID;

					            SessionComponent.Instance.SendMessage(msg);
				            });
			            }
			            else
			            {
				            if (currTeam.IsCaptain)
				            {
					            // Remembered so StartFollowLead and CancelFollowLead can flip this
					            // row's follow label later.
					            currFollowMono = currMono;
								//离队
					            currMono.GetButton("CloseBtn").gameObject.SetActive(true);
					            currMono.GetButton("CloseBtn").onClick.AddSingleListener(() =>
					            {
					                SessionComponent.Instance.SendMessage(new Request_Leave_The_Team_32010());
					            });

								//跟随
					            currMono.GetButton("FollowBtn").gameObject.SetActive(true);
					            // The label is taken from isFollow so a redraw keeps the current
					            // follow state instead of resetting it.
					            currMono.GetText("followText").text = isFollow ? "Cancel" : "Follow";
					            currMono.GetButton("FollowBtn").onClick.AddSingleListener(() =>
					            {
						            if (isFollow)
						            {
							            CancelFollowLead();
						            }
						            else
						            {
							            StartFollowLead();
						            }
					            });
					          
					            
				            }
				            else
				            {
					            currMono.GetButton("CloseBtn").gameObject.SetActive(false);
							}
			            }

			            currItem.gameObject.SetActive(true);
		            }
	            }
            }
		}

	    /// <summary>
	    /// True while the local role is following the captain; Update only moves the role while it
	    /// is set.
	    /// </summary>
	    bool isFollow=false;
	    private MonoReference currFollowMono;

		void StartFollowLead()
		{
			isFollow = true;
		    currFollowMono.GetText("followText").text = "Cancel";
            // Setting the timer to the interval makes the next Update navigate at once instead of
            // a full interval later.
            FollowTimer = FollowUpdateTime;
		}
		void CancelFollowLead()
		{
			isFollow = false;
		    currFollowMono.GetText("followText").text = "Follow";
            FollowTimer = FollowUpdateTime;
		}
	    /// <summary>
	    /// Hides every invite/join row, then also hides the party rows on LeftPanel.
	    /// </summary>
	    public void ClearTeamPanel()
	    {
		    TeamPanelItemList.Clear();
			for (int i = 0; i < teamPanelContent.transform.childCount; i++)
			{
				teamPanelContent.transform.GetChild(i).gameObject.SetActive(false);
			}

		    ClearteamItemList();
		}

	    public void ClearteamItemList()
	    {
		    // j keeps the child count taken at loop start; starts at 3 to leave the first three
		    // children alone.
		    for (int i = 3,j=LeftPanel.childCount; i <j; i++)
		    {
				LeftPanel.GetChild(i).gameObject.SetActive(false);
		    }
			
		}

		//Team

        private void TP_OnCloseBtn()
	    {
		    monoTeamPanel.gameObject.SetActive(false);
	    }



		/// <summary>
		/// Lists every nearby RoleEntity other than the local role that is not already in
		/// currHaveTeamRole, packing rows from index 0 with the counter v.
		/// </summary>
		void RefshPanelOnCreateTeam()
	    {
		    Dictionary<long, UnitEntity> dic = UnitEntityComponent.Instance.GetAll();
		    int v = 0;
		    foreach (var item in dic)
		    {
			    RoleEntity role = item.Value as RoleEntity;
				if(role == null || role.Id == UnitEntityComponent.Instance.LocalRole.Id)
					continue;
			    if (!GlobalDataManager.currHaveTeamRole.Contains(item.Value.Id))
			    {
				    CreateTeamInvitePanelItem(role, v, INVITE_ADD_TEAM);
				    v++;
			    }
		    }

	    }

	    /// <summary>
	    /// Lists roles from currHaveTeamRole; the row index follows the list position, so skipped
	    /// entries (the local role or roles not found nearby) leave their row hidden.
	    /// </summary>
	    void RefshPanelOnJoinTeam()
	    {
		    for (int i = 0; i < GlobalDataManager.currHaveTeamRole.Count; i++)
		    {
				if(GlobalDataManager.currHaveTeamRole[i] == UnitEntityComponent.Instance.LocalRole.Id)
					continue;
			    int index = i;
			    RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(GlobalDataManager.currHaveTeamRole[i]);
			    if (roleEntity != null)
			    {
				    CreateTeamInvitePanelItem(roleEntity, index, JOIN_TEAM);
			    }
		    }
	    }

	    /// <summary>
	    /// Reuses the content child at index when there is one, else clones teamPanelItem; v
	    /// selects INVITE_ADD_TEAM or JOIN_TEAM.
	    /// </summary>
	    void CreateTeamInvitePanelItem(RoleEntity roleEntity, int index,int v)
	    {
		    GameObject currGo = null;
		    if (index < teamPanelContent.transform.childCount)
		    {
			    currGo = teamPanelContent.transform.GetChild(index).gameObject;
		    }
		    else
		    {
			    currGo = UnityEngine.Object.Instantiate(teamPanelItem);
			    currGo.transform.SetParent(teamPanelContent.transform, false);
		    }

		    MonoReference curMono = currGo.GetMonoReference();
		    curMono.GetText("roleType").text = roleEntity.RoleType.GetRoleTypeName();
		    curMono.GetText("level").text = roleEntity.Property.ENTITY_PROP_LEVEL.ToString();
		    curMono.GetText("name").text = roleEntity.RoleName;

		    // Reset because a reused row may have been made non-interactable by an earlier click.
		    curMono.GetButton("curText").interactable = true;
		    if (v == INVITE_ADD_TEAM)
		    {
			    curMono.GetButton("curText").GetComponent<Text>().text = "Invite";

			    // After sending, the button turns non-interactable so one row sends at most one
			    // request until it is rebuilt.
			    curMono.GetButton("curText").onClick.AddSingleListener(() =>
			    {
				    Item_OnInviteRoleBtn(roleEntity.Id);
					curMono.GetButton("curText").GetComponent<Text>().text = "<color=white>Invited</color>";
				    curMono.GetButton("curText").interactable = false;
			    });

		    }
		    else if (v == JOIN_TEAM)
		    {
			    curMono.GetButton("curText").GetComponent<Text>().text = "Join";

			    curMono.GetButton("curText").onClick.AddSingleListener(() =>
			    {
				    Item_OnJoinTeamBtn(roleEntity.Id);
					curMono.GetButton("curText").GetComponent<Text>().text = "<color=white>Requested</color>";
				    curMono.GetButton("curText").interactable = false;
			    });
		    }
		  
		    currGo.SetActive(true);
	    }

	    void Item_OnInviteRoleBtn(long roleUUID)
	    {
		    Request_Invite_Other_Player_Enter_Team_32000 r = new Request_Invite_Other_Player_Enter_Team_32000();
		    r.PlayerUUID = roleUUID;
		    SessionComponent.Instance.SendMessage(r);
	    }

	    void Item_OnJoinTeamBtn(long roleUUID)
	    {
		    Request_Apply_To_Join_The_Team_32008 r = new Request_Apply_To_Join_The_Team_32008();
		    r.PlayerUUID = roleUUID;
			SessionComponent.Instance.SendMessage(r);
	    }

        /// <summary>
        /// Shows the prompt for an invite: data.key is the inviter's id sent back in the reply and
        /// data.value is the name shown.
        /// </summary>
        public void ResponseTeamInvite(Pair<long,string> data)
	    {
		    long uuid = data.key;
		    string nick = data.value;
		    monoTeamWindow.gameObject.SetActive(true);
		    monoTeamWindow.GetText("tipText").text = nick + " invites you to join team";
		    // Each call rebinds both buttons so they reply about the latest inviter; either choice
		    // hides the prompt before sending.
		    monoTeamWindow.GetButton("noBtn").onClick.AddSingleListener(() =>
		    {
			    monoTeamWindow.gameObject.SetActive(false);
			    Request_Decline_Player_Invitation_32004 x = new Request_Decline_Player_Invitation_32004();

			    x.PlayerUUID = uuid;
			    SessionComponent.Instance.SendMessage(x);
		    });

		    monoTeamWindow.GetButton("yesBtn").onClick.AddSingleListener(() =>
		    {
			    monoTeamWindow.gameObject.SetActive(false);

			    Request_Agree_With_Player_Invitation_32002 x = new Request_Agree_With_Player_Invitation_32002();
			    x.PlayerUUID = uuid;
			    SessionComponent.Instance.SendMessage(x);
		    });
	    }

	    /// <summary>
	    /// Same prompt flow as ResponseTeamInvite, but answers a join application with reject or
	    /// agree requests for uuid.
	    /// </summary>
	    public void ResponseJoinTeam(long uuid,string name)
	    {
		    monoTeamWindow.gameObject.SetActive(true);
		    monoTeamWindow.GetText("tipText").text = name + " applies to join team";
		    monoTeamWindow.GetButton("noBtn").onClick.AddSingleListener(() =>
		    {
			    monoTeamWindow.gameObject.SetActive(false);
			    Request_Reject_Player_Application_32014 x = new Request_Reject_Player_Application_32014();

			    x.PlayerUUID = uuid;
			    SessionComponent.Instance.SendMessage(x);
		    });

		    monoTeamWindow.GetButton("yesBtn").onClick.AddSingleListener(() =>
		    {
			    monoTeamWindow.gameObject.SetActive(false);

			    Request_Agree_Player_Application_32012 x = new Request_Agree_Player_Application_32012();
			    x.PlayerUUID = uuid;
			    SessionComponent.Instance.SendMessage(x);
		    });
		}

	    void OnJoinTeamBtn()
	    {
		    // Players already in a party get a hint instead of the join list.
		    if (GlobalDataManager.myStatusInTeam == null)
		    {
			    monoTeamPanel.gameObject.SetActive(true);

			    OnTeamXiaLaClose();
				
			    ClearTeamPanel();

			    RefshPanelOnJoinTeam();
		    }
		    else
		    {
			    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Already in a party");

		    }
        }

		void OnCreateTeamBtn()
	    {
		    // Players without a party get a clean list; a captain's invite rows are hidden too,
		    // while the party rows on the left stay as they are.
		    if (GlobalDataManager.myStatusInTeam == null)
		    {
			    ClearTeamPanel();
		    }
		    else
		    {
			    for (int i = 0; i < teamPanelContent.transform.childCount; i++)
			    {
				    teamPanelContent.transform.GetChild(i).gameObject.SetActive(false);
			    }
		    }




		    // The null check comes first, so IsCaptain is read only when a party exists; a captain
		    // with 3 others can still invite, with 4 sees the full hint.
		    if (GlobalDataManager.myStatusInTeam == null || (GlobalDataManager.otherStatusInTeam.Count < 4 && GlobalDataManager.myStatusInTeam.IsCaptain))
		    {
			    monoTeamPanel.gameObject.SetActive(true);
				
			    OnTeamXiaLaClose();

			    RefshPanelOnCreateTeam();

		    }
		    else if (GlobalDataManager.otherStatusInTeam.Count >= 4)
		    {
			    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "The party is full. You cannot invite new members");

        }
		    else
		    {
			    // Reached when in a party with fewer than 4 others but not captain.
			    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Already in a party");

        }
	    }

		void OnTeamXiaLaClose()
	    {
		    TeamXiala.SetActive(false);
	    }

	    void OnTeamBtn()
	    {
		    TeamXiala.SetActive(true);
	    }

		//PVP
		void OnPVPStatueChange()
	    {
		    // Any mode other than PEACE or ALL is shown as "Ally".
		    if (GlobalDataManager.BattleModel == BattleMode.PEACE)
		    {
			    CurPvPText.text = "PK OFF";
		    }
		    else if (GlobalDataManager.BattleModel == BattleMode.ALL)
		    {
			    CurPvPText.text = "PK ON";
		    }
		    else
		    {
			    CurPvPText.text = "Ally";
		    }
	    }

		void OnXialaCloseBtn()
	    {
		    PvpXiala.SetActive(false);
	    }

	    /// <summary>
	    /// Sends a switch request only when the mode differs; the label changes later in
	    /// OnPVPStatueChange when LOCALROLE_PVPSTATUE is raised.
	    /// </summary>
	    void OnPKBtn()
	    {
		    if (GlobalDataManager.BattleModel != BattleMode.ALL)
		    {
			    PvpXiala.SetActive(false);
			    Request_Switch_Battle_Mode_23120 requestSwitchBattleMode = new Request_Switch_Battle_Mode_23120();
			    requestSwitchBattleMode.BattleMode = BattleMode.ALL;
			    SessionComponent.Instance.SendMessage(requestSwitchBattleMode);
		    }
	    }

	    /// <summary>
	    /// Requests SOCIETY mode, shown as "Ally" once the mode change comes back.
	    /// </summary>
	    void OnFriendBtn()
	    {
		    if (GlobalDataManager.BattleModel != BattleMode.SOCIETY)
		    {
			    PvpXiala.SetActive(false);
			    Request_Switch_Battle_Mode_23120 requestSwitchBattleMode = new Request_Switch_Battle_Mode_23120();
			    requestSwitchBattleMode.BattleMode = BattleMode.SOCIETY;
			    SessionComponent.Instance.SendMessage(requestSwitchBattleMode);
		    }
	    }

	    /// <summary>
	    /// Requests PEACE mode, shown as "PK OFF" once the mode change comes back.
	    /// </summary>
	    void OnHePingBtn()
	    {
		    if (GlobalDataManager.BattleModel != BattleMode.PEACE)
		    {
			    PvpXiala.SetActive(false);
			    Request_Switch_Battle_Mode_23120 requestSwitchBattleMode = new Request_Switch_Battle_Mode_23120();
			    requestSwitchBattleMode.BattleMode = BattleMode.PEACE;
			    SessionComponent.Instance.SendMessage(requestSwitchBattleMode);
		    }


	    }

	    void OnPvPBtn()
	    {
		    PvpXiala.SetActive(!PvpXiala.activeSelf);
	    }

		/// <summary>
		/// Rewrites the label as "SceneName:(x,z)" from the node's grid coordinates; the scene
		/// config is looked up by the current map enum as an int, and nothing changes if none is
		/// found.
		/// </summary>
		void OnLocalRoleGridChange(AstarNode node)
	    {
		    MapNames mapNames = SceneComponent.Instance.CurSceneName.GetMapNames();
		    Config_SceneInfo currConfig = ConfigComponent.Instance.GetItem<Config_SceneInfo>((int) mapNames);
		    if (currConfig == null)
		    {
			    return;
		    }
		    // For scene config 19 the label uses GlobalDataManager.FamilySceneName, loaded from
		    // local storage when it still equals string.Empty and written back on every grid
		    // change.
		    if (currConfig.Id == 19)
		    {
			    if (GlobalDataManager.FamilySceneName == string.Empty)
			    {
				    GlobalDataManager.FamilySceneName = LocalDataComponent.Instance.ReadBinaryDataString("FamilySceneName");
			    }
			    text.text = $"{GlobalDataManager.FamilySceneName}:({node.x},{node.z})";
			    LocalDataComponent.Instance.WriteBinaryDataString("FamilySceneName", GlobalDataManager.FamilySceneName,true);
		    }
		    else
		    {
			    try
			    {
				    text.text = $"{currConfig.SceneName}:({node.x},{node.z})";

			    }
			    catch (Exception e)
			    {

				    Log.Error(e);
			    }
		    }
		    
	    }

		void OnSettingBtn()
	    {
		    UGUIComponent.Instance.VisibleUI(UIType.OnHookSettingCanvas);
	    }

		/// <summary>
		/// Broadcasts ROLE_ONHOOK_STOP, swaps back to the play button and hides the hunting log if
		/// that canvas exists.
		/// </summary>
		public void OnPauseBtn()
	    {
		    Game.EventManager.BroadcastEvent(EventTypeId.ROLE_ONHOOK_STOP);
		    PauseBtn.gameObject.SetActive(false);
		    PlayBtn.gameObject.SetActive(true);
		    if (MainCanvasHuntingLog.Instance != null)
		    {
				MainCanvasHuntingLog.Instance.HideHuntLog();
		    }
	    }

		void OnMapTranslateBtn()
	    {
		    UGUIComponent.Instance.VisibleUI(UIType.SceneTranslateCanvas);
	    }

	    public void OnPlayBtn()
        {
			// Auto-battle is refused with a hint inside a safe area or when isExpire is set;
			// neither check changes the buttons.
			if (GlobalDataManager.IsSafeArea)
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Không thể treo máy trong khu an toàn");
				return;
			}
			if (GlobalDataManager.isExpire)
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Game card has expired. Please purchase a new one");

			    return;
		    }



			PauseBtn.gameObject.SetActive(true);
	        PlayBtn.gameObject.SetActive(false);

			if (MainCanvasHuntingLog.Instance != null)
			{
				MainCanvasHuntingLog.Instance.ShowHuntLog();
			}
			
            try
            {
	            // Settings come from the "OnHookInfo" local entry; when absent, a default
	            // OnHookConfigInfo is created and saved with its JSON form before use.
	            OnHookConfigInfo info = LocalDataComponent.Instance.ReadBinaryDataObject<OnHookConfigInfo>("OnHookInfo");

	            if (info == null)
	            {
		            info = new OnHookConfigInfo();

		            LocalDataComponent.Instance.WriteBinaryDataObject("OnHookInfo", info,
			            JsonMapper.ToJson(info), true);
	            }

				// The start event carries the settings object so listeners can read them.
				Game.EventManager.BroadCastEvent(EventTypeId.ROLE_ONHOOK_START, info);

	            Log.DebugBrown("Tap to Auto-play" + info);

			}
			catch (Exception e)
			{
				Log.Error(e);
			}
	        LogComponent.Instance.Log("Tap to Auto-play", UserBehaviorHelper.MousePosAndSelfPosParams());

        }

	    public override void Dispose()
	    {
		    // The guard lets Dispose be called more than once without removing handlers twice.
		    if(IsDisposed)
				return;
			
		    base.Dispose();
	        Game.EventManager.RemoveEventHandler<AstarNode>(EventTypeId.LOCALROLE_GRIDCHANGE, OnLocalRoleGridChange);
	        Game.EventManager.RemoveEventHandler(EventTypeId.LOCALROLE_PVPSTATUE, OnPVPStatueChange);
	        Game.EventManager.RemoveEventHandler(EventTypeId.TEAM_MESSAGE_CHANGE, OnTeamMessageChange);
			ETModel.Game.EventManager.RemoveEventHandler(ETModel.EventIdType.UI_JOYSTICK_DOWN, OnJoysticDown);
        }



        //跟随
        float FollowUpdateTime = 1f;
        /// <summary>
        /// Starts equal to the interval, matching the reset done by StartFollowLead and
        /// CancelFollowLead.
        /// </summary>
        float FollowTimer = 1f;

		/// <summary>
		/// While following, each time the timer reaches FollowUpdateTime (1s) it restarts at 0 and
		/// either navigates toward the captain or stops following when the captain can't be found.
		/// </summary>
		public void Update()
        {
            if (isFollow)
            {
	            FollowTimer += Time.deltaTime;
	            if (FollowTimer >= FollowUpdateTime)
	            {
                    FollowTimer = 0;
					if (CheakCanFollowLead())
					{
						// The target is 2 units along x from the captain, at height 0, with the
						// captain's z.
						Vector3 tarpos = new Vector3(currFollowEntity.Transfrom.position.x + 2, 0, currFollowEntity.Transfrom.position.z);

					    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(tarpos);
					}
					else
					{
						CancelFollowLead();
					}
                }
            }
		}
        RoleEntity currFollowEntity;
		/// <summary>
		/// Finds the first captain entry in otherStatusInTeam and stores its nearby RoleEntity in
		/// currFollowEntity; shows a hint and returns false if that role isn't loaded, and returns
		/// false with no hint if no captain entry exists.
		/// </summary>
		bool CheakCanFollowLead()
        {
	        foreach (var item in GlobalDataManager.otherStatusInTeam)
	        {
		        if (item.Value.IsCaptain)
		        {
			        RoleEntity roleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(item.Value.PlayerUUID);
			        if (object.Equals(roleEntity, null))
			        {
				        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Party leader not nearby");
				        return false;
			        }

					currFollowEntity = roleEntity;
			        return true;
		        }
	        }
	
			return false;

		}
    }
}
