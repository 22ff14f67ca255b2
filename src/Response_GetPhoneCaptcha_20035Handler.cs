/*
 * Shows the server's message in a hint only when the captcha request failed; a successful response
 * has no visible effect here.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[MessageHandler]
	public class Response_GetPhoneCaptcha_20035Handler : AMHandler<Response_GetPhoneCaptcha_20035>
	{
		protected override void Run(ETModel.Session session, Response_GetPhoneCaptcha_20035 message)
		{
            if (message.Error != 0)
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), message.Message);
		}
	}
}
