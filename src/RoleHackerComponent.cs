/*
 * Compares frame time against wall-clock time to spot a sped-up client. Update sums
 * Time.deltaTime, and after every 30 seconds of it calls CheckTimeScale. CheckTimeScale divides
 * that sum by the elapsed ClientNow milliseconds and sends a Debug_Log_22039 message when the
 * ratio exceeds 1.2.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class RoleHackerComponent : Component, IUpdate, IStart
    {
        private const float TIME_SCALE_TOLERANCE = 1.2f;
        private const float TIME_COLLECT_INTERVAL = 30f;

        private float m_ElapseDeltaTime = 0f;
        private long m_StartTimestamp = 0;

        public void Start()
        {
            m_StartTimestamp = TimeHelper.ClientNow();
            m_ElapseDeltaTime = 0f;

            this.CheckTimeScale();
        }

        public void CheckTimeScale()
        {
            long elapsedTime = TimeHelper.ClientNow() - m_StartTimestamp;
            // For example, 30 s of frame time over 20000 ms of clock gives 30*1000/20000 = 1.5,
            // which is reported. The call from Start has a sum of 0, so the >1f test keeps it from
            // reporting and it only resets the window.
            float timeScale = m_ElapseDeltaTime * 1000f / elapsedTime;
            if (m_ElapseDeltaTime > 1f && timeScale > TIME_SCALE_TOLERANCE)
            {
                Log.Warning($"Account anomaly detected speedhack: {timeScale}");
                SessionComponent.Instance.SendMessage(new Debug_Log_22039()
                {
                    Content = $"Account anomaly detected speedhack: {timeScale}"
                });
            }

            m_StartTimestamp = TimeHelper.ClientNow();
            m_ElapseDeltaTime = 0f;
        }

        public void Update()
        {
            // 仅测试，作用不大
            m_ElapseDeltaTime += Time.deltaTime;

            if (m_ElapseDeltaTime >= TIME_COLLECT_INTERVAL)
            {
                this.CheckTimeScale();
            }
        }
    }
}
