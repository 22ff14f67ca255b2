/*
 * Runs the friend panel. Its three tabs (friends, blacklist, enemies) share one scroll view and
 * one row template, and ShowType records the current tab. Row contents come from the FriendsData
 * singleton. The public Show methods redraw only when the panel is active and their own tab is
 * current, so a call at any other time does nothing. Row buttons, search, add and apply actions
 * send requests over SessionComponent. SelectFriend is set only by row toggles on the friends tab
 * and is cleared when another tab is drawn. OnVisible resets the sub-boxes and returns to the
 * friends tab on every show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{

	public class FriendCanvasComponent : Component, IAwake, IUGUIStatus
	{

		//选中好友
		Struct_Player_Online_Status SelectFriend;

		//0. 好友 1. 黑名单 2. 仇人
		int ShowType;

		/// <summary>
		/// MonoReference of the Background object, which holds the tab toggles, the search controls
		/// and the shared list. OnVisible uses it to reset the toggles.
		/// </summary>
		MonoReference monoReference;

		//好友列表
		public GameObject friendContent;

		//好友
		public GameObject friend;

		//申请列表框
		GameObject applyForBox;
		//添加好友框
		public GameObject addForBox;
		//申请中框
		GameObject applyingBox;
		//申请
		public GameObject applyFor;
		//申请列表下的Content
		public GameObject applyForContent;
		/// <summary>
		/// Red dot, shown only while AskFriends has entries. Both OnVisible and
		/// ShowApplyForFriendList recompute it.
		/// </summary>
		public Image newRequest;
		//头像
		public Image headPortrait;
		//ID
		Text addForId;
		//名称
		Text addForNamt;

		//申请添加号码
		long addForID;

		//玩家名称
		private string playerName;

		/// <summary>
		/// The close button and the three sub-boxes are found on the panel itself. The tabs, search
		/// controls and list come from Background's MonoReference, and each sub-box's controls come
		/// from that box's own MonoReference.
		/// </summary>
		public void Awake()
		{
			ETModel.UnityEngineExtend.GetMonoReference(GetParent<UI>().Panel).GetButton("CloseButton").onClick.AddListener(this.CloseButton);

			applyForBox = ETModel.UnityEngineExtend.GetMonoReference(GetParent<UI>().Panel).GetGameObject("ApplyForBox");
			addForBox = ETModel.UnityEngineExtend.GetMonoReference(GetParent<UI>().Panel).GetGameObject("AddForBox");
			applyingBox = ETModel.UnityEngineExtend.GetMonoReference(GetParent<UI>().Panel).GetGameObject("ApplyingBox");

			monoReference = ETModel.UnityEngineExtend.GetMonoReference(ETModel.UnityEngineExtend.GetMonoReference(GetParent<UI>().Panel).GetGameObject("Background"));
			//绑定好友按钮
			monoReference.GetToggle("FriendListBtn").onValueChanged.AddListener(this.FriendListBtn);
			//绑定黑名单按钮 BlackListBtn
			monoReference.GetToggle("BlackListBtn").onValueChanged.AddListener(this.BlackListBtn);

			//绑定仇人 ChouRenBtn
			monoReference.GetToggle("ChouRenBtn").onValueChanged.AddListener(this.ChouRenBtn);

			//申请列表Btn
			monoReference.GetButton("ApplyForListBtn").onClick.AddListener(this.ApplyForListBtn);
			//搜索按扭SearchBtn
			monoReference.GetButton("SearchBtn").onClick.AddListener(this.SearchBtn);
			//输入框
			monoReference.GetInputField("InputField").onEndEdit.AddListener(this.SearchBox);
			//红点
			newRequest = monoReference.GetImage("NewRequest");

			//好友列表框的Content
			friendContent = monoReference.GetGameObject("Content");
			//好友item的物体
			friend = monoReference.GetGameObject("Friend");
			// The row template stays hidden. It is the object passed to SetScorllView to build
			// each row.
			friend.SetActive(false);

			//好友位置
			applyForContent = ETModel.UnityEngineExtend.GetMonoReference(applyForBox).GetGameObject("Content");
			applyFor = ETModel.UnityEngineExtend.GetMonoReference(applyForBox).GetGameObject("ApplyFor");

			//好友界面中关闭按钮
			ETModel.UnityEngineExtend.GetMonoReference(applyForBox).GetButton("CloseButton").onClick.AddListener(this.ApplyForBoxHide);
			//绑定申请添加好友框的Btn
			ETModel.UnityEngineExtend.GetMonoReference(addForBox).GetButton("CloseButton").onClick.AddListener(this.AddForBoxHide);
			//绑定添加好友Btn
			ETModel.UnityEngineExtend.GetMonoReference(addForBox).GetButton("AddFriendBtn").onClick.AddListener(this.AddFriendBtn);
			
			headPortrait = ETModel.UnityEngineExtend.GetMonoReference(addForBox).GetImage("HeadPortrait");
			addForId = ETModel.UnityEngineExtend.GetMonoReference(addForBox).GetText("IDText");
			addForNamt = ETModel.UnityEngineExtend.GetMonoReference(addForBox).GetText("NameText ");
		}


		//显示好友列表
		private void FriendListBtn(bool value)
		{
			// A toggle fires for both on and off. Only the tab that turns on acts, so a tab switch
			// redraws the list once.
			if (value)
			{
				ShowType = 0;
				this.ShowFreindsList();
			}
		}

		//显示黑名单列表
		private void BlackListBtn(bool value)
		{
			if (value)
			{
				ShowType = 1;
				this.ShowBlackList();
			}
		}

		//打开仇人列表
		private void ChouRenBtn(bool value)
		{
			if (value)
			{
				ShowType = 2;
				this.ShowChouRenList();
			}
		}

		//发送邮件给好友
		private void SendMailToFriendBtn()
		{
			// SelectFriend is null when the friends tab is empty or another tab is current.
			if (SelectFriend == null)
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Please select a friend first");
				return;
			}
			Log.Error(SelectFriend.PlayerName);
		}

		//获取申请列表
		private void ApplyForListBtn()
		{
			applyForBox.SetActive(true);
			this.ShowApplyForFriendList();
		}

		//搜索按钮       
		private void SearchBtn()
		{
			// playerName holds the last non-empty entry from SearchBox. Clearing the field
			// therefore leaves the previous name in place.
			if (string.IsNullOrEmpty(playerName))
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Search name cannot be empty");
				return;
			}
			// The request is only sent. No reply is handled in this method.
			SessionComponent.Instance.SendMessage(new Request_Search_Player_20130
			{
				PlayerName = playerName
			});
			Log.Error("Search friend nickname: " + playerName + ":server" + GlobalDataManager.ServerIP + "LLL" + GlobalDataManager.ServerPort);
		}
		//输入框值改变
		private void SearchBox(string value)
		{
			// Empty text is ignored, so the last non-empty search name is kept.
			if (!string.IsNullOrEmpty(value))
			{
				Log.Error(value);
				playerName = value;
			}
		}

		//关闭好友界面
		private void CloseButton()
		{
			UGUIComponent.Instance.InVisibilityUI(UIType.FriendCanvas);
		}

		//关闭申请列表框
		private void ApplyForBoxHide()
		{
			applyForBox.SetActive(false);
		}

		//确认添加好友
		private void AddFriendBtn()
		{
			// Nothing is sent while addForID is 0 or less, which is the case until SetAddForBox
			// stores a UUID. The hint and the closing of the box still follow.
			if(addForID>0)
				SessionComponent.Instance.SendMessage(new Request_Add_Player_As_Friend_20132
				{
					EntityUUID = addForID
				});
			UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Friend request sent successfully");
			addForBox.SetActive(false);

		}

		//搜索到的好友框
		public void SetAddForBox(bool online,string name,long UUID)
		{
			// The text found under "IDText" receives the online state here.
			addForId.text = online?"Online":"Offline";
			addForNamt.text = name;
			//这个是确认添加的好友uuid
			addForID = UUID;

		}

		//关闭添加好友框
		private void AddForBoxHide()
		{
			addForBox.SetActive(false);
		}

		public void ShowFreindsList()
		{
			// ShowFreindsList, ShowBlackList and ShowChouRenList all check this condition first,
			// so a refresh while the panel is hidden or another tab is current changes nothing.
			if (GetParent<UI>().Panel.activeSelf)
			{
				if (ShowType ==0)//显示好友列表
				{
					UGUIComponent.Instance.SetScorllView(friendContent.transform, SimpleSingleton<FriendsData>.Instance.Friends,
					this.FriendRender, friend);
					if (SimpleSingleton<FriendsData>.Instance.Friends.Count > 0)//有好友默认选中第一位
					{
						// Turning on the first row's toggle runs the listener that FriendRender
						// attached, which sets SelectFriend to that row's status.
						ETModel.UnityEngineExtend.GetMonoReference(friendContent.transform.GetChild(0)).GetToggle("PitchImage").isOn = true;
					}
					else
					{
						SelectFriend = null;
					}
				}
			}
		}

		public void ShowBlackList()
		{
			if (GetParent<UI>().Panel.activeSelf)
			{
				if (ShowType == 1)//显示黑名单
				{
					UGUIComponent.Instance.SetScorllView(friendContent.transform, SimpleSingleton<FriendsData>.Instance.BlackList, this.FriendRender, friend);
					// Blacklist rows have no selection toggle, so the selection is cleared. The
					// enemies tab does the same.
					SelectFriend = null;
				}
			}
		}
		//仇人
		public void ShowChouRenList()
		{
			if (GetParent<UI>().Panel.activeSelf)
			{
				if (ShowType == 2)//显示仇人
				{
					UGUIComponent.Instance.SetScorllView(friendContent.transform, SimpleSingleton<FriendsData>.Instance.ChouRenList, this.FriendRender, friend);
					SelectFriend = null;
				}
			}
		}
		/// <summary>
		/// Rows are reused, so every listener is removed before a new one is added. Only friend
		/// rows show the selection toggle and the block button, and only online friends show the
		/// transmit button. The delete button appears on every tab, and DeleteBtn decides its
		/// meaning from ShowType.
		/// </summary>
		public void FriendRender(GameObject friend, int idx, Struct_Player_Online_Status status)
		{
			MonoReference monoReference = ETModel.UnityEngineExtend.GetMonoReference(friend);
			monoReference.GetText("IDText").text = status.Online == 0 ? "Offline" : "Online";
			monoReference.GetText("NameText").text = status.PlayerName;
			// When no scene config is found for SceneID, the row reads "Unknown".
			Config_SceneInfo item = ConfigComponent.Instance.GetItem<Config_SceneInfo>(status.SceneID);
			if (item!=null)
			{
				monoReference.GetText("CoordText").text = item.SceneName;
			}
			else
			{
				monoReference.GetText("CoordText").text = "Unknown";
			}
			monoReference.GetButton("TransmitBtn").gameObject.SetActive(status.Online == 1 && ShowType == 0);
			monoReference.GetButton("TransmitBtn").onClick.RemoveAllListeners();
			//数据传参要捕获
			Struct_Player_Online_Status snapshotStatus = status;
			// Each lambda captures this call's status, so a row's buttons act on the player it was
			// last drawn with.
			monoReference.GetButton("TransmitBtn").onClick.AddListener(() => TransmitBtn(snapshotStatus));
			monoReference.GetButton("DeleteBtn").onClick.RemoveAllListeners();
			monoReference.GetButton("DeleteBtn").onClick.AddListener(() => DeleteBtn(status));

			monoReference.GetButton("DefriendBtn").gameObject.SetActive(ShowType == 0);
			monoReference.GetButton("DefriendBtn").onClick.RemoveAllListeners();
			monoReference.GetButton("DefriendBtn").onClick.AddListener(() => DefriendBtn(status));
			Toggle toggle = monoReference.GetToggle("PitchImage");
			toggle.interactable = ShowType == 0;
			toggle.gameObject.SetActive(ShowType == 0);
			// isOn is set to false before the old listeners are removed. The old listener acts
			// only on true, so this is harmless, and every row starts unselected.
			toggle.isOn = false;
			toggle.onValueChanged.RemoveAllListeners();
			if (ShowType == 0)
			{
				toggle.onValueChanged.AddListener(isOn =>
				{
					//这里需要注意，当点击某个toogle时，会先执行其他非选中的toogle代码，最后执行选中的toogle代码
					if (isOn)
					{
						SelectFriend = status;
					}
				});
			}
		}

		//传送
		private void TransmitBtn(Struct_Player_Online_Status data)
		{
			// Auto-hook is paused before the transfer request is sent.
			if (RoleOnHookComponent.instance.isOnhooking)
			{
				MainCanvasLTComponent.instance.OnPauseBtn();
			}
			// The loading canvas appears and the friend panel hides before the request goes out.
			UGUIComponent.Instance.VisibleUI(UIType.SceneLoadingCanvas);
			UGUIComponent.Instance.InVisibilityUI(UIType.FriendCanvas);
			try
			{
				RpcMessageComponent.RpcTask<G2C_TransferToFriendPositionResponse> task =
					SessionComponentHelper.Call<G2C_TransferToFriendPositionResponse>(
						SessionComponent.Instance,
						new C2G_TransferToFriendPositionRequest
						{
							EntityUUID = data.EntityUUID
						},
						10000
					);
				// A nonzero Error shows the server message, removes the loading canvas and lets
				// the role move again. The success path does nothing in this callback.
				task.Then(res =>
				{
					if (res.Error != 0)
					{
						UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, res.Message);
						//场景加载失败把loading关掉并继续Unit;
						UGUIComponent.Instance.DestroyUI(UIType.SceneLoadingCanvas);
						GlobalDataManager.RoleCanMove = true;
					}
				});
			}
			catch (Exception e)
			{
				// An exception raised while setting up the call is logged. The finally block still
				// runs after the return.
				Log.Error(e);
				return;
			}
			finally
			{
				//关掉场景加载框:防止执行到此会读条导致不正确显示界面，所以再做一次判断
				UGUIComponent.Instance.DestroyUI(UIType.SceneLoadingCanvas);
				GlobalDataManager.RoleCanMove = true;
			}
		}
		private void DeleteBtn(Struct_Player_Online_Status data)
		{
			// One delete button serves three tabs: remove a friend, unblock a player, or remove an
			// enemy. Only the enemy case edits the local list and redraws right away.
			if (ShowType == 0)
			{
				SessionComponent.Instance.SendMessage(new Request_Delete_Friend_20134
				{
					EntityUUID = data.EntityUUID
				});
			}
			else if (ShowType == 1)//删除黑名单
			{
				SessionComponent.Instance.SendMessage(new Request_Remove_Player_From_Blacklist_20138
				{
					EntityUUID = data.EntityUUID
				});
			}else if (ShowType == 2)//删除仇敌
			{
				SessionComponent.Instance.SendMessage(new Request_PVP_Remove_Enemies_From_The_List_37001
				{
					RemovedEnemyUUID = data.EntityUUID
				});

				if(SimpleSingleton<FriendsData>.Instance.ChouRenList.Contains(data))
					SimpleSingleton<FriendsData>.Instance.ChouRenList.Remove(data);
				this.ShowChouRenList();
			}
		}
		private void DefriendBtn(Struct_Player_Online_Status data)
		{
			// Sends the block request for this row's UUID and shows the hint without waiting for a
			// reply.
			SessionComponent.Instance.SendMessage(new Request_Add_Player_To_Blacklist_20136
			{
				EntityUUID = data.EntityUUID
			});
			UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Blocked successfully");
		}


		//显示申请列表
		public void ShowApplyForFriendList()
		{

			if (GetParent<UI>().Panel.activeSelf)
			{
				// The red dot is updated on every call, but the request list is redrawn only while
				// its box is open.
				newRequest.gameObject.SetActive(SimpleSingleton<FriendsData>.Instance.AskFriends.Count > 0);
				if (applyForBox.activeSelf)
				{
					UGUIComponent.Instance.SetScorllView(applyForContent.transform, SimpleSingleton<FriendsData>.Instance.AskFriends,
					this.ApplyForFriendRender, applyFor);
				}
			}
		}

		private void ApplyForFriendRender(GameObject friend, int idx, Struct_Player_Online_Status status)
		{
			MonoReference monoReference = ETModel.UnityEngineExtend.GetMonoReference(friend);
			monoReference.GetText("IDText").text = status.Online == 0 ? "Offline" : "Online";
			monoReference.GetText("NameText").text = status.PlayerName;

			monoReference.GetButton("OkBtn").onClick.RemoveAllListeners();
			monoReference.GetButton("OkBtn").onClick.AddListener(() => ApplyForOK(status));
			monoReference.GetButton("NOBtn").onClick.RemoveAllListeners();
			monoReference.GetButton("NOBtn").onClick.AddListener(() => ApplyForNO(status));
		}
		private void ApplyForOK(Struct_Player_Online_Status data)
		{
			// Accepting a request sends the same add-friend message as AddFriendBtn, with the
			// applicant's UUID.
			SessionComponent.Instance.SendMessage(new Request_Add_Player_As_Friend_20132
			{
				EntityUUID = data.EntityUUID
			});
		}
		private void ApplyForNO(Struct_Player_Online_Status data)
		{
			// Rejecting a request sends the delete-friend message for the applicant's UUID.
			SessionComponent.Instance.SendMessage(new Request_Delete_Friend_20134
			{
				EntityUUID = data.EntityUUID
			});
		}


		public void OnVisible()
		{
			applyForBox.SetActive(false);
			addForBox.SetActive(false);
			ShowType = 0;
			// Setting isOn fires FriendListBtn only when the value changes. The direct
			// ShowFreindsList call below covers the case where the toggle was already on.
			monoReference.GetToggle("FriendListBtn").isOn = true;
			monoReference.GetToggle("BlackListBtn").isOn = false;
			SelectFriend = null;
			this.ShowFreindsList();
			// The red dot is refreshed on every show from the current AskFriends count.
			newRequest.gameObject.SetActive(SimpleSingleton<FriendsData>.Instance.AskFriends.Count > 0);
		}

		public void OnVisible(params object[] data)
		{
		}

		public void OnInVisibility()
		{

		}
	}
}
