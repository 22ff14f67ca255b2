/*
 * Shows the frame rate and network latency in the main canvas's FPS group. Awake resolves the two
 * labels, the icon and the four signal sprites, and subscribes PingChange to the "PingChange"
 * event. Update rewrites the FPS label about once a second from PingComponent.Fps. PingChange
 * recolours the latency display and swaps its icon each time the event fires, and Dispose removes
 * the subscription.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class MainCanvasFpsComponent : Component, IAwake, IUpdate
    {
        /// <summary>
        /// Latency colours run from green at zero delay to red as the delay approaches 512 ms.
        /// </summary>
        private Color fullColor = new Color(0f, 1.0f, 0f);
        private Color emptyColor = new Color(1.0f, 0f, 0f);
        public ETModel.MonoReference monoReference;
        public Text FpsText;
        public Text PingText;
        public Image PingIcon;

        private Sprite wifi_1;
        private Sprite wifi_2;
        private Sprite wifi_3;
        private Sprite wifi_4;
        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("FPS").GetMonoReference();
            FpsText = monoReference.GetText("FpsText");
            PingText = monoReference.GetText("PingText");
            PingIcon = monoReference.GetImage("PingIcon");
            wifi_1 = monoReference.GetSprite("wifi_1_32");
            wifi_2 = monoReference.GetSprite("wifi_2_32");
            wifi_3 = monoReference.GetSprite("wifi_3_32");
            wifi_4 = monoReference.GetSprite("wifi_4_32");
            Game.EventManager.AddEventHandler("PingChange", PingChange);
        }
        float time;
        public void Update()
        {
            time += Time.deltaTime;
            if (time < 1)
            {
                return;
            }
            // Resetting to zero instead of subtracting one drops the overshoot, so label updates
            // come at least one second apart.
            time = 0;
            FpsText.text = "FPS " + ((int)PingComponent.Fps).ToString();
        }

        private void PingChange()
        {
            // Example: Delay 200 gives 0.39, which picks wifi_3 and a colour 39% of the way from
            // green to red. Color.Lerp clamps, so any delay of 512 or more is fully red, and from
            // 384 on the icon is wifi_1.
            float delay = PingComponent.Delay / 512f; // 以最大512为比较
            Color iconColor = Color.Lerp(fullColor, emptyColor, delay);
            PingText.text = $"{(int)PingComponent.Delay}ms";
            if (delay < 0.25f)
            {
                PingIcon.sprite = wifi_4;
            }
            else if (delay < 0.5f)
            {
                PingIcon.sprite = wifi_3;
            }
            else if (delay < 0.75f)
            {
                PingIcon.sprite = wifi_2;
            }
            else
            {
                PingIcon.sprite = wifi_1;
            }
            PingIcon.color = iconColor;
            PingText.color = iconColor;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            Game.EventManager.RemoveEventHandler("PingChange", PingChange);
        }
    }
}
