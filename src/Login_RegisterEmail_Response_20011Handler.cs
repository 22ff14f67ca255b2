/*
 * Clears the requesting overlay after an email registration reply and shows either the mapped
 * error text or a success hint. It changes no stored data and does not leave the current screen.
 */
using ETHotfix.WarAllianceMsg;
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Login_RegisterEmail_Response_20011Handler : AMHandler<Login_RegisterEmail_Response_20011>
    {
        protected override void Run(ETModel.Session session, Login_RegisterEmail_Response_20011 message)
        {
            UGUIComponent.Instance.DestroyUI(("MessageRequestingCanvas"));
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Registration successful" });
            }
        }
    }
}
