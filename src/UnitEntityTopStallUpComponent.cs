/*
 * Manages a stall sign above a unit. Awake loads the sign prefab, attaches it 0.79 above the
 * model's TopPoint child (or above the root when there is none), and hides it. ShowStallUpName
 * shows or hides the sign and sets its button text. FixedUpdate copies the main camera's rotation
 * so the sign faces the camera, and Dispose returns the object to ResourcesComponent.
 */
using UnityEngine;
using DG.Tweening;
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// UI property bar on top of the character
    /// </summary>
    internal class UnitEntityTopStallUpComponent : Component, IAwake, IFixedUpdate
    {
        private const string unitEntityTopStallUpCanvas = "UStallUpCanvas";

        private Transform transform;

        /// <summary>
        /// Main camera
        /// </summary>
        private Transform mainCameraTrasform;

        private Button button;
        private Text stallUpText;
        private bool isStallUp;
        /// <summary>
        /// The setter discards its value, so the state changes only through ShowStallUpName.
        /// </summary>
        public bool IsStallUp { get => isStallUp; set {  } }
        private string stallUpName;
        public string StallUpName { get => stallUpName; set { } }

        public void Awake()
        {
            this.transform = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UnitEntityTopStallUpComponent.unitEntityTopStallUpCanvas), UnitEntityTopStallUpComponent.unitEntityTopStallUpCanvas).transform;
            this.button = transform.Find("Button").GetComponent<Button>();
            this.stallUpText = button.transform.Find("Text").GetComponent<Text>();
            this.button.onClick.AddSingleListener(this.OnBtn);

            UnitEntity unitEntity = this.GetParent<UnitEntity>();
            Transform topPo = unitEntity.Transfrom.Find("TopPoint");
            if (topPo != null)
            {
                transform.SetParent(topPo);
            }
            else
            {
                transform.SetParent(unitEntity.Transfrom);
            }
            this.transform.localPosition = new Vector3(0, 0.79f, 0);
            this.mainCameraTrasform = CameraComponent.Instance.MainCamera.transform;
            this.transform.gameObject.SetActive(false);
        }

        public void ShowStallUpName(bool show, string name = null)
        {
            // Hiding keeps the previous name and text. Showing with a null name also leaves the
            // old text in place.
            isStallUp = show;
            if (show)
            {
                stallUpName = name;
                if (stallUpName != null && stallUpText != null)
                {
                    stallUpText.text = stallUpName;
                }
            }
            this.transform.gameObject.SetActive(isStallUp);
        }

        private void OnBtn()
        {
        }

        public void FixedUpdate()
        {
            if (this.transform != null)
            {
                // Copying the camera's rotation each physics step makes the sign face the screen.
                this.transform.rotation = this.mainCameraTrasform.rotation;
            }
        }

        public override void Dispose()
        {
            // A repeated Dispose returns early. Clearing transform afterwards makes the null check
            // in FixedUpdate skip the rotation.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            ResourcesComponent.Instance.RecycleGameObject(transform.gameObject);
            this.mainCameraTrasform = null;
            this.transform = null;
        }
    }
}
