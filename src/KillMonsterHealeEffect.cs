/*
 * Shows a short-lived visual effect at a given origin, turned to face a monster's death point.
 * Awake loads the effect object, places and rotates it, and schedules its own disposal. Dispose
 * then hands the object back to ResourcesComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class KillMonsterHealeEffect : Entity, IAwake<Vector3, Vector3>
    {
        private const string assetName = "killmonsterhealeffect";

        private GameObject gameObject;
        public void Awake(Vector3 origin, Vector3 diePoint)
        {
            gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(assetName), assetName);
            gameObject.transform.position = origin;

            Vector3 dir = diePoint - origin;
            // Only yaw is set, from the horizontal direction. For example, dir (1,0,0) gives
            // Atan2(1,0) = 90°, facing +X, and dir (0,0,1) gives 0°, facing +Z.
            gameObject.transform.rotation = Quaternion.Euler(0, Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg, 0);
            // After 2000 the timer calls Dispose. The IsDisposed guard makes that call harmless if
            // the entity was already disposed earlier.
            TimerComponent.Instance.RegisterTimeCallback(2000, () =>
            {
                Dispose();
            });
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            ResourcesComponent.Instance.RecycleGameObject(gameObject);
            gameObject = null;
        }
    }
}
