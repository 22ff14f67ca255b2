/*
 * Shrinks the parent UI's panel to zero scale when it is hidden and grows it back to full scale
 * when it is shown, each as a 0.2-second DOTween animation.
 */
using System.Runtime.CompilerServices;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
    public class MessageRequestingCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private Transform panel;
        
        public void Awake()
        {
            // Awake must run before any visibility callback, because they use this cached
            // transform.
            this.panel = this.GetParent<UI>().Panel.transform;
        }

        public void OnInVisibility()
        {
            this.panel.DOScale(0, 0.2f);
        }

        public void OnVisible()
        {
            this.panel.DOScale(1, 0.2f);
        }

        public void OnVisible(object[] data)
        {
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            this.panel = null;
        }
    }
}
