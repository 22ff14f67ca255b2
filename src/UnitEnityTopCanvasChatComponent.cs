/*
 * Keeps a chat bubble above a unit for a limited time. Awake loads the bubble canvas, puts it
 * under the unit's TopPoint child or the unit root, and starts it hidden. ShowText fills in the
 * text, shows the bubble and restarts the timer. FixedUpdate turns the bubble to face the camera
 * and hides it once the timer passes showTime. Dispose returns the canvas object to the resource
 * pool.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    public class UnitEnityTopCanvasChatComponent : Component, IAwake, IFixedUpdate
    {
        const string unityEntityTopChatCanvas = "UnitEnityTopChatCanvas";

        private Transform transform;

        private Transform mainCameraTrasform;

        /// <summary>
        /// Seconds of fixed-step time a bubble stays visible after the most recent ShowText call.
        /// </summary>
        private float showTime = 5f;

        private Text text;

        bool isShow = false;

        float showTimer = 0f;

        public void Awake()
        {
            transform = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(unityEntityTopChatCanvas), unityEntityTopChatCanvas).transform;
            text = transform.Find("Image/Text").GetComponent<Text>();
            var entity = GetParent<UnitEntity>();
            Transform point = entity.Transfrom.Find("TopPoint");
            if (point != null)
            {
                transform.SetParent(point);
            }
            else
            {
                transform.SetParent(entity.Transfrom);
            }
            // Places the bubble 2.3 units above its parent's origin, whichever of the two parents
            // was chosen.
            transform.localPosition = new Vector3(0, 2.3f, 0);
            mainCameraTrasform = CameraComponent.Instance.MainCamera.transform;
            transform.gameObject.SetActive(false);
        }

        public void ShowText(string text) {
            this.text.text = text;
            isShow = true;
            // Resetting here gives a new message the full showTime even when an earlier one was
            // still showing.
            showTimer = 0f;
            transform.gameObject.SetActive(true);
        }

        public void FixedUpdate() {
            if (transform!=null)
            {
                // Copying the camera's rotation keeps the bubble facing the camera however the
                // unit turns.
                transform.rotation = mainCameraTrasform.rotation;
            }
            if (isShow)
            {
                showTimer += Time.fixedDeltaTime;
                if (showTimer > showTime)
                {
                    showTimer = 0f;
                    transform.gameObject.SetActive(false);
                    isShow = false;
                }
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            ResourcesComponent.Instance.RecycleGameObject(transform.gameObject);
            mainCameraTrasform = null;
            transform = null;
        }
    }
}
