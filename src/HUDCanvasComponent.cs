/*
 * Gives a global handle to the HUD canvas and pools tooltip objects cloned from a template image
 * on it. FetchToolTip reuses a pooled object or clones a new one under the canvas. RecycleToolTip
 * returns an object to the pool, keeping at most ten and destroying any beyond that.
 */
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ETHotfix
{
    public class HUDCanvasComponent : Component, IAwake, IUGUIStatus
    {
        public static HUDCanvasComponent Instance;

        private MonoReference monoRef;
        private GameObject goCanvas;

        private Queue<GameObject> toolTipPool = new Queue<GameObject>();

        public void Awake()
        {
            Instance = this;

            monoRef = (goCanvas = GetParent<UI>().Panel).GetMonoReference();
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();

            // Cleared on dispose, so code reading Instance gets null rather than a disposed
            // component.
            Instance = null;

            monoRef = null;
            goCanvas = null;

            toolTipPool.Clear();
        }

        #region 飘忠诚度

        public GameObject FetchToolTip()
        {
            if (toolTipPool.Count > 0)
            {
                GameObject backGo = toolTipPool.Dequeue();
                backGo.SetActive(true);

                return backGo;
            }
            else
            {
                // Clones the ToolTip image's GameObject under the canvas, which leaves the
                // template itself in place.
                GameObject backGo = GameObject.Instantiate(monoRef.GetImage("ToolTip").gameObject, goCanvas.transform);
                backGo.SetActive(true);

                return backGo;
            }
        }

        public void RecycleToolTip(GameObject go)
        {
            // Example: with ten objects already pooled, an eleventh recycled object is destroyed
            // instead of queued.
            if (toolTipPool.Count < 10)
            {
                go.SetActive(false);
                toolTipPool.Enqueue(go);
            }
            else
                GameObject.Destroy(go);
        }
        #endregion

        public void OnVisible()
        {
            
        }

        public void OnVisible(object[] data)
        {
           
        }


        public void OnInVisibility()
        {
          
        }
    }
}
