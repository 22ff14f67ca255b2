/*
 * Handles the real-name binding response by opening ConfirmCanvas with either the server's message
 * on error or a success text. Only success attaches an action, which calls ExitRealName on the
 * login canvas.
 */
using ETModel;
using UnityEngine;
using UnityEngine.Events;

namespace ETHotfix
{
	[MessageHandler]
	public class Response_BindIdCard_20033Handler : AMHandler<Response_BindIdCard_20033>
	{
		protected override void Run(ETModel.Session session, Response_BindIdCard_20033 message)
		{
            Log.DebugBrown("Real-name authentication response Response_BindIdCard_20033==》" + message.ToJson());
            if (message.Error != 0)
            {
                // VisibleUI runs before GetUI, so the canvas exists when its component is fetched.
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas.ToString());
                UGUIComponent.Instance.GetUI(UIType.ConfirmCanvas.ToString()).GetComponent<ConfirmCanvasComponent>().SetTipText(message.Message);
                return;
            }
			UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas.ToString());
			var item = UGUIComponent.Instance.GetUI(UIType.ConfirmCanvas.ToString()).GetComponent<ConfirmCanvasComponent>();
			item.SetTipText("Real-name verification completed!");
			// The delegate runs later through ConfirmCanvasComponent and looks up LoginCanvas at
			// that moment, not when it is attached.
			item.AddActionEvent(delegate()
			{
				UGUIComponent.Instance.GetUI(UIType.LoginCanvas.ToString()).GetComponent<LoginCanvasComponent>().ExitRealName();
			});
        }
	}
}
