/*
 * Reports the mount repair result as a hint: a fixed text when the error is zero, otherwise the
 * text ErrorCodeString gives for the code. No mount state is changed here.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix {
	/// <summary>
	/// 修复 目前暂未用到 使用常规道具修复
	/// </summary>
	[MessageHandler]
	public class Response_Restore_Mounts_Dur_27103Handler : AMHandler<Response_Restore_Mounts_Dur_27103>
	{
		protected override void Run(ETModel.Session session,Response_Restore_Mounts_Dur_27103 message)
		{
			if (message.Error == 0)
			{
		         UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Mount repair completed");
		      }
		      else
		      {
			     UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(),
				  ErrorCodeString.GetString((ErrorCode)message.Error));
		    }

	    }
	}
}
