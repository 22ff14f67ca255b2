/*
 * Publishes itself as the global CameraComponent and, on Awake, finds the main, UI and
 * render-texture cameras by name through the MonoReference on the global MonoBehaviour.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class CameraComponent: Component, IAwake, IUpdate
    {
		public static CameraComponent Instance { get; private set; }

		public void Awake()
		{
			// Unlike AudioOptionComponent, every Awake overwrites Instance.
			CameraComponent.Instance = this;

			MonoReference rc = GlobalComponent.Instance.MonoBehaviour.GetComponent<MonoReference>();

			this.MainCamera = rc.GetGameObject("Main Camera").GetComponent<UnityEngine.Camera>();
			this.UICamera = rc.GetGameObject("UI Camera").GetComponent<UnityEngine.Camera>();
			this.RenderTextureCamera = rc.GetGameObject("RenderTexture Camera").GetComponent<UnityEngine.Camera>();
			// The render-texture camera starts inactive until other code enables it.
			this.RenderTextureCamera.gameObject.SetActive(false);
		}

        public void Update()
        {
			_ = UnitEntityComponent.Instance.LocalRole;
        }

		public UnityEngine.Camera MainCamera { get; private set; }

		public UnityEngine.Camera UICamera { get; private set; }

		public UnityEngine.Camera RenderTextureCamera { get; private set; }

	}
}
