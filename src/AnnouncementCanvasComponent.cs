/*
 * Runs the announcement screen shown before login. Awake points both buttons at one start handler,
 * shows the SDK and starts the scene's background audio unless music is switched off in the
 * settings. The start handler logs, destroys this UI and passes a message to the SDK manager. It
 * opens the login canvas only when the SDK mode is not BF.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class AnnouncementCanvasComponent:Component,IAwake
	{
		public void Awake()
		{
			GameObject g = this.GetParent<UI>().Panel;
            MonoReference monoReference = g.GetComponent<MonoReference>();
            monoReference.GetButton("StartBtn").onClick.AddListener(OnStartBtn);
            monoReference.GetButton("Guofu").onClick.AddListener(OnStartBtn);
            Game.Scene.GetComponent<SDKManager>().ShowSDK();
            AudioOptionComponent.Instance.CurSceneBackgroundAudioPlay(GameSetInfoTools.IsCloseMusic);
        }

		private void OnStartBtn()
		{
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Tap：", "Enter Game");
            UGUIComponent.Instance.DestroyUI(UIType.AnnouncementCanvas);
            Game.Scene.GetComponent<SDKManager>().OnSDKMessage();
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Tap 123：", "Enter Game");
            // In BF mode this handler opens nothing after destroying the announcement.
            if (ETModel.Init.instance.e_SDK != ETModel.E_SDK.BF)
            {
                UGUIComponent.Instance.DestroyUI(UIType.AnnouncementCanvas);
                UGUIComponent.Instance.VisibleUI(UIType.LoginCanvas);
            }
			
			
		}

        private void OnSDKMessage()
        {
            Log.DebugBrown("Print");
        }

        public override void Dispose()
		{
			// The guard makes a second Dispose call do nothing.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
