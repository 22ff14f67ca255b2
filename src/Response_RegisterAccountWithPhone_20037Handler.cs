/*
 * Shows the outcome of a phone registration on the confirm canvas: the server message on failure,
 * or a success tip with an action attached. That action works on the login canvas: it saves the
 * registered account, leaves the register view and switches to the login panel.
 */
using ETModel;
using UnityEngine.Events;
namespace ETHotfix
{
    [MessageHandler]
    public class Response_RegisterAccountWithPhone_20037Handler : AMHandler<Response_RegisterAccountWithPhone_20037>
    {
        protected override void Run(ETModel.Session session, Response_RegisterAccountWithPhone_20037 message)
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
                confirmCanvasComponent.SetTipText("Registration successful！");
                // The login canvas is looked up inside the delegate, so it is fetched when the
                // action runs rather than when the response arrives.
                confirmCanvasComponent.AddActionEvent(delegate ()
                {
                    LoginCanvasComponent loginCom = UGUIComponent.Instance.GetUI(UIType.LoginCanvas).GetComponent<LoginCanvasComponent>();
                    loginCom.SavaRegisterAccount();
                    loginCom.ExistRegister();
                    loginCom.PanelMgr(LoginPaneType.Login);
                });
            }
        }
    }
}
