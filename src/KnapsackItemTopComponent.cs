/*
 * Keeps a pooled tooltip text pinned above its parent UnitEntity. NameText buffers the label until
 * Start fetches a tooltip from HUDCanvasComponent. LateUpdate keeps retrying Start while the HUD
 * is missing, then projects the target plus Offset through the main camera to the screen and back
 * through the UI camera. Dispose returns the tooltip to the pool.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class KnapsackItemTopComponent : Component, IStart, ILateUpdate
    {
        
        private Transform target;
        private GameObject toolTip;
        private Text text;
        private string nameText;
        // Position offset
        public Vector3 Offset;
        /// <summary>
        /// Before Start has run, the value is only stored and Start copies it over; afterwards it
        /// writes directly to the text.
        /// </summary>
        public string NameText
        {
            set
            {
                if(this.toolTip == null)
                {
                    this.nameText = value;
                    return;
                }
                this.text.text = value;
            }
        }
        
        public void Start()
        {
            if (HUDCanvasComponent.Instance == null)
                return;
            this.toolTip = HUDCanvasComponent.Instance.FetchToolTip();
            this.text = this.toolTip.transform.GetChild(0).GetComponent<Text>();
            this.text.text = this.nameText;
            this.target = this.GetParent<UnitEntity>().GameObject.transform;
        }

        public void LateUpdate()
        {
            if (this.toolTip == null)
            {
                this.Start();
                // If the HUD canvas still does not exist, positioning waits for a later frame.
                if (this.toolTip == null)
                    return;
            }
                
            // Position adjust
            this.RefreshPosition();
        }

        public void RefreshPosition()
        {
            Vector3 pos = CameraComponent.Instance.MainCamera.WorldToScreenPoint(this.target.position + this.Offset);
            // Screen coordinates from the world camera are turned into UI-camera world space, so
            // the label follows the item on screen.
            this.toolTip.transform.position = CameraComponent.Instance.UICamera.ScreenToWorldPoint(pos);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            if (this.toolTip != null)
            {
                // The tooltip goes back to the HUD pool rather than being destroyed, and the
                // reference is cleared so it is not returned twice.
                HUDCanvasComponent.Instance.RecycleToolTip(this.toolTip);
                this.toolTip = null;
            }
            this.nameText = "";
            this.text = null;
            this.Offset = Vector3.zero;
            this.target = null;
        }
    }
}
