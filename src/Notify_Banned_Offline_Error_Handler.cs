/*
 * Three server notices each open a canvas. A ban opens BanCanvas with BanType.SCENE and the ban
 * text, a forced logout opens it with BanType.OFFLINE and an empty text, and a request error shows
 * a hint. The error handler first applies per-code effects: 176 is ignored, 162 clears the hook
 * target, and 351 re-enables movement and closes the loading canvas in place of the error text.
 */
using System;
using UnityEngine;
using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;
using Assets.Hotfix.Miracle.Common;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Banned_22998Handler : AMHandler<Notify_Banned_22998>
	{
		protected override void Run(ETModel.Session session, Notify_Banned_22998 message)
		{
			//通知封号
			//弹出提示框黑名单并禁止登录
			UGUIComponent.Instance.VisibleUI(UIType.BanCanvas.ToString(), BanType.SCENE.ToString(),message.BanContent);
		}
	}
	[MessageHandler]
	public class Notify_Offline_22997Handler : AMHandler<Notify_Offline_22997>
	{
		protected override void Run(ETModel.Session session, Notify_Offline_22997 message)
		{
			//通知被提下线
			UGUIComponent.Instance.VisibleUI(UIType.BanCanvas.ToString(), BanType.OFFLINE.ToString(), "");
		}
	}
	[MessageHandler]
	public class Notify_Request_Error_22999Handler : AMHandler<Notify_Request_Error_22999>
	{
		protected override void Run(ETModel.Session session, Notify_Request_Error_22999 message)
		{
			// Code 176 returns before any UI, so it produces no hint.
			if (message.Error == 176)
			{
				return;
			}

			// 目标攻击失败清除目标
			if (message.Error == 162)
			{
				// Clearing the target does not suppress the hint below, which is still shown for
				// this code.
				RoleOnHookComponent.instance.curAttackMEntity = null;
			}

			//当玩家等级不足时没有拒绝战斗服务器只做表现上的拒绝
			if (message.Error == 351)
			{
				GlobalDataManager.RoleCanMove =  true;
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Level too low");
				UGUIComponent.Instance.DestroyUI(UIType.SceneLoadingCanvas.ToString());
			}
			else
			{
				// Exceptions from the error-code lookup or the hint UI are logged instead of
				// propagated.
				try
				{
					if (!string.IsNullOrEmpty(ErrorCodeString.GetString((ErrorCode)message.Error)))
					{
						UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error));

					}
					else
					{
						UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error));
					}
				}
				catch (Exception es)
				{
					Log.Error(es);
				}
			}
		}
	}
}
