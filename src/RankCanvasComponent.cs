/*
 * Shows a top-up ranking list and the player's own place, sending one reused ranking request and
 * filling rows when an "UpdateRankInfo" event delivers results. The recharge toggle and OnVisible
 * request today's ranking, and the experience toggle requests yesterday's, both by date string.
 * UpdateRankPanel receives entries plus the player's zero-based rank, or -1 when unranked, writes
 * rank number and account into the prebuilt rows under Content and hides leftover rows. Dispose
 * removes the event handler added in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using ETModel;
using Google.Protobuf.Collections;
using DG.Tweening;

namespace ETHotfix
{
    public class RankCanvasComponent : Component, IAwake, IUGUIStatus
    {
        //用于存放ui组件
        private MonoReference monoReference;
        private GameObject content;
        /// <summary>
        /// Rows cached from Content's children in Awake; their count caps the rows filled directly.
        /// </summary>
        private List<Transform> rankList = new List<Transform>();
        private Request_Topup_Ranking_36400 request_RankInfos;
        private Text myrank;

        public void Awake()
        {
            monoReference = GetParent<UI>().Panel.GetComponent<MonoReference>();
            content = monoReference.GetGameObject("Content");
            monoReference.GetToggle("Tog_Recharge").onValueChanged.AddSingleListener(RequestRankInfo);
            monoReference.GetToggle("Tog_Experience").onValueChanged.AddSingleListener(RequestExperience);
            myrank = monoReference.GetText("rankText");
            // Both close-button names hide the same canvas.
            monoReference.GetButton("btn_Close").onClick.AddSingleListener(()=> { UGUIComponent.Instance.InVisibilityUI("RankCanvas"); });
            monoReference.GetButton("btn_close").onClick.AddSingleListener(()=> { UGUIComponent.Instance.InVisibilityUI("RankCanvas"); });
            // One request object is reused; each toggle only overwrites WhichDay before sending.
            request_RankInfos = new Request_Topup_Ranking_36400();
            for (int i = 0; i < content.transform.childCount; i++)
            {
                rankList.Add(content.transform.GetChild(i).transform);
            }

            Game.EventManager.AddEventHandler<Pair<RepeatedField<Struct_Topup_Ranking_Item>, int>>("UpdateRankInfo", UpdateRankPanel);
        }
        private void UpdateRankPanel(Pair<RepeatedField<Struct_Topup_Ranking_Item>, int> data)
        {
            
            // Example: 3 entries with 10 cached rows hides rows 3-9, and rows 0-2 show ranks 1-3.
            if (rankList.Count > data.key.Count)
            {
                for (int i = data.key.Count; i < rankList.Count; i++)
                {
                    rankList[i].gameObject.SetActive(false);
                }
            }
                
            for (int i = 0; i < data.key.Count; i++)
            {
                if (rankList.Count > i)
                {
                    rankList[i].Find("rank").GetComponent<Text>().text = (i + 1).ToString();
                    rankList[i].Find("name").GetComponent<Text>().text = data.key[i].Account.ToString();
                    if (!rankList[i].gameObject.activeSelf)
                    {
                        rankList[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    // Entries past the cached rows fall back to a child named "rankInfo" plus the
                    // index; a missing child throws inside the try and is only logged, so later
                    // entries are still processed.
                    try
                    {
                        GameObject rankinfo = content.transform.Find("rankInfo" + i.ToString()).gameObject;        
                        if (!rankinfo.activeSelf)
                        {
                            rankinfo.SetActive(true);
                        }
                        rankinfo.transform.Find("rank").GetComponent<Text>().text = (i + 1).ToString();
                        rankinfo.transform.Find("name").GetComponent<Text>().text = data.key[i].Account.ToString();

                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }

                }

            }
            // data.value is zero-based, so 0 shows as Rank 1; -1 means the player is not on the
            // list.
            if (data.value != -1)
            {
                myrank.text = "<color=yellow>Rank " + (data.value + 1).ToString() + "</color>";
            }

            else if (data.value == -1)
            {
                myrank.text = "Not ranked";
            }
        }
        public void RequestRankInfo(bool isOn = false)
        {
            // onValueChanged also fires when a toggle turns off, so only the toggle being switched
            // on sends a request.
            if (!isOn) return;
            // WhichDay is the local date as yyyyMMdd; the experience toggle sends the day before.
            request_RankInfos.WhichDay = DateTime.Now.ToString("yyyyMMdd");
            SessionComponent.Instance.SendMessage(request_RankInfos);
        }
        public void RequestExperience(bool isOn = false)
        {
            if (!isOn) return;
            request_RankInfos.WhichDay = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            SessionComponent.Instance.SendMessage(request_RankInfos);
        }
        public void OnInVisibility()
        {
            
        }

        public void OnVisible()
        {
            // Each time the canvas is shown, today's ranking is requested regardless of which
            // toggle is on.
            RequestRankInfo(true);
        }

        public void OnVisible(object[] data)
        {
            
        }
        public override void Dispose()
        {
            base.Dispose();
            Game.EventManager.RemoveEventHandler<Pair<RepeatedField<Struct_Topup_Ranking_Item>, int>>("UpdateRankInfo", UpdateRankPanel);
        }
    }
}
