/*
 * Shows the result of a phone password reset on the confirm canvas, using the server message on
 * failure. On success, an action attached to the confirm canvas saves the new password through the
 * login canvas and leaves the reset view. Unlike the registration handler, it does not switch
 * login panels.
 */
using ETModel;
using UnityEngine.Events;
namespace ETHotfix
{
    [MessageHandler]
    public class Response_ResetAccountPasswdWithPhone_20039Handler : AMHandler<Response_ResetAccountPasswdWithPhone_20039>
    {
        protected override void Run(ETModel.Session session, Response_ResetAccountPasswdWithPhone_20039 message)
        {
            if (message.Error != (int)ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                UGUIComponent.Instance.GetUI(UIType.ConfirmCanvas).GetComponent<ConfirmCanvasComponent>().SetTipText(message.Message);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas);
                ConfirmCanvasComponent confirmCanvasComponent = UGUIComponent.Instance.GetUI(UIType.ConfirmCanvas).GetComponent<ConfirmCanvasComponent>();
                confirmCanvasComponent.SetTipText("Password reset successfully");
                // The login canvas is fetched inside the delegate, at the time the action runs,
                // not when the response arrives.
                confirmCanvasComponent.AddActionEvent(delegate ()
                {
                    LoginCanvasComponent loginCom = UGUIComponent.Instance.GetUI(UIType.LoginCanvas).GetComponent<LoginCanvasComponent>();
                    loginCom.SaveResetPassWord();
                    loginCom.ExistReset();
                });
            }
        }
    }
}
