/*
 * Shows buff icons on the main canvas and toggles the local player's pets. "BUFF_CREAT" and
 * "BUFF_REMOVE" events arrive carrying a Config_SkillBuffInfo. ShowBuff clones the hidden buff_0
 * template under the content transform once per buff id and stores the clone in BuffDic. Later
 * creates and removes only activate or deactivate that stored clone. The two pet events both go to
 * HidePetAnying. Dispose unregisters all four handlers.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    public class MainCanvasBuffComponent : Component, IAwake
    {
        private MonoReference monoReference;
        //buff图片列表
        private List<Image> buffs = new List<Image>();
        //buff字典
        private Dictionary<long, Image> buffDic = new Dictionary<long, Image>();
        //加载buff图片，本地仅限一次，避免反复查找
        private Dictionary<string, Sprite> LoacalSprite = new Dictionary<string, Sprite>();


        /// <summary>
        /// Maps a buff id to its cloned icon. Entries are never removed, so a buff that returns
        /// reuses its clone.
        /// </summary>
        private Dictionary<long, GameObject> BuffDic = new Dictionary<long, GameObject>();

        private Image buff_0;
        private Image buff_1;
        private Image buff_2;
        private Image buff_3;
        private Image buff_4;
        private Image buff_5;
        private int buffIndex;
        private GameObject pet_anyingcike;
        public Transform buffContent;
        public Transform buff;
        /// <summary>
        /// Set last in Awake. ShowBuff ignores events until it is true.
        /// </summary>
        private bool isInitBuffer = false;



        private MonoReference buffermonoReference;

        public void Awake()
        {
            LoacalSprite.Clear();
            monoReference = this.GetParent<UI>().Panel.GetGameObject("Buff").GetMonoReference();
            buffermonoReference = CommonAssets.GetMonoReference(CommonAssetsKeys.Buffs);
            //获取Content
            this.buffContent = this.monoReference.GetGameObject("content").transform;


            //获取buff头像
            this.buff = this.monoReference.GetImage("buff_0").transform;
            // The template stays hidden, and only its clones are shown.
            this.buff.gameObject.SetActive(false);




            //添加buff创建的监听
            Game.EventManager.AddEventHandler<Config_SkillBuffInfo>("BUFF_CREAT", ShowBuff);
            //添加buff结束的监听
            Game.EventManager.AddEventHandler<Config_SkillBuffInfo>("BUFF_REMOVE", BuffEnd);

            //监听英灵隐藏和出现
            Game.EventManager.AddEventHandler<bool>("PET_ANYINGHIDE", HidePetAnying);
            // Both events call the same handler, and the bool argument decides the visibility.
            Game.EventManager.AddEventHandler<bool>("PET_ANYINGSHOW", HidePetAnying);

            isInitBuffer = true;
        }

        private void BuffEnd(Config_SkillBuffInfo buffinfo)
        {
            GameObject go;
            // Only deactivates the icon, so ShowBuff can turn it back on without cloning again.
            if (BuffDic.TryGetValue(buffinfo.Id, out go))
            {
                if (go != null) go.SetActive(false);
            }
        }

        /// <summary>
        /// buff创建
        /// </summary>
        /// <param name="buffinfo"></param>
        public void ShowBuff(Config_SkillBuffInfo buffinfo)
        {
            if (!isInitBuffer) return;

            // Buffs with no UI sprite name never get an icon.
            if (string.IsNullOrEmpty(buffinfo.UI))
            {
                return;
            }
            try
            {
                GameObject go;
                if (BuffDic.TryGetValue(buffinfo.Id, out go))
                {
                    go.SetActive(true);
                }
                else
                {
                    GameObject theBuff = UnityEngine.Object.Instantiate(buff.gameObject, buffContent, false);
                    if (theBuff == null)
                    {
                        return;
                    }
                    // Clones are set to twice the unit scale.
                    theBuff.transform.localScale = Vector3.one * 2;
                    Sprite spr = buffermonoReference.GetSprite(buffinfo.UI);
                    if (spr != null)
                    {
                        theBuff.GetComponent<Image>().sprite = spr;
                        BuffDic[buffinfo.Id] = theBuff;//记录当前对象
                        theBuff.SetActive(true);
                    }
                    else
                    {
                        // If the sprite is missing, the clone is destroyed and not recorded, so a
                        // later create for that id tries again.
                        UnityEngine.Object.Destroy(theBuff);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception while cloning or assigning is logged and not thrown to the event
                // sender.
                Log.Error(e);
            }
        }

        /// <summary>
        /// buff开始
        /// </summary>
        /// <param name="buffinfo"></param>
        private void BuffStart(Config_SkillBuffInfo buffinfo)
        {
            if (string.IsNullOrEmpty(buffinfo.UI))
            {
                return;
            }
            Image image;
            // An id already mapped is only reactivated. Otherwise the next Image in buffs at
            // buffIndex takes the sprite and buffIndex moves on by one.
            if (buffDic.TryGetValue(buffinfo.Id, out image))
            {
                image.gameObject.SetActive(true);
                return;
            }
            if (CommonAssets.GetMonoReference(CommonAssetsKeys.Buffs).GetSprite(buffinfo.UI) != null)
            {
                buffs[buffIndex].sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.Buffs).GetSprite(buffinfo.UI);
                buffDic.Add(buffinfo.Id, buffs[buffIndex]);
                buffs[buffIndex++].gameObject.SetActive(true);
            }
        }
        private void HidePetAnying(bool isHide)
        {
            // Only pets whose owner UUID matches the local role are changed. The flag goes
            // straight to SetActive, so true shows the pet.
            foreach (KeyValuePair<long, UnitEntity> item in UnitEntityComponent.Instance.GetAll())
            {
                PetEntity pet = item.Value as PetEntity;
                if (pet != null && pet.BelongPlayerUUID == GlobalDataManager.LocalRoleUID)
                {
                    pet.GameObject.SetActive(isHide);
                }
            }

        }
        public override void Dispose()
        {
            // Returns early if already disposed, so the handlers are not removed twice.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            //移除buff创建和结束的监听
            Game.EventManager.RemoveEventHandler<Config_SkillBuffInfo>("BUFF_CREAT", ShowBuff);
            Game.EventManager.RemoveEventHandler<Config_SkillBuffInfo>("BUFF_REMOVE", BuffEnd);
            Game.EventManager.RemoveEventHandler<bool>("PET_ANYINGHIDE", HidePetAnying);
            Game.EventManager.RemoveEventHandler<bool>("PET_ANYINGSHOW", HidePetAnying);
        }
    }
}
