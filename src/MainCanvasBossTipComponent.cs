/*
 * Runs two one-per-second and per-frame tasks on the main canvas. First, Update scans
 * GlobalDataManager.BossState once a second. A boss whose spawn timer falls in a 1000-unit window
 * at or below BossDengChangTime gets an entrance effect, but only when it is in the player's scene
 * and within MaxBossDis. Each effect is queued in GlobalDataManager.BossDengChangDict by boss
 * index. Second, every frame the component shows queued notice text one message at a time, using
 * isRollOver as a gate that TextMove resets through RollOver.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 这个脚本是处理场景里的 Boss跨服服务器状态 如果是本服状态才邓场
    /// </summary>
    public class MainCanvasBossTipComponent : Component, IAwake, IUpdate
    {
        public static MainCanvasBossTipComponent Instance;
        public GameObject NoticeObj;                            //公告信息界面
        public Image infotxtBG;                                 //公告背景
        public Text infotxt;                                    //公告信息
        public Text HornInfoTxt;                                //小喇叭播放内容
        /// <summary>
        /// Starts at 1 so the first Update runs the boss scan at once instead of a second later.
        /// </summary>
        private float updateTimer = 1;
        private float BossDengChangTime = 5000;//Boss多久开始死亡之前邓场
        /// <summary>
        /// The distance is in world units, measured from the local role to the boss's spawn
        /// position.
        /// </summary>
        private float MaxBossDis = 40;//服务器Boss位置的出生点距离主角最大距离 这个取值需要根据跨服的情况来处理  因为会将那么多的跨服Boss一起加载出来
        private Queue<string> infoQueue = new Queue<string>();  //公告信息队列
        public bool isRollOver = true;                          //信息是否结束滚动
        public void Awake()
        {
            Instance = this;
            //初始化动态信息界面
            Init_Notice();
        }

        public void Update()
        {
            updateTimer += Time.deltaTime;
            if (updateTimer >= 1)
            {
                updateTimer = 0;
                for (int i = 0; i < GlobalDataManager.BossState.Count; i++)
                {
                    Boss_Struct_Spawn_Boss_Status s = GlobalDataManager.BossState[i];
                    // Only logs timers at or below 6000. It does not change any state.
                    if (s.SpawnTimeLeft <= 6000)
                    {
                        Log.Info("Refresh Boss entry status:" + s.SpawnTimeLeft);
                    }
                    // The window is (4000, 5000]. For example, 4500 triggers the entrance and 4000
                    // does not.
                    if (s.SpawnTimeLeft <= BossDengChangTime && s.SpawnTimeLeft > BossDengChangTime - 1000)
                    {
                        //邓场
                        BossDengChang(s);
                    }
                }
            }

            ShowNoticeInfo();
        }

        /// <summary>
        /// Boss播放邓场动画
        /// </summary>
        public void BossDengChang(Boss_Struct_Spawn_Boss_Status boss)
        {
            //判断是否在同一个场景区  不是就返回
            RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
            // The boss's scene id is cast to MapNames, and its enum name must equal the current
            // scene name.
            if (SceneComponent.Instance.CurSceneName != ((MapNames)boss.SceneID).ToString())
            {
                return;
            }
            Vector3 pos = AstarComponent.Instance.GetVectory3(boss.PosX, boss.PosY);
            if (Vector3.Distance(localRole.Transfrom.position, pos) > MaxBossDis)
            {
                return;
            }
            //本地加载邓场特效
            string resNamesd = ConfigComponent.Instance.GetItem<Config_Monster>(boss.Index).ResName + "_dengchang";
            // The prefab name is the monster's ResName plus "_dengchang". A failed load ends the
            // method without queuing anything.
            GameObject prefabsd = ResourcesComponent.Instance.LoadGameObject(resNamesd.ToABExtension(), resNamesd);
            if (Equals(prefabsd, null))
            {
                return;
            }
            prefabsd.transform.position = pos;
            prefabsd.transform.localScale = Vector3.one;
            prefabsd.transform.localEulerAngles = Vector3.zero;
            prefabsd.SetActive(true);
            // Creates a queue for each boss index the first time, so repeated entrances pile up as
            // separate objects.
            if (!GlobalDataManager.BossDengChangDict.ContainsKey(boss.Index))
            {
                GlobalDataManager.BossDengChangDict.Add(boss.Index, new Queue<GameObject>());
            }
            GlobalDataManager.BossDengChangDict[boss.Index].Enqueue(prefabsd);
        }

        public void Init_Notice()
        {
            NoticeObj = this.GetParent<UI>().Panel.GetGameObject("Notice");    //获取公告界面
            MonoReference monoReference = this.NoticeObj.GetComponent<MonoReference>(); //GameObject 怪物属性注入类
            infotxtBG = monoReference.GetImage("infotxtbg");                    //获得公告背景
            infotxt = infotxtBG.transform.Find("infotxt").GetComponent<Text>(); //获得公告信息
            // The background stays hidden until ShowNoticeInfo displays its first message.
            infotxtBG.gameObject.SetActive(false);                              //不显示
        }


        public void ShowNotice(string info)
        {
            // Forwards the text to the lower-left panel's scrolling text and does not use
            // infoQueue.
            MainCanvasLBComponent.instance.ShowScollText(info);
        }

        public void ShowNoticeInfo()
        {
            if (infoQueue.Count <= 0)
            {
                return;
            }
            // Only one message is shown at a time. The next one is dequeued only after RollOver
            // sets the flag back.
            if (isRollOver)
            {
                isRollOver = false;
                infotxt.text = infoQueue.Dequeue();                                 //写入信息
                TextMove textMove = infotxt.GetComponent<TextMove>();               //获得信息的文本对象上所挂载的方法
                // Without a TextMove the message is taken from the queue but the panel is not
                // shown. The flag is reset, so the next message is tried on the next frame.
                if (textMove == null)                                               //如果滚动方法为空，就将滚动状态设置为未开启
                {
                    isRollOver = true;
                    return;
                }
                textMove.RollOveraction = RollOver;                                 //滚动结束后将滚动状态设置为true
                textMove.speed = 50;                                               //滚动速度
                this.NoticeObj.gameObject.SetActive(true);
                infotxtBG.gameObject.SetActive(true);
            }
        }

        public void RollOver()
        {
            isRollOver = true;
        }
    }
}
