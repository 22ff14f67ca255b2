/*
 * Renders a target into a RenderTexture with a dedicated camera that sees only layer 10: Awake
 * configures the scene's render-texture camera once, and Render moves the target's renderers onto
 * that layer, draws one frame and restores their layers.
 */
using UnityEngine;

namespace ETHotfix
{
	public class RenderTextureComponent : Component, IAwake
	{
		private Camera RenderCamera { get; set; }

		public Light Light { get; private set; }

		public void Awake()
		{
			RenderCamera = Game.Scene.GetComponent<CameraComponent>().RenderTextureCamera;

			RenderCamera.transform.position = new Vector3(0, 0.55f, 3.5f);
			RenderCamera.transform.localRotation = Quaternion.Euler(0, 180, 0);

			RenderCamera.clearFlags = CameraClearFlags.SolidColor;
			RenderCamera.backgroundColor = Color.clear;
			RenderCamera.orthographic = false;
			RenderCamera.cullingMask = 1 << 10;
			RenderCamera.farClipPlane = 10;
			RenderCamera.fieldOfView = 20;
			// Disabled so it draws only when Render calls it.
			RenderCamera.enabled = false;
		}

		public void Render(RenderTexture renderTexture, Transform target)
		{
			if (renderTexture == null || target == null)
			{
				return;
			}

			// Original layers are recorded per renderer so the target is left as it was after
			// rendering.
			var layerDic = new System.Collections.Generic.Dictionary<Renderer, int>();

			var renderers = target.GetComponentsInChildren<Renderer>();
			var length = renderers.Length;
			while (--length >= 0)
			{
				var item = renderers[length];
				layerDic[item] = item.gameObject.layer;
				item.gameObject.layer = 10;
			}

			RenderCamera.targetTexture = renderTexture;
			RenderCamera.Render();


			var length2 = renderers.Length;
			while (--length2 >= 0)
			{
				var item = renderers[length2];
				item.gameObject.layer = layerDic[item];
			}
			layerDic.Clear();
		}
	}
}
