/*
 * Cycles a mount's body and wing materials through a palette taken from a "mats" child renderer.
 * StarChange records the palette and the body and wing renderers, then starts the clock. Update
 * adds frame time unless the component is stopped or the player is in a safe area. Every 300
 * seconds it copies palette properties into the renderers and moves the palette index forward by
 * 3, wrapping past 14. The static Instance is set by the first Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 坐骑材质颜色轮换组件
    /// </summary>
    public class ZuoqiChangeColor : Component,IAwake
    {
        /// <summary>
        /// Set only when empty, so the first instance to wake stays the one returned; later
        /// instances do not replace it.
        /// </summary>
        public static ZuoqiChangeColor Instance;
        //颜色发生变化时长
        private float time = 300;
        private bool isStart = false;
        //当前时间
        private float currenTime = 0;
        //材质下标
        private int matIndex = 0;
        //颜色材质球
        List<Material> materialsList = new List<Material>();
        private SkinnedMeshRenderer body;
        private SkinnedMeshRenderer wing;

        public void Awake()
        {
            //单例模式
            if (Instance == null)
                Instance = this;
        }
        /// <summary>
        /// 开始颜色轮换
        /// </summary>
        /// <param name="obj"></param>
        public void StarChange(GameObject obj)
        {
            if (obj != null)
            {
                // Renderer.materials returns instantiated copies, and the list keeps those copies
                // as the palette.
                int len= obj.transform.Find("mats").GetComponent<MeshRenderer>().materials.Length;
                materialsList.Clear();
                //赋值
                for (int i = 0; i < len; i++)
                    materialsList.Add(obj.transform.Find("mats").GetComponent<MeshRenderer>().materials[i]);
                body = obj.gameObject.transform.Find("body").GetComponent<SkinnedMeshRenderer>();
                wing = obj.gameObject.transform.Find("wing").GetComponent<SkinnedMeshRenderer>();
            }
            // A null object still restarts the clock, using the palette and renderers captured by
            // the previous call.
            currenTime = 0;
            isStart = true;
        }
        /// <summary>
        /// 停止轮换
        /// </summary>
        public void StopChangeColor()
        {
            isStart = false;
        }
        /// <summary>
        /// 颜色轮换
        /// </summary>
        private void WaitChangeColor()
        {
            //设置颜色
            body.materials[0].CopyPropertiesFromMaterial(materialsList[matIndex]);
            //设置颜色
            body.materials[1].CopyPropertiesFromMaterial(materialsList[matIndex + 1]);
            //设置颜色
            wing.materials[0].CopyPropertiesFromMaterial(materialsList[matIndex]);
            //设置颜色
            wing.materials[1].CopyPropertiesFromMaterial(materialsList[matIndex + 2]);
        }
        public void Update()
        {
            // In a safe area the clock pauses without resetting, and it resumes from the same
            // value on leaving.
            if (!isStart||GlobalDataManager.IsSafeArea)
                return;
            currenTime += Time.deltaTime;
            if (currenTime >= time)
            {
                currenTime = 0;
                WaitChangeColor();
                matIndex += 3;
                // Index sequence 0, 3, 6, 9, 12, then 15 exceeds 14 and wraps to 0, so the palette
                // needs at least 15 materials to reach index 14.
                matIndex = matIndex <= 14 ? matIndex : (matIndex = 0);
            }
        }
    }
}
