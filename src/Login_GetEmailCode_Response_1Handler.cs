/*
 * Handles the email-code login response and is registered through the MessageHandler attribute;
 * Run is empty, so the message is received and ignored.
 */
using Assets.Hotfix.Miracle.Common;
using ETModel;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [ETModel.MessageHandler]
    public class Login_GetEmailCode_Response_1Handler : AMHandler<ETModel.Login_GetEmailCode_Response_1>
    {
        protected override void Run(ETModel.Session session, ETModel.Login_GetEmailCode_Response_1 message)
        {
        }
    }
}
