/*
 * Entry point of the hotfix layer. Start initializes only while IsUsed is false: it points the
 * model-side frame and application hooks at this class's wrappers, adds the scene-level components
 * in a fixed order, and raises the InitHotfix event. Each wrapper forwards to the GameSystem
 * method of the same name inside a try/catch, so an exception is logged instead of escaping to the
 * caller.
 */
using System;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public static class Init
	{
        /// <summary>
        /// 热更入口
        /// </summary>
        public static void Start() {
			// The frame-rate cap is applied on every call, even when initialization is skipped.
			Application.targetFrameRate = 60;

			// 重启需要初始化-一次
			if (!IsUsed) {
				try {

					ETModel.Game.Hotfix.Update = () => { Update(); };
					ETModel.Game.Hotfix.FixedUpdate = () => { FixedUpdate(); };
					ETModel.Game.Hotfix.LateUpdate = () => { LateUpdate(); };
					ETModel.Game.Hotfix.OnApplicationBackground = () => { OnApplicationBackground(); };
					ETModel.Game.Hotfix.OnApplicationForeground = () => { OnApplicationForeground(); };
					ETModel.Game.Hotfix.OnApplicationQuit = () => { OnApplicationQuit(); };

					// Components are added and awakened in this order; CameraComponent's Awake
					// uses only GlobalComponent, and its Update reads
					// UnitEntityComponent.Instance, which is added on the next line.
					Game.Scene.AddComponent<LocalDataComponent>();
					Game.Scene.AddComponent<DeviceComponent>();
					Game.Scene.AddComponent<AudioOptionComponent>();
					Game.Scene.AddComponent<UGUIComponent>();
					Game.Scene.AddComponent<OpcodeTypeComponent>();
					Game.Scene.AddComponent<MessageDispatherComponent>();
					Game.Scene.AddComponent<SessionComponent>();
					Game.Scene.AddComponent<ConfigComponent>();
					Game.Scene.AddComponent<RpcMessageComponent>();
					Game.Scene.AddComponent<TopUpComponent>();
					Game.Scene.AddComponent<SceneComponent>();
					Game.Scene.AddComponent<CameraComponent>();
					Game.Scene.AddComponent<UnitEntityComponent>();
					Game.Scene.AddComponent<TaskComponent>();
					Game.Scene.AddComponent<WarAllianceManagerComponent>();
					Game.Scene.AddComponent<SDKManager>();
					Game.Scene.AddComponent<PingComponent>();
					Game.Scene.AddComponent<UserBehaviorComponent>();
					Game.Scene.AddComponent<LogComponent>();

					// Raised only after all components above exist, so handlers can use their
					// instances.
					Game.System.RunEvent("InitHotfix");
				}
				catch (Exception e) {
					Log.Error(e);
				}

				// IsUsed is set even when setup threw, so a failed initialization is not retried.
				IsUsed = true;
			}
		}

		public static void Update() {
			try {
				Game.System.Update();
			}
			catch ( Exception e) {
				Log.Error(e);
			}
		}

		public static void FixedUpdate() {
			try {
				Game.System.FixedUpdate();
			}
			catch ( Exception e) {
				Log.Error(e);
			}
		}

		public static void LateUpdate() {
			try {
				Game.System.LateUpdate();
			}
			catch ( Exception e) {
				Log.Error(e);
			}
		}

		//进入后台
		public static void OnApplicationBackground() {
			try {
				Game.System.OnApplicationBackground();
			} catch (Exception e) {
				Log.Error(e);
			}
		}

		//回到前台
		public static void OnApplicationForeground() {
			try {
				Game.System.OnApplicationForeground();
			} catch (Exception e) {
				Log.Error(e);
			}
		}

		//退出
		public static void OnApplicationQuit() {
			try {
				Game.System.OnApplicationQuit();
			} catch (Exception e) {
				Log.Error(e);
			}
		}

		/// <summary>
		/// 热更环境是否被使用，如果为true，不会执行 Hotfix/Module/Init.cs 的 Start() 方法
		/// </summary>
		public static bool IsUsed = false;
		// 音乐
		public static bool aduioBool = true;

        public static int LobbyToggle { get; set; } = 0;
	}
}
