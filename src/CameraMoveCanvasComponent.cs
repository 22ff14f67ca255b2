/*
 * Lets the player orbit and zoom the follow camera while this panel is open. OnVisible seeds pitch
 * and yaw from the main camera's Euler angles and the distance from CameraFollowComponent, then
 * blocks role movement. Each Update writes the current pitch, yaw and distance into
 * CameraFollowComponent's static fields. A drag on the "Event" object turns rotation on and off,
 * and OnInVisibility saves the values to PlayerPrefs and lets the role move again.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
	public class CameraMoveCanvasComponent : Component, IAwake, IUpdate, IUGUIStatus
	{
		/// <summary>
		/// The zoom distance is clamped to the range 16 to 41.
		/// </summary>
		private float sMinLimit = 16f;

		private float sMaxLimit = 41f;

		/// <summary>
		/// Pitch (curren_camare_x) is clamped to the range 8 to 75, while yaw has no limit.
		/// </summary>
		private float yMinLimit = 8f;
		private float yMaxLimit = 75f;

		private float scale = 45f;

		private float zoomSpeed = 0.1f;

		private float curren_camare_y, curren_camare_x;

		private Transform cameraTransform;

		private bool isMove, isScale;

		public void Awake()
		{
			GameObject g = this.GetParent<UI>().Panel;
			MonoReference monoReference = g.GetMonoReference();
			monoReference.GetButton("Save").onClick.AddSingleListener(() => 
			{
				UGUIComponent.Instance.InVisibilityUI(UIType.CameraMoveCanvas);

				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Lưu thành công","general");
			});

			monoReference.GetButton("Reset").onClick.AddSingleListener(() =>
			{
				// Reset only changes the fields, to pitch 45, yaw -130 and distance 35. The next
				// Update applies them, and hiding the panel saves them.
				curren_camare_x = 45;
				curren_camare_y = -130;
				scale = 35;

				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Restored to default", "general");
			});
			cameraTransform = CameraComponent.Instance.MainCamera.transform;

			RegisterEvent(monoReference.GetGameObject("Event"));
		}

		public void Update()
		{
		
			if (Input.GetMouseButton(0)&&isMove)
			{
				// Horizontal mouse motion turns the yaw at 20 per axis unit per second, and
				// vertical motion lowers the pitch at 10. Rotation needs both a held left button
				// and an active drag.
				curren_camare_y += Input.GetAxis("Mouse X") * Time.deltaTime * 20;
				curren_camare_x -= Input.GetAxis("Mouse Y") * Time.deltaTime * 10;
				curren_camare_x = Mathf.Clamp(curren_camare_x, yMinLimit, yMaxLimit);
			}

			// These are written every frame even without a drag, which is how values from
			// OnVisible or Reset reach the camera.
			CameraFollowComponent.curAngleV = curren_camare_x;
			CameraFollowComponent.curAngleH = curren_camare_y;

			if (isScale)
			{
				// A scroll step gives ±1, so the distance changes by 0.1, for example from 30 to
				// 29.9 when scrolling up. A pinch gives a pixel difference, so fingers spreading
				// by 50 px move the distance in by 5.
				float zoom = GetZoomUniversal() * zoomSpeed;

				scale = Mathf.Clamp(scale - zoom, sMinLimit, sMaxLimit);
			}
			
			CameraFollowComponent.distance = scale;
		}

		/// <summary>
		/// Compares the current distance between two touches with their distance one frame earlier
		/// (position minus deltaPosition). The result is positive when the fingers spread, and 0
		/// unless exactly two touches are down.
		/// </summary>
		public static float GetPinch()
		{
			if (Input.touchCount == 2)
			{
				Touch a = Input.GetTouch(0);
				Touch b = Input.GetTouch(1);
				Vector2 a2 = a.position - a.deltaPosition;
				Vector2 b2 = b.position - b.deltaPosition;
				float offset = (a2 - b2).magnitude;
				float size = (a.position - b.position).magnitude;
				return size - offset;
			}
			return 0f;
		}
		public static float GetZoomUniversal()
		{
			// When a mouse is present, the scroll wheel is used and touch pinch is ignored.
			if (Input.mousePresent)
			{
				return GetAxisRawScrollUniversal();
			}
			else if (Input.touchSupported)
			{
				return GetPinch();
			}
			return 0f;
		}

		public static float GetAxisRawScrollUniversal()
		{
			// The raw scroll value is reduced to its sign, so the zoom speed does not depend on
			// how far the wheel turns.
			float axis = Input.GetAxisRaw("Mouse ScrollWheel");
			if (axis < 0)
			{
				return -1;
			}
			else if (axis > 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		private void RegisterEvent(GameObject go)
		{
			UGUITriggerProxy triggerProxy = go.GetComponent<UGUITriggerProxy>();
			triggerProxy.OnBeginDragEvent += () => 
			{
				isMove = true;
			};

			triggerProxy.OnEndDragEvent += () =>
			{
				isMove = false;
			};
		}

		public void OnVisible()
		{
			GlobalDataManager.RoleCanMove = false;

			curren_camare_y = cameraTransform.eulerAngles.y;
			curren_camare_x = cameraTransform.eulerAngles.x;
		
			scale = CameraFollowComponent.distance;

			isScale = true;
		}

		public void OnVisible(object[] data)
		{

		}

		public void OnInVisibility()
		{
			GlobalDataManager.RoleCanMove = true;

			// The camera settings are stored under the keys "curAngleV", "curAngleH" and
			// "distance".
			PlayerPrefs.SetFloat("curAngleV", curren_camare_x);
			PlayerPrefs.SetFloat("curAngleH", curren_camare_y);
			PlayerPrefs.SetFloat("distance", scale);

			isScale = false;
		}
	}
}
