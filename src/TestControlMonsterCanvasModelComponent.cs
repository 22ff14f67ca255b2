/*
 * Loads a ShadowKnight model under the transform given to SetTransform, at a fixed pose; Awake
 * does nothing, and unlike the control canvas this component keeps no Animator.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{

    public class TestControlMonsterCanvasModelComponent : Component, IAwake
    {
        private GameObject roleObj;

        private Transform Tran;

        public void Awake()
        {

        }

        /// <summary>
        /// Same pose as the control canvas: local position (495, 410, 20), a 60° Y rotation and 6×
        /// scale.
        /// </summary>
        private static Vector3 pos = new Vector3(495f, 545 - 135, 20f);
        private static Vector3 rotation = new Vector3(0f, 60f, 0f);
        private static float scaleOffset = 6f;

        public void SetTransform(Transform _tran)
        {
            Tran = _tran;

            ShowModel(MonsterType.CLASS_ShadowKnight);
        }

        public void ShowModel(MonsterType monsterType)
        {
            var modelName = monsterType.GetResName();
            var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(modelName), modelName);
            obj.transform.SetParent(Tran);
            obj.transform.localRotation = Quaternion.Euler(rotation);
            obj.transform.localPosition = pos;
            obj.transform.localScale = Vector3.one * scaleOffset;
        }
    }
}
