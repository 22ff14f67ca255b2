/*
 * Owns the game session and the list session and keeps them alive. Update sends a heartbeat on
 * each live session every 10 seconds, and when the game session is gone while the scene is an
 * enroll map it starts SessionHelper's reconnect cycle; returning to the foreground forces the
 * same cycle. ConnectSession only fills an empty slot, so callers must DisConnectSession first,
 * and IsSessionAlive clears a slot whose session has been disposed.
 */
using ETModel;
using Google.Protobuf;
using UnityEngine;

namespace ETHotfix
{
    public class SessionComponent : Component , IAwake, IUpdate ,IOnApplicationForeground
    {
        private Session session_game;
        private Session session_list;                        //聊天服务器

        private SessionHelper sessionHelper;


        /// <summary>
        /// One heartbeat request, created in Awake, is sent repeatedly on both sessions.
        /// </summary>
        private Login_HeartBeat_Request_30 message;

        /// <summary>
        /// Set only while NetworkComponent.ConnectSession runs, making a nested ConnectSession call
        /// return immediately.
        /// </summary>
        private bool isConnecting;
        /// <summary>
        /// Incremented on each connect attempt that passes the early checks, so the first attempt
        /// makes it 11.
        /// </summary>
        private int sessionId = 10;

        public static SessionComponent Instance { get; private set; }               //单例模式

        #region Efficiency
        public Session Session_Game { get { return session_game;}}
        public Session Session_List { get { return session_list; } }
        public SessionHelper SessionHelper { get{ return sessionHelper; } }
        public int SessionId { get { return sessionId; }}
        /// <summary>
        /// The setter is empty, so assignments are ignored and only ConnectSession changes the
        /// flag.
        /// </summary>
        public bool IsConnecting { get { return isConnecting; } set { } }
        #endregion

        public void Awake()
        {
            Instance = this;

            // Starts the 10-second heartbeat clock from Awake.
            timeRecord = Time.time;                                        //记录登录时间

            sessionHelper = new SessionHelper();
            message = new Login_HeartBeat_Request_30 ();
        }

        private float timeRecord;
         
        
        public void Update()
        {
            //定时发送心跳包
            if(Time.time-timeRecord>10)
            {
                // A live game session gets the heartbeat; otherwise, unless a reconnect cycle is
                // running, the gate is reopened and a reconnect tried, but only in an enroll map.
                if(IsSessionAlive(SessionType.Game))
                {
                    session_game.Send(message);
                }
                else if(!sessionHelper.IsReconnecting && SceneComponent.Instance!=null && SceneComponent.Instance.IsCurSceneOneOfEnrollMap())
                {
                    sessionHelper.AllowReconnectAfter5Minutes();
                    sessionHelper.TryReConnect();
                }
                if (IsSessionAlive(SessionType.List))
                {
                    session_list.Send(message);
                }

                // Reset after every 10-second check, whether or not anything was sent.
                timeRecord = Time.time;                                   //修改发送时间
            }
        }

        /// <summary>
        /// 检查指定session
        /// </summary>
        public bool IsSessionAlive(SessionType sessionType = SessionType.Game)
        {
            // Login and ChooseRole have no stored session and always report false.
            bool ret = false;

            Session session = null;
            switch(sessionType)
            {
                case SessionType.Login:
                    break;
                case SessionType.ChooseRole:
                    break;
                case SessionType.List:
                    session = session_list;
                    break;
                case SessionType.Game:
                    session = session_game;
                    break;
            }

            if(session!=null)
            {
                // Checking a disposed session also disposes and nulls its field, so a later
                // ConnectSession for that type can proceed.
                if(session.IsDisposed)
                {
                    DisConnectSession(sessionType);
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 当应用程序回到前台  尝试连接服务器
        /// </summary>
        public void OnApplicationForeground()
        {
            // Unlike Update, this bypasses allowReconnect by calling ForceTryReConnect.
            if (!IsSessionAlive(SessionType.Game) && SceneComponent.Instance.IsCurSceneOneOfEnrollMap() && !sessionHelper.IsReconnecting)
            {
                sessionHelper.ForceTryReConnect();
            }
        }

        #region Public
        /// <summary>
        /// 连接指定的服务器
        /// </summary>
        public void ConnectSession(string address,SessionType sessionType = SessionType.Game)
        {
            if(isConnecting)
            {
                return;
            }

            // A List or Game slot still holding a session is refused with an error; Login and
            // ChooseRole skip this check.
            switch(sessionType)
            {
                case SessionType.Login:
                    break;
                case SessionType.ChooseRole:
                    break;
                case SessionType.List:
                    if (session_list != null)
                    {
                        Log.Error("List Session not disconnected");
                        return;
                    }
                    break;
                case SessionType.Game:
                    if (session_game != null)
                    {
                        Log.Error("Game Session not disconnected");
                        return;
                    }
                    break;
            }

            try
            {
                isConnecting = true;

                sessionId = sessionId + 1;

                Log.DebugBrown("sessioncomponent==>"+address);

                // Login and ChooseRole still connect through NetworkComponent, but the result is
                // not stored in any field.
                ETModel.Session s = NetworkComponent.Instance.ConnectSession(address);

                switch (sessionType)
                {
                    case SessionType.Login:
                        break;
                    case SessionType.ChooseRole:
                        break;
                    case SessionType.List:
                        // The ETModel session is wrapped in a hotfix Session through
                        // ObjectFactory.Create.
                        session_list = ObjectFactory.Create<Session, ETModel.Session>(s, true);
                        break;
                    case SessionType.Game:
                        session_game = ObjectFactory.Create<Session, ETModel.Session>(s, true);
                        break;
                }

                isConnecting = false;
            }
            catch (System.Exception e)
            {
                // On failure the flag is cleared and the target slot reset to null, so a later
                // attempt is not refused.
                isConnecting = false;

                switch (sessionType)
                {
                    case SessionType.Login:
                        break;
                    case SessionType.ChooseRole:
                        break;
                    case SessionType.List:
                        session_list = null;
                        break;
                    case SessionType.Game:
                        session_game = null;
                        break;
                }

                Log.Error($"Failed to connect to server: address : {e}");
            }
        }

        /// <summary>
        /// 发送到服务器
        /// </summary>
        public void SendMessage(IMessage message)
        {
            // Requests, including those sent by the Call helper, go over the game session; without
            // one the message is only logged.
            if (session_game != null)
            {
                this.session_game.Send(message);
            }
            else
            {
                Log.Error("session is null  IMessage : " + message.GetType ().ToString() );
            }
        }
        public void SendListMessage(IMessage message)
        {
            if (session_list != null)
            {
                this.session_list.Send(message);
            }
            else
            {
                Log.Error("chat session is null  IMessage : " + message.GetType().ToString());
            }
        }


        /// <summary>
        /// 断开当前服务器
        /// </summary>
        public void DisConnectSession(SessionType sessionType = SessionType.Game)
        {
            // Disposes the session before dropping the reference; an empty slot or a Login or
            // ChooseRole type does nothing.
            switch (sessionType)
            {
                case SessionType.Login:
                    break;
                case SessionType.ChooseRole:
                    break;
                case SessionType.List:
                    if (session_list != null)
                    {
                        session_list.Dispose();
                        session_list = null;
                    }
                    break;
                case SessionType.Game:
                    if (session_game != null)
                    {
                        session_game.Dispose();
                        session_game = null;
                    }
                    break;
            }
        }
        #endregion
    }
}
