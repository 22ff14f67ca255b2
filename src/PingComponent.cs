using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Measures the frame rate and, every few seconds while the game session is up, the round trip of
    /// a C2G_PingRequest; it raises "PingChange" when a delay is measured.
    /// </summary>
    public class PingComponent : Component, IAwake, IUpdate
    {
        private const float PingInterval = 5;

        public static float Delay { get; private set; }
        public static float Fps { get; private set; }

        private float lastPing;
        private float fpsTime;
        private int fpsFrames;

        public void Awake()
        {
            this.lastPing = Time.time;
        }

        public void Update()
        {
            this.fpsTime += Time.deltaTime;
            this.fpsFrames++;
            if (this.fpsTime >= 1)
            {
                Fps = this.fpsFrames / this.fpsTime;
                this.fpsTime = 0;
                this.fpsFrames = 0;
            }
            if (Time.time - this.lastPing < PingInterval || !SessionComponent.Instance.IsSessionAlive())
            {
                return;
            }
            this.lastPing = Time.time;
            long sent = TimeHelper.ClientNow();
            SessionComponent.Instance.Call<G2C_PingResponse>(new C2G_PingRequest { ClientTimestamp = sent }).Then(response =>
            {
                Delay = TimeHelper.ClientNow() - sent;
                Game.EventManager.BroadcastEvent("PingChange");
            });
        }
    }

    /// <summary>Writes what the user did to the log, with the account and role it was done under.</summary>
    public class LogComponent : Component, IAwake
    {
        public static LogComponent Instance { get; private set; }

        public string AccountId = "";
        public string RoleUid = "";

        public void Awake()
        {
            Instance = this;
        }

        public void Log(string message, string parameters)
        {
            ETModel.Log.Info($"[user] account {this.AccountId} role {this.RoleUid}: {message} {parameters}");
        }
    }

    /// <summary>Keeps track of the user's session for the behaviour log; the log lines come from UserBehaviorHelper.</summary>
    public class UserBehaviorComponent : Component
    {
    }

    /// <summary>The parameters that LogComponent writes beside what the user did.</summary>
    public static class UserBehaviorHelper
    {
        public static string UserInfoToLogParamsSimple()
        {
            return $"account={GlobalDataManager.AccountId} role={GlobalDataManager.LocalRoleUID}";
        }

        public static string UserInfoToLogParams(bool isLogin)
        {
            return $"{UserInfoToLogParamsSimple()} login={isLogin} platform={Application.platform} time={TimeHelper.ClientNow()}";
        }

        public static string MousePosAndSelfPosParams()
        {
            Vector3 self = UnitEntityComponent.Instance?.LocalRole?.Transfrom.position ?? Vector3.zero;
            return $"mouse={Input.mousePosition} self={self}";
        }
    }
}
