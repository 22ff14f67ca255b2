/*
 * Links the game to the phone SDK. Outgoing calls such as show, log, payment and role updates go
 * to an AndroidPluginComponent made in Awake. Incoming SDK messages arrive through the SDK_MESSAGE
 * event, and OnSDKMessage handles it by draining SDKMessageCallback's pool one message at a time.
 * HandleMessage routes each message by its content, and a login message yields a token that is
 * passed to LoginCallBack and stored in tokey.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class SDKManager : Component, IAwake, IDisposable
    {
        public static SDKManager Instance { get; private set; }

        /// <summary> 存储 token </summary>
        public string tokey;
        /// <summary> 登陆回调 </summary>
        public Action<string> LoginCallBack;

        /// <summary> The phone SDK's side of the calls below </summary>
        private AndroidPluginComponent androidPlugin;

        public void Awake()
        {
            // The plugin must exist before the ToAndroidLog calls below, because they are
            // forwarded to it.
            androidPlugin = new AndroidPluginComponent();
            androidPlugin.Awake();
            Instance = this;
            Log.DebugBrown("sdkmanager ===> Initialization");
            Game.EventManager.AddEventHandler("SDK_MESSAGE", new Action(OnSDKMessage));
            ToAndroidLog("Register SDK listener event", "Registration complete");
            ToAndroidLog("Register SDK listener event OnSDKMessage", "Execution complete");
        }

        public void OnSDKMessage()
        {
            int count = SDKMessageCallback.Instance.GetExternalMesgPoolCount();
            ToAndroidLog("Message received, message length", count + "");
            if (count > 0)
            {
                string message = SDKMessageCallback.Instance.GetMessage();
                ToAndroidLog("Message received, message content", message + "");
                HandleMessage(message);
                // Each message is handled before RemoveMessage runs. If more messages remain, the
                // method calls itself, so each further message adds one call level.
                SDKMessageCallback.Instance.RemoveMessage();
                if (SDKMessageCallback.Instance.GetExternalMesgPoolCount() > 0)
                {
                    OnSDKMessage();
                }
            }
        }

        public string StrTiken()
        {
            if (tokey != null)
            {
                return tokey;
            }
            return null;
        }

        public void ShowSDK()
        {
            androidPlugin.ShowSDK();
        }

        public void ToAndroidLog(string tag, string msg)
        {
            androidPlugin.ToAndroidLog(tag, msg);
        }

        public void ToAndroidLogList(string tag, string[] list)
        {
            androidPlugin.ToAndroidLogList(tag, list);
        }

        public void HandleMessage(string msg)
        {
            // This is a substring test: LoginToken anywhere in the message counts, and it is
            // checked before LoginFail.
            if (msg.Contains("LoginToken"))
            {
                this.Login(msg);
            }
            else if (msg.Contains("LoginFail"))
            {
                // 登录失败时不做处理
            }
            else
            {
                this.LogMessage(msg);
                // 其它逻辑处理不做处理
            }
        }

        private void UpdateServers(string msg)
        {
        }

        public void Login(string token)
        {
            if (token != null)
            {
                // Every occurrence of the marker is removed, so LoginTokenabc123 gives abc123. The
                // callback runs before tokey is set, so a handler that calls StrTiken still sees
                // the earlier token, or null before the first login.
                string tk = token.Replace("LoginToken", string.Empty);
                LoginCallBack?.Invoke(tk);
                ToAndroidLog("Login response", tk);
                tokey = tk;
            }
        }

        public void Pay(List<string> roleInfos)
        {
            androidPlugin.Pay(roleInfos);
        }

        public void UpRole(List<string> roleInfos)
        {
            androidPlugin.UpRole(roleInfos);
        }

        public void LogMessage(string message)
        {
            Debug.LogError("Redundant SDK message: " + message);
        }

        public void Test()
        {
        }

        public override void Dispose()
        {

        }
    }
}
