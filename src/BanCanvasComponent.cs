/*
 * Shows a ban or notice window with one of five sub-panels (login ban, scene ban, offline, quit
 * prompt, kicked), picked by the first argument given when the canvas is shown. Awake caches the
 * BanWin transform and wires its buttons, so it must run before any OnVisible call.
 * OnVisible(params) hides all five sub-panels and then passes the remaining arguments to one
 * handler, which fills in text where needed and activates its sub-panel and BanWin. Every close
 * button quits the application. The quit panel's cancel button hides the canvas instead, and
 * hiding resets the shared DeviceComponent state to Normal.
 */
using UnityEngine;
using ETModel;
using System;

namespace ETHotfix
{
	public class BanCanvasComponent : Component, IAwake, IUGUIStatus
	{
		/// <summary>
		/// Used only inside Awake, as the root for finding BanWin.
		/// </summary>
		private Transform selfTransform;
		private Transform loginTransform;
		private Transform BanWin;
		public void Awake()
		{
			selfTransform = GetParent<UI>().Panel.transform;
			BanWin = selfTransform.Find("BanWin");
			// All five close buttons go to OnClose, which ends the application rather than just
			// closing the window.
			BanWin.Find("Image/Login/CloseBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnClose);
			BanWin.Find("Image/Scene/CloseBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnClose);
			BanWin.Find("Image/Offline/CloseBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnClose);
			BanWin.Find("Image/QuitGame/CloseBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnClose);
			BanWin.Find("Image/QuitGame/CancelBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnCancel);
			BanWin.Find("Image/Kicked/CloseBtn").GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(this.OnClose);
		}

		public void OnInVisibility()
		{
			// Runs on every hide, including the one that OnCancel asks for.
			DeviceComponent.Instance.state = DeviceState.Normal;

		}

		public void OnVisible()
		{

		}
		private void OnClose()
		{
			Application.Quit();
		}
		private void OnCancel()
		{
			// Hides the canvas through UGUIComponent rather than deactivating BanWin, so the
			// normal hide path, with its device state reset, is used.
			UGUIComponent.Instance.InVisibilityUI(UIType.BanCanvas);
		}

		public void OnVisible(params object[] data)
		{
			// 所有类型在显示之前都隐藏所有面板
			BanWin.Find("Image/Login").gameObject.SetActive(false);
			// Clearing every sub-panel first means only the one chosen below is left showing, even
			// when the canvas was last used for a different ban type.
			BanWin.Find("Image/Scene").gameObject.SetActive(false);
			BanWin.Find("Image/Offline").gameObject.SetActive(false);
			BanWin.Find("Image/QuitGame").gameObject.SetActive(false);
			BanWin.Find("Image/Kicked").gameObject.SetActive(false);
			// With no arguments, or a type that matches no case, every sub-panel stays hidden and
			// BanWin is left as it was.
			if (data.Length > 0)
			{
				// data[0] must be non-null. The match against the BanType constants is exact and
				// case-sensitive.
				string str = data[0].ToString();
				switch (str)
				{
					case BanType.LOGIN:
						// The login case needs data[1] as the reason and data[2] as a number
						// convertible to Int64, the unban time in seconds since the Unix epoch.
						OnLoginIsRestricted(data[1].ToString(), Convert.ToInt64(data[2]));
						break;
					case BanType.SCENE:
						OnSceneIsRestricted(data[1].ToString());
						break;
					case BanType.OFFLINE:
						OnOffline();
						break;
					case BanType.QUIT_GAME:
						OnQuitGame();
						break;
					case BanType.Kicked:
						OnKicked();
						break;
					default:
						break;
				}
			}
		}

		public void OnLoginIsRestricted(string ban_conent, long ban_to_time)
		{
			// 登录被禁
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); // 当地时区
			// ToLocalTime treats the 1970 epoch as UTC. For example, in a UTC+8 zone startTime is
			// 1970-01-01 08:00, and a ban_to_time of 3600 shows as 1970-01-01 09:00.
			DateTime nowDateTime = startTime.AddSeconds(ban_to_time);
			BanWin.Find("Image/Login/Text_content").GetComponent<UnityEngine.UI.Text>().text = "Violation detected in the game\n" + ban_conent + "\n\nWill be unbanned on " + nowDateTime.ToString("yyyy-MM-dd HH:mm");
			
			BanWin.Find("Image/Login").gameObject.SetActive(true);
			// BanWin is activated after its sub-panel, so it never appears empty. Each handler
			// below ends the same way.
			BanWin.gameObject.SetActive(true);

		}

		public void OnSceneIsRestricted(string ban_conent)
		{
			// 场景被禁
			BanWin.Find("Image/Scene/Text_content").GetComponent<UnityEngine.UI.Text>().text = "Violation detected in the game\n" + ban_conent;
			BanWin.Find("Image/Scene").gameObject.SetActive(true);
			BanWin.gameObject.SetActive(true);
		}

		public void OnOffline()
		{
			// 账号在其他地方登录
			BanWin.Find("Image/Offline").gameObject.SetActive(true);
			BanWin.gameObject.SetActive(true);
		}

		public void OnKicked()
		{
			// 踢下线
			BanWin.Find("Image/Kicked").gameObject.SetActive(true);
			BanWin.gameObject.SetActive(true);
		}

		public void OnQuitGame()
		{
			// 退出游戏
			BanWin.Find("Image/QuitGame").gameObject.SetActive(true);
			BanWin.gameObject.SetActive(true);
		}
	}
}
