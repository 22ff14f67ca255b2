using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Keeps the main camera on the local role, distance away at the angles the camera panel sets. The
    /// angles and distance start from what was saved (PlayerPrefs), else from CameraInfo's defaults.
    /// </summary>
    public class CameraFollowComponent : Component, IAwake, ILateUpdate
    {
        public static float curAngleH;
        public static float curAngleV;
        public static float distance;

        public void Awake()
        {
            CameraInfo defaults = new CameraInfo();
            curAngleH = PlayerPrefs.GetFloat("curAngleH", defaults.curAngleH);
            curAngleV = PlayerPrefs.GetFloat("curAngleV", defaults.curAngleV);
            distance = PlayerPrefs.GetFloat("distance", defaults.distance);
        }

        public void LateUpdate()
        {
            Camera camera = CameraComponent.Instance?.MainCamera;
            UnitEntity role = this.GetParent<UnitEntity>();
            if (camera == null || role?.Transfrom == null)
            {
                return;
            }
            Vector3 target = role.Transfrom.position;
            camera.transform.position = target + Quaternion.Euler(curAngleV, curAngleH, 0) * new Vector3(0, 0, -distance);
            camera.transform.LookAt(target);
        }
    }
}
