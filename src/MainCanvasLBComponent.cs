/*
 * Drives three message areas of the main canvas and a pool for hit-text objects. Centre-ticker
 * text from SHOW_MAINCT_TEXT is queued with a tab pad and localized when Update dequeues it; it is
 * then shortened one character every half second, or held whole for five seconds if it is rich
 * text. Bottom-left lines from SHOW_MAINLB_TEXT are written into a rolling set of at most six
 * children. Update also counts down GlobalDataManager.BossState once per second and posts boss
 * announcements through ShowBossText. The static instance points at the live component until
 * Dispose, which also unsubscribes both events.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace ETHotfix
{
    public class MainCanvasLBComponent : Component, IAwake, IUpdate
    {
        public static MainCanvasLBComponent instance;
        private ETModel.MonoReference monoReference;
        /// <summary>
        /// Holds raw server text for the centre ticker; localization happens only at dequeue time.
        /// </summary>
        private Queue<string> messageQueue = new Queue<string>();
        private ETModel.MonoReference BossmonoReference;
        private Text textItem;
        
        private Text BosstextItem;

        private GameObject itemContent;
        private GameObject BossitemContent;
        
       
        private string message = string.Empty;
        private Text showMessage;
        /// <summary>
        /// Six tabs are prepended to each non-empty ticker message. They are removed one per 0.5 s
        /// like any other character, so they add 3 seconds before the visible text starts
        /// shortening.
        /// </summary>
        private const string MainCtMessagePad = "\t\t\t\t\t\t";
        /// <summary>当播放 rich（以 &lt; 开头）时仅等待，不删首个字符。</summary>
        private float ctRichElapsed;
        /// <summary>
        /// A rich ticker message is held for 5 s, that is ten 0.5 s ticks, and then cleared in one
        /// step.
        /// </summary>
        private const float CtRichHoldSeconds = 5f;
     
        
        
        /// <summary>
        /// Starts at 1 so the first frame with any boss entry processes the list at once instead of
        /// waiting a second.
        /// </summary>
        private float BossTimer =1;
        /// <summary>
        /// Announcement thresholds in milliseconds: 600000 is ten minutes and 60000 is one minute.
        /// </summary>
        private float BossShowTime = 10 * 60 * 1000;
        private float BossShowTime2 = 1 * 60 * 1000;
        /// <summary>
        /// Stays false until the first boss pass, which announces every boss already inside a
        /// threshold rather than only those crossing it.
        /// </summary>
        private bool isInit;


        private float currentShowTime;
        /// <summary>
        /// Seconds per ticker step: each step removes one character, or adds 0.5 s to the rich
        /// hold.
        /// </summary>
        private float showTime = 0.5f;
        private string tempMessage = string.Empty;

        public void Awake()
        {
            isInit = false;
            instance = this;
            monoReference = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("LBPanel").GetMonoReference();
            itemContent = monoReference.gameObject;
            textItem = monoReference.GetText("textItem");
            showMessage = monoReference.GetText("showMessage");
            if (showMessage == null)
            {
                Debug.LogError("[MAIN_CT] showMessage Text is null — CT channel cannot render.");
            }
            if (textItem == null)
            {
                Debug.LogError("[MAIN_LB] textItem Text is null — LB channel cannot render.");
            }
            if (showMessage != null)
            {
                showMessage.text = string.Empty;
            }
            // The ticker starts empty each time the component wakes.
            messageQueue.Clear();
            message = string.Empty;
            
            BossmonoReference= this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("BossSpanel").GetMonoReference();
            BossitemContent = BossmonoReference.gameObject;
            BosstextItem = BossmonoReference.GetText("bostextItem");
            if (BosstextItem != null)
            {
                BosstextItem.text = string.Empty;
                BosstextItem.gameObject.SetActive(false);
            }
            else
            {
                Debug.LogError("[MAIN_LB] bostextItem Text is null — Boss LB channel disabled.");
            }

            // Dispose removes these subscriptions using the same handlers.
            Game.EventManager.AddEventHandler<string>(EventTypeId.SHOW_MAINCT_TEXT, ShowScollText);
            Game.EventManager.AddEventHandler<string>(EventTypeId.SHOW_MAINLB_TEXT, ShowText);
            Init_HitText();
        }

        public void ShowScollText(string data)
        {
            string msg = data ?? string.Empty;
            // Null and empty input is queued unpadded. It is dequeued as an empty message, and the
            // next queued entry is taken on the following frame.
            if (string.IsNullOrEmpty(msg))
            {
                messageQueue.Enqueue(msg);
                return;
            }
            // Text that already starts with the pad is not padded twice.
            if (msg.StartsWith(MainCtMessagePad, StringComparison.Ordinal))
            {
                messageQueue.Enqueue(msg);
            }
            else
            {
                messageQueue.Enqueue(MainCtMessagePad + msg);
            }

            Debug.Log($"[MAIN_CT] ShowScollText enqueued len={msg.Length} queue={messageQueue.Count}");
        }

        /// <summary>
        /// CT 在 Update 里按「字符」逐帧缩短可见字符串；这里必须在「出队」时做完整 <see cref="RuntimeTextLocalize.LocalizeServerTextSafe"/>，
        /// 因为队列里仍是服务器原文，RichText 子串出现后无法再完整替换。
        /// </summary>
        private static string LocalizeMainCtQueued(string queued)
        {
            if (string.IsNullOrEmpty(queued))
            {
                return string.Empty;
            }
            // Only the body after the pad is localized, so the six tabs survive for the
            // character-by-character countdown.
            if (queued.StartsWith(MainCtMessagePad, StringComparison.Ordinal))
            {
                string body = queued.Substring(MainCtMessagePad.Length);
                return MainCtMessagePad + RuntimeTextLocalize.LocalizeServerTextSafe(body);
            }
            return RuntimeTextLocalize.LocalizeServerTextSafe(queued);
        }

        /// <summary>跳过 CT 填充符后判断是否以 &lt; 开头。</summary>
        private static bool CtBodyLooksRich(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return false;
            }

            // Any number of leading tabs is skipped: two tabs followed by <color=red>Hi counts as
            // rich, while a string of only tabs does not.
            int i = 0;
            while (i < msg.Length && msg[i] == '\t')
            {
                i++;
            }

            return i < msg.Length && msg[i] == '<';
        }

        private void ShowText(string obj)
        {
            Debug.Log($"[MAIN_LB] ShowText enter: disposed={this.IsDisposed} argNull={obj == null} len={obj?.Length ?? 0} queueCT={messageQueue.Count}");
            if (this.IsDisposed)
            {
                Debug.LogWarning("[MAIN_LB] ShowText skipped: MainCanvasLBComponent already disposed (stale event?)");
                return;
            }
            if (textItem == null)
            {
                Debug.LogError("[MAIN_LB] ShowText aborted: textItem null");
                return;
            }
            // Everything below is wrapped so that an exception is logged and does not propagate to
            // the event sender.
            try
            {
                Transform templateTr = textItem.transform;
                if (templateTr == null)
                {
                    Debug.LogError("[MAIN_LB] ShowText aborted: textItem.transform null");
                    return;
                }
                string body = RuntimeTextLocalize.LocalizeServerTextSafe(obj ?? string.Empty);
                Debug.Log($"[MAIN_LB] localized len={body?.Length ?? 0} textItem.go.active={textItem.gameObject.activeInHierarchy}");
                Transform lineParent = templateTr.parent;
                if (lineParent == null)
                {
                    Debug.LogError("[MAIN_LB] lineParent null");
                    return;
                }
                GameObject curGo = null;
                Text curText;
                // Once six children exist, child 0 is overwritten; it is the oldest, because each
                // written line is moved last. The template is itself a child of lineParent, so it
                // counts toward the six and can be reused when it sits at index 0.
                if (lineParent.childCount >= 6)
                {
                    Transform recycledTr = lineParent.GetChild(0);
                    if (recycledTr == null)
                    {
                        Debug.LogError("[MAIN_LB] GetChild(0) null");
                        return;
                    }
                    curGo = recycledTr.gameObject;
                }
                else
                {
                    curGo = UnityEngine.Object.Instantiate(textItem.gameObject, lineParent, false);
                    curGo.transform.localScale = textItem.transform.localScale;
                }
                if (curGo == null)
                {
                    Debug.LogError("[MAIN_LB] curGo null after pool/instantiate");
                    return;
                }
                // The Text may sit on the line object itself or on a child, inactive children
                // included.
                curText = curGo.GetComponent<Text>() ?? curGo.GetComponentInChildren<Text>(true);
                if (curText == null)
                {
                    Debug.LogError("[MAIN_LB] No Text on line object; message not assigned.");
                    return;
                }
                curText.text = body ?? string.Empty;
                curGo.transform.SetAsLastSibling();
                curGo.SetActive(true);
                Debug.Log($"[MAIN_LB] OK line.name={curText.name} activeInHierarchy={curText.gameObject.activeInHierarchy}");
            }
            catch (Exception ex)
            {
                Debug.LogError($"[MAIN_LB] ShowText exception (EXP/LB message pipeline): {ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}");
            }
        }

        public void ShowBossText(string str)
        {
            if (BosstextItem == null || BossitemContent == null)
            {
                Debug.LogError("[MAIN_LB] ShowBossText aborted: BosstextItem or BossitemContent null");
                return;
            }
            ///产生下一个克隆模板
            GameObject curGo = null;
            // With four or more children, the child at index 1 is reused and moved last, so index
            // 0 is never recycled here; below four, a new clone is made.
            if (BossitemContent.transform.childCount >= 4)
            {
                curGo = BossitemContent.transform.GetChild(1).gameObject;
            }
            else
            {
                curGo = UnityEngine.Object.Instantiate(BosstextItem.gameObject);
                curGo.transform.SetParent(BossitemContent.transform);
                if (curGo.GetComponent<ResourcesRecycle>() == null)
                {
                    // Each clone's ResourcesRecycle gets RecycleTime 180000 (3 × 1000 × 60),
                    // whether the component is added here or was copied from the template.
                    curGo.AddComponent<ResourcesRecycle>().RecycleTime=3*1000*60;
                }
                else
                {
                    curGo.GetComponent<ResourcesRecycle>().RecycleTime = 3 * 1000 * 60;
                }
                

                curGo.transform.localScale = BosstextItem.transform.localScale;
            }
            curGo.GetComponent<Text>().text = RuntimeTextLocalize.LocalizeServerTextSafe(str);
            curGo.transform.SetAsLastSibling();
            curGo.SetActive(true);
        }

        private void ClearPanel()
        {
            // Deactivates every child of the bottom-left panel, template included, without
            // destroying any.
            for (int i = 0; i < itemContent.transform.childCount; i++)
            {
                itemContent.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        public void Update()
        {
            #region Boss刷新消息栏
            // The countdown runs only while boss entries exist, with one pass per accumulated
            // second.
            if (GlobalDataManager.BossState.Count > 0)
            {
                BossTimer += Time.deltaTime;
                if (BossTimer >= 1)
                {
                    BossTimer = 0;

                    // Iterates backwards so RemoveAt does not shift entries not yet visited.
                    for (int i = GlobalDataManager.BossState.Count - 1; i >= 0; i--)
                    {
                        Boss_Struct_Spawn_Boss_Status temp = GlobalDataManager.BossState[i];
                        // Each pass subtracts 1000 ms, matching the one-second tick.
                        temp.SpawnTimeLeft -= 1000;
                        // Each threshold window is exactly one tick wide, so a countdown falls
                        // into it on one pass only. For example, 600500 drops to 599500, which
                        // lies in (599000, 600000], and is announced once. On the first pass, any
                        // boss already at or below ten minutes is announced at once.
                        if ((temp.SpawnTimeLeft <= BossShowTime && temp.SpawnTimeLeft > BossShowTime - 1000) || (!isInit && temp.SpawnTimeLeft <= BossShowTime)
                            || (temp.SpawnTimeLeft <= BossShowTime2 && temp.SpawnTimeLeft > BossShowTime2 - 1000) || (!isInit && temp.SpawnTimeLeft <= BossShowTime2))
                        {
                            #region 公告部分
                            Config_Monster monster = ConfigComponent.Instance.GetItem<Config_Monster>(temp.Index);
                            string scName = ConfigComponent.Instance.GetItem<Config_SceneInfo>(temp.SceneID).SceneName;
                            // The remaining time is shown as whole seconds, so 59500 ms prints 59.
                            string str = string.Format("<color=yellow>{0}World Boss will [appear at]{1}" + "Will spawn in" + "{2} Coordinates:" + "({3},{4})</color>", monster.Name, (int)(temp.SpawnTimeLeft * 0.001f), scName, temp.PosX, temp.PosY);
                            ShowBossText(str);
                            #endregion
                        }
                        if (temp.SpawnTimeLeft <= 0)
                        {
                            GlobalDataManager.BossState.RemoveAt(i);
                        }
                    }
                    // Set after the whole list has been processed, so the catch-up rule applies to
                    // every entry of the first pass.
                    isInit = true;
                    
                }
            }
            #endregion

            try
            {
                if (messageQueue.Count != 0)
                {
                    // A new message is taken only after the current one is fully consumed, so
                    // queued messages play strictly one after another.
                    if (message.Length == 0)
                    {
                        message = LocalizeMainCtQueued(messageQueue.Dequeue());
                        ctRichElapsed = 0f;
                        Debug.Log($"[MAIN_CT] dequeued len={message.Length} rich={CtBodyLooksRich(message)} queueLeft={messageQueue.Count}");
                    }

                    if (showMessage != null)
                    {
                        if (!string.IsNullOrEmpty(message))
                        {
                            showMessage.gameObject.SetActive(true);
                        }
                        showMessage.text = message;
                    }
                }

                // Time accumulates only while text remains, so an empty ticker does not carry a
                // stale partial tick into the next message.
                if (message.Length != 0)
                {
                    currentShowTime += Time.deltaTime;
                }
                if (currentShowTime >= showTime && showMessage != null)
                {
                    currentShowTime = 0;
                    if (message.Length > 0)
                    {
                        // Example: a padded plain "Hello" has 11 characters and empties after 11
                        // ticks, which is 5.5 s. A padded rich message is held for 5 s instead,
                        // because the pad is skipped when detecting rich text.
                        if (CtBodyLooksRich(message))
                        {
                            // 富文本不可按「一字一删」拆 RichText，整段保留到时后再清空
                            ctRichElapsed += showTime;
                            if (ctRichElapsed >= CtRichHoldSeconds)
                            {
                                message = string.Empty;
                                ctRichElapsed = 0f;
                                Debug.Log("[MAIN_CT] rich message cleared after hold");
                            }
                        }
                        else
                        {
                            ctRichElapsed = 0f;
                            message = message.Remove(0, 1);
                        }
                    }
                    else
                    {
                        ctRichElapsed = 0f;
                    }
                    showMessage.text = message;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError($"[MAIN_CT] Update message pipeline exception: {ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}");
            }
        }
        #region Hit后冒文字技能
        /// <summary>
        /// Pool of inactive hit-text objects; Recycle caps it at 60 and destroys any extra object.
        /// </summary>
        public Queue<GameObject> goPosDict = new Queue<GameObject>();

        public void Init_HitText()
        {
            parent = this.GetParent<UI>().Panel.transform;
        }
        public void Recycle(GameObject obj)
        {
            obj.SetActive(false);
            if (goPosDict.Count >= 60)
            {
                GameObject.Destroy(obj);
                return;
            }
            goPosDict.Enqueue(obj);
        }
        const string UIUnitTakeDemageText = "UnitEntityTakeDamageText";
        private Transform parent;
        /// <summary>
        /// Pooled objects come back inactive, as Recycle left them, so the caller must activate
        /// them. New ones are loaded from the UnitEntityTakeDamageText bundle and parented to the
        /// panel with their local values kept.
        /// </summary>
        public GameObject ObjDequeue()
        {
            if (goPosDict.Count > 0)
            {
                return goPosDict.Dequeue();
            }
            GameObject obj = ETModel.ResourcesComponent.Instance.LoadGameObject(ETModel.AssetBundleHelper.ToABExtension(UIUnitTakeDemageText), UIUnitTakeDemageText);
            obj.transform.SetParent(parent, false);
            return obj;
        }

        /// <summary>
        /// Only forgets the pooled objects; it does not destroy them.
        /// </summary>
        public void CleanHitText()
        {
            goPosDict.Clear();
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            Game.EventManager.RemoveEventHandler<string>(EventTypeId.SHOW_MAINCT_TEXT, ShowScollText);
            Game.EventManager.RemoveEventHandler<string>(EventTypeId.SHOW_MAINLB_TEXT, ShowText);
            // Clears the static reference only if it still points at this component, so a newer
            // instance is left in place.
            if (instance == this)
            {
                instance = null;
            }
            CleanHitText();
            base.Dispose();

        }
        #endregion
    }
}
