/*
 * Cycles a pet model's head, body and wing materials through a palette of materials taken from the
 * model. StarChange builds the palette from the mats child and finds the three skinned renderers,
 * then applies the current color index at once. Update then applies and advances that index every
 * 300 seconds. The index lives in GlobalDataManager, so every user of it shares it.
 */
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
    public class PetChangeColor : Component, IAwake, IUpdate
    {
        /// <summary>
        /// Holds the first instance to run Awake; later instances leave it unchanged.
        /// </summary>
        public static PetChangeColor Instance;

        private List<Material> materialsList = new List<Material>();
        bool isStart;
        float time = 300;
        float currentTime;

        SkinnedMeshRenderer head;
        SkinnedMeshRenderer body;
        SkinnedMeshRenderer wing;

        public void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
            }
        }


        public void StarChange(GameObject obj)
        {
            if (obj != null)
            {
                // The palette comes from the MeshRenderer on the mats child. Children named 001,
                // 002 and 003 supply the head, body and wing renderers.
                int count = obj.transform.Find("mats").GetComponent<MeshRenderer>().materials.Length;
                materialsList.Clear();
                for (int i = 0; i < count; i++)
                {
                    materialsList.Add(obj.transform.Find("mats").GetComponent<MeshRenderer>().materials[i]);
                }
                head = obj.gameObject.transform.Find("001").GetComponent<SkinnedMeshRenderer>();
                body = obj.gameObject.transform.Find("002").GetComponent<SkinnedMeshRenderer>();
                wing = obj.gameObject.transform.Find("003").GetComponent<SkinnedMeshRenderer>();
            }
            // Also runs when obj is null, reusing the renderers and palette from an earlier call.
            WaitChangeColor(GlobalDataManager.ColorIndex);
        }


        public void StopChangeColor()
        {
            isStart = false;
        }


        private void WaitChangeColor(int index)
        {
            // Only the first material of each renderer takes the palette entry's properties.
            head.materials[0].CopyPropertiesFromMaterial(this.materialsList[index]);
            body.materials[0].CopyPropertiesFromMaterial(this.materialsList[index]);
            wing.materials[0].CopyPropertiesFromMaterial(this.materialsList[index]);
        }


        public void Update()
        {
            currentTime += Time.deltaTime;
            // Every 300 seconds the current index is applied and then advanced, wrapping after 4:
            // 4 becomes 5 and then 0. The palette therefore needs at least five materials.
            if (currentTime >= time)
            {
                currentTime = 0;
                WaitChangeColor(GlobalDataManager.ColorIndex);
                GlobalDataManager.ColorIndex++;
                GlobalDataManager.ColorIndex = GlobalDataManager.ColorIndex <= 4 ? GlobalDataManager.ColorIndex : 0;
            }
        }
    }
}
