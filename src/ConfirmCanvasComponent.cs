using UnityEngine;
using ETModel;
using UnityEngine.UI;
using System;
using Assets.Hotfix.Miracle.Common.DataComponent;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine.EventSystems;

namespace ETHotfix
{
	/// <summary>
	/// Yes/no confirmation dialog. Instance points to the most recently awoken copy.
	/// </summary>
	public class ConfirmCanvasComponent : Component, IAwake, IUGUIStatus
	{
		public static ConfirmCanvasComponent Instance = null;

		private MonoReference mono;
		private UnityEngine.Events.UnityAction eventAction;
		private UnityEngine.Events.UnityAction cancelAction;

		private Text tipsInfo;//tips
		private Text titleTxt;//title
		private Button btn_Yes;//是
		private Button btn_No;//否
		private GameObject panel;
		private Canvas canvas;
		public void Awake()
		{
			Instance = this;
			mono = this.GetParent<UI>().Panel.GetComponent<MonoReference>();

			panel = GetParent<UI>().Panel;

			canvas = panel.GetComponent<Canvas>();

			//按钮
			btn_Yes = mono.GetButton("btnYes");
			btn_No = mono.GetButton("btnNo");
			btn_No.onClick.AddSingleListener(this.OnClickCancle);
			btn_Yes.onClick.AddSingleListener(this.OnClickConfirm);
			//text
			tipsInfo = mono.GetText("tipTxt");
			titleTxt = mono.GetText("titleTxt");
			titleTxt.text = string.Empty;
		}

		/// <summary>
		/// The callback runs before the panel hides, because hiding it through OnInVisibility
		/// clears both callbacks.
		/// </summary>
		private void OnClickConfirm()
		{
			eventAction?.Invoke();
			HidePanel();
		}

		private void OnClickCancle()
		{
			cancelAction?.Invoke();
			HidePanel();
		}

		private void HidePanel()
		{
			UGUIComponent.Instance.InVisibilityUI(UIType.ConfirmCanvas);
		}

		/// <summary>
		/// Despite its name, passing true shows the cancel button; the yes button moves to the
		/// centre when it stands alone.
		/// </summary>
		private void HideCancelBtn(bool isshow = true)
		{
			btn_No.gameObject.SetActive(isshow);
			if (isshow)
			{
				btn_Yes.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-124, -129);
			}
			else
			{
				//没有取消按钮的时候
				btn_Yes.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(22, -129);
			}
		}

		public void SetTipText(string str, string title = null, bool isHidecancleBtn = false)
		{
			// A null or empty title keeps the text that was there before, which Awake sets to
			// empty.
			if (!string.IsNullOrEmpty(title))
			{
				titleTxt.text = title;
			}
			tipsInfo.text = str;
			HideCancelBtn(!isHidecancleBtn);
		}

		/// <summary>
		/// 添加事件方法
		/// </summary>
		/// <param name="action"></param>
		public void AddActionEvent(UnityEngine.Events.UnityAction action)
		{
			// Only one confirm callback is kept, and each call replaces the previous one.
			if(null != eventAction)
            {
				eventAction = null;
			}
			eventAction = action;
		}

		public void AddActionCancelEvent(UnityEngine.Events.UnityAction action)
		{
			if (null != cancelAction)
			{
				cancelAction = null;
			}
			cancelAction = action;
		}

		public void OnVisible()
		{

		}

		/// <summary>
		/// The default call shows the cancel button, and the cases below may hide it again.
		/// </summary>
		public void OnVisible(params object[] data)
		{
			canvas.planeDistance = 0;
			HideCancelBtn();
			if (data.Length > 0)
			{
				string str = data[0].ToString();
				switch (str)
				{
					case BanType.LOGIN:
						//登录的时候只显示确定按钮
						HideCancelBtn(false);
						// Expects the type, the reason text and the unban time in Unix seconds.
						OnLoginIsRestricted(data[1].ToString(), Convert.ToInt64(data[2]));
						break;
					case BanType.SCENE:
						HideCancelBtn(false);
						OnSceneIsRestricted(data[1].ToString());
						break;
					case BanType.OFFLINE:
						HideCancelBtn(false);
						OnOffline();
						break;
					case BanType.QUIT_GAME:
						HideCancelBtn(true);
						OnQuitGame();
						break;
					default:
						break;
				}
			}
		}

		#region BanType

		/// <summary>
		/// The callbacks are cleared on hide, so callers must register them again each time the
		/// dialog is shown.
		/// </summary>
		public void OnInVisibility()
		{
			DeviceComponent.Instance.state = DeviceState.Normal;
			eventAction = null;
			cancelAction = null;
		}

		public void OnLoginIsRestricted(string ban_conent, long ban_to_time)
		{
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
			// Same conversion as the ban canvas, for example 3600 gives 01:00 on the local-time
			// epoch.
			DateTime nowDateTime = startTime.AddSeconds(ban_to_time);
			// 登录被禁
			this.SetTipText("Violation detected in game\n" + ban_conent + "\n\nWill be unbanned on " + nowDateTime.ToString("yyyy年MM月dd日 HH:mm"), "Your account has been restricted from entering the game", true);
			this.AddActionEvent(QuitGame);
		}

		public void OnSceneIsRestricted(string ban_conent)
		{
			// 场景被禁
			this.SetTipText("Violation detected in game\n" + ban_conent, "You have been kicked from the game", true);
			this.AddActionEvent(QuitGame);
		}

		public void OnOffline()
		{
			// 账号在其他地方登录
			this.SetTipText("This account has already logged in on another device. If this is not your operation，please go to the official website to change your password\nwww.game-portal.example", "Account already logged in", true);
			this.AddActionEvent(QuitGame);
		}

		public void OnQuitGame()
		{
			// 退出游戏
			this.tipsInfo.text = "Do you want to exit the game？";
			this.AddActionEvent(QuitGame);
		}

		#endregion

		private void QuitGame()
		{
			// 确定时退出游戏
#if UNITY_EDITOR
			EditorApplication.isPlaying = false;
#else
			Application.Quit();
#endif
		}
	}

}
