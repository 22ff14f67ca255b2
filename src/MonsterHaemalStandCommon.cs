/*
 * Attaches a health-bar canvas above a unit and lets its slider value be set. Awake loads the
 * canvas, parents it to the owning UnitEntity's "TopPoint" child, or to the unit itself if that
 * child is absent, and caches the child Slider. Awake(string) parses a starting value and applies
 * it. Dispose recycles the canvas object through ResourcesComponent.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class MonsterHaemalStandCommon : Component, IAwake, IAwake<string>, IFixedUpdate
    {
        private const string unityEntityTopCanvas = "UnitEnityTopCanvas";

        private Transform transform;

        private Transform mainCameraTrasform;

        private Slider sHaemalStand;
        public void Awake()
        {
            transform = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(unityEntityTopCanvas), unityEntityTopCanvas).transform;
            UnitEntity unitEntity = GetParent<UnitEntity>();
            // GetParent must return a UnitEntity, so this component only works when added to one.
            // A missing "TopPoint" is not an error; the bar is attached to the unit root instead.
            Transform topPoint = unitEntity.Transfrom.Find("TopPoint");
            if (topPoint != null)
            {
                transform.SetParent(topPoint);
            }
            else
            {
                transform.SetParent(unitEntity.Transfrom);
            }
            // The position is reset after SetParent so that the canvas sits exactly on its new
            // parent's origin.
            transform.localPosition = Vector3.zero;
            sHaemalStand = transform.GetComponentInChildren<Slider>();
        }

        public void FixedUpdate()
        {
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            ResourcesComponent.Instance.RecycleGameObject(transform.gameObject);
            mainCameraTrasform = null;
            transform = null;
        }

        public void SetsHaemalStandValue(float value)
        {
            // sHaemalStand is set only in Awake, so calling this before Awake has run would have
            // no slider to write to.
            sHaemalStand.value = value;
        }

        public void Awake(string a)
        {
            Awake();
            // float.Parse throws a FormatException on non-numeric text and an
            // ArgumentNullException on null. In that case the canvas is already loaded, but no
            // value is set.
            float haemalStandValue = float.Parse(a);
            SetsHaemalStandValue(haemalStandValue);
        }
    }
}
