/*
 * Shows the current server line's name and status icon, plus a toggleable list of the other lines
 * in the same zone. Awake looks up the widgets under a "ServerLine" child and wires the line
 * button. It then paints the current line from GlobalDataManager.currServerLine. Pressing the
 * button either hides the list or sends an all-zone status request over the list-server session,
 * connecting that session first when Session_List is null. RefreshAllLineUI, which is public,
 * builds the list from GlobalDataManager.serverList and marks it shown. Picking a row goes through
 * ChangeServerLine, which checks name state and line availability, requests the line address and
 * rewrites the shared line, zone-code and team state in GlobalDataManager.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Sits as a child component of a UI entity. Awake needs the parent's Panel to hold a
    /// "ServerLine" object whose MonoReference exposes every named image, text, sprite, atlas and
    /// button looked up below.
    /// </summary>
    public class MainCanvasServerLineComponent : Component, IAwake
    {
        public MonoReference monoReference;
        private Sprite sprite_lv;
        private Sprite sprite_hong;
        private Sprite sprite_huang;
        private Image currLineStatusImg;
        private Image currLineJiaoImg;
        private Text currLineText;
        private GameObject allLine;


        /// <summary>
        /// Tracks whether the list's container is open. Only RefreshAllLineUI sets it to true, and
        /// the closing branch of OnShowAllLineBtn sets it to false, so the line button works as a
        /// toggle.
        /// </summary>
        private bool isShowAllLine;

        // 服务器状态
        SpriteAtlas LinestateAtlas;

        public void Awake()
        {
            GameObject goPanel = this.GetParent<UI>().Panel;
            MonoReference mfMono = goPanel.GetMonoReference();
            monoReference = mfMono.GetGameObject("ServerLine").GetMonoReference();


            currLineStatusImg = monoReference.GetImage("statusImg");
            currLineJiaoImg = monoReference.GetImage("jiaoImg");
            currLineText = monoReference.GetText("Text");
            allLine = monoReference.GetGameObject("allLine");


            sprite_lv = monoReference.GetSprite("lv");
            sprite_hong = monoReference.GetSprite("red");
            sprite_huang = monoReference.GetSprite("hui");

            // Every status icon, for the current line and for each list row, is taken from this
            // atlas through GetSprite.
            LinestateAtlas = monoReference.GetSpriteAtlas("UI_States");
            monoReference.GetButton("lineBtn").onClick.AddSingleListener(() => { OnShowAllLineBtn(); });

            // Paints the current line straight away, so GlobalDataManager.currServerLine must
            // already be set when this component awakes; its Name is read directly.
            RefreshCurrLineUI();
            // The list starts closed, so the first press requests statuses instead of hiding
            // anything.
            isShowAllLine = false;
        }
    

        /// <summary>
        /// 发送请求当前服务器状态
        /// </summary>
        private void AutoRequestCurrLineStatus()
        {
            RefreshCurrLineUI();
            // The request carries only the zone id of the current line.
            SendGetZoneStatusRequest(GlobalDataManager.currServerLine.ZoneID);
            // Each call schedules the next one 60000 ms (one minute) later, so a single call
            // starts a repeating cycle of repaint plus status request.
            TimerComponent.Instance.RegisterTimeCallback(60000, () =>
            {
                AutoRequestCurrLineStatus();
            });
        }

        /// <summary>
        /// 刷新当前服务器状态显示
        /// </summary>
        public void RefreshCurrLineUI()
        {
            currLineText.text = GlobalDataManager.currServerLine.Name;

            LineStatus status = GlobalDataManager.currServerLine.GetLineStatus();
            // The status goes through GetSprite, so any status other than NORMAL or HOT shows the
            // atlas's "hui" sprite.
            currLineStatusImg.sprite = GetSprite(status);
        }

        /// <summary>
        /// 显示切换服务器按钮列表
        /// </summary>
        private void OnShowAllLineBtn()
        {
            // When the list is open, this hides the container (allLine's parent, not allLine
            // itself) and clears the flag without sending anything.
            if (isShowAllLine)
            {
                allLine.transform.parent.gameObject.SetActive(false);
                isShowAllLine = false;
                return;
            }
            // When the list is closed, this only sends the request; nothing is shown until
            // RefreshAllLineUI runs.
            SendGetAllZoneStatusRequest();
        }

        /// <summary>
        /// 刷新可切换服务器显示
        /// </summary>
        public void RefreshAllLineUI()
        {
            int zoneId = GlobalDataManager.currServerLine.ZoneID;
            ServerZoneInfo zoneInfo = null;
            // If the current zone is missing from serverList, this returns before touching any row
            // or the flag, so the list keeps its previous state.
            if (!GlobalDataManager.serverList.TryGetValue(zoneId, out zoneInfo))
            {
                return;
            }

            //刷新
            for (int i = 0; i < allLine.transform.childCount; i++)
            {
                // All existing rows are hidden first, so rows left over from a longer earlier list
                // do not stay visible; rows are then reused from index 0 upward.
                allLine.transform.GetChild(i).gameObject.SetActive(false);
            }

            isShowAllLine = true;
            allLine.transform.parent.gameObject.SetActive(true);

            // Counts rows filled so far, not the transform's children, and indexes the next row to
            // reuse.
            int childCount = 0;
            foreach (var one_line in zoneInfo.AllLineInfo)
            {
                if (GlobalDataManager.currServerLine.LineID != one_line.Value.LineID)
                {
                    

                    Transform serverItem = null;
                    if (allLine.transform.childCount <= childCount)
                    {
                        // When more rows are needed than exist, child 0 is cloned as the template
                        // under allLine, so allLine must keep at least one child.
                        serverItem = GameObject.Instantiate(allLine.transform.GetChild(0), allLine.transform).transform;
                    }
                    else
                    {
                        serverItem = allLine.transform.GetChild(childCount);
                    }

                    // Each row needs "Text" and "statusImg" children and a Button component, or
                    // these lookups hit null.
                    serverItem.Find("Text").GetComponent<Text>().text = one_line.Value.Name;
                    serverItem.Find("statusImg").GetComponent<Image>().sprite = GetSprite(one_line.Value.GetLineStatus());
                    serverItem.gameObject.SetActive(true);
                    //切换线路
                    serverItem.GetComponent<Button>().onClick.AddSingleListener(async () => {
                        // Logging and the switch are wrapped so that an exception is written
                        // through Log.Error instead of escaping the click handler.
                        try
                        {
                            var __params = UserBehaviorHelper.UserInfoToLogParamsSimple();
                            LogComponent.Instance.Log($"Switching channel. {one_line.Value}", __params);
                            ChangeServerLine(one_line.Value);
                        }
                        catch(Exception e)
                        {
                            Log.Error(e);
                        }

                        
                    });
                    childCount++;
                }
            }
        }

        /// <summary>
        /// 切换线路
        /// </summary>
        /// <param name="line_info"></param>
        private void ChangeServerLine(ServerLineInfo line_info)
        {
            // Switching is refused unless the local role's updateState is White. LocalRole must be
            // non-null here because its field is read directly.
            if (UnitEntityComponent.Instance.LocalRole.updateState != RoleEntity.NameState.White)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot switch channels while in Red Name status");
                return;
            }

            //可登录
            if (line_info.CanConnect())
            {
                // Opens the list-server session if it is missing, then sends on it; both
                // status-request senders follow the same connect-then-send order.
                if (SessionComponent.Instance.Session_List == null)
                {
                    ConnectListServer();
                }

                UGUIComponent.Instance.VisibleUI("HintCanvas", "Switch channel");
                // Asks for the chosen line's address by zone id and line id.
                Request_Get_Line_Address_50000 message = new Request_Get_Line_Address_50000() { ZoneID = line_info.ZoneID, LineID = line_info.LineID };
                SessionComponent.Instance.SendListMessage(message);

                GlobalDataManager.ServerZoneCode = line_info.ZoneCode;
                // Zone code and current line are switched to the new line right after sending,
                // without waiting for any reply. isChangeLine is then set true and is not cleared
                // in this class.
                GlobalDataManager.currServerLine = line_info;

                GlobalDataManager.isChangeLine = true;

                allLine.transform.parent.gameObject.SetActive(false);

                // Team state is cleared locally. A leave request is sent only when myStatusInTeam
                // is set, and that field is then nulled.
                GlobalDataManager.currHaveTeamRole.Clear();
                MainCanvasLTComponent.instance.ClearTeamPanel();
                if (GlobalDataManager.myStatusInTeam != null)
                {
                    SessionComponent.Instance.SendMessage(new Request_Leave_The_Team_32010());
                    GlobalDataManager.myStatusInTeam = null;
                }

                Assets.Hotfix.Miracle.Common.DataComponent.FriendsData.Instance.Reset();

                if (UnitEntityComponent.Instance.LocalRole != null)
                {
                    // Leaving the old line also clears the role's dungeon component and stops the
                    // dungeon timer.
                    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().Clear();
                }
                MainCanvasCenterDownPartComponent.instance.StopFubenTimer();
            }
            else
            {
                // Among lines that cannot connect, a full line gets its own hint and returns;
                // every other case shows the maintenance hint.
                if (line_info.IsFull())
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "The current channel is full. Please switch to another channel");
                    return;
                }

                //其他维护中
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Server is under maintenance...");
            }
        }

        /// <summary>
        /// 初始化服务器列表
        /// </summary>
        private void InitServerList()
        {
            // Rebuilds GlobalDataManager.serverList from all Config_ServerList rows. Clearing
            // first means a rerun replaces the zones instead of adding to them.
            GlobalDataManager.serverList.Clear();
            var tempList = ConfigComponent.Instance.GetAll<Config_ServerList>();
            foreach (var one_zone in tempList)
            {
                // Entries that are not Config_ServerList are skipped.
                var zone = one_zone as Config_ServerList;
                if (zone != null)
                {
                    var serverItem = new ServerZoneInfo();
                    serverItem.ZoneID = (int)zone.Id;
                    serverItem.ZoneCode = zone.ZoneCode;
                    serverItem.Name = zone.ZoneName;

                    ServerLineInfo po_line = null;


                    if (zone.Line0 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 0;
                        po_line.Name = zone.Line0;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line1 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 1;
                        po_line.Name = zone.Line1;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line2 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 2;
                        po_line.Name = zone.Line2;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line3 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 3;
                        po_line.Name = zone.Line3;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line4 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 4;
                        po_line.Name = zone.Line4;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line5 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 5;
                        po_line.Name = zone.Line5;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line6 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 6;
                        po_line.Name = zone.Line6;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line7 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 7;
                        po_line.Name = zone.Line7;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line8 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 8;
                        po_line.Name = zone.Line8;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }
                    if (zone.Line9 != string.Empty)
                    {
                        po_line = new ServerLineInfo();
                        po_line.ZoneID = serverItem.ZoneID;
                        po_line.ZoneCode = serverItem.ZoneCode;
                        po_line.LineID = 9;
                        po_line.Name = zone.Line9;
                        serverItem.AllLineInfo.Add(po_line.LineID, po_line);
                    }

                    // Each zone is keyed by its config Id, the same ZoneID that RefreshAllLineUI
                    // looks up.
                    GlobalDataManager.serverList.Add(serverItem.ZoneID, serverItem);
                }
            }
        }

        private void SendGetZoneStatusRequest(int zoneId)
        {
            var msg = new Request_Get_Zone_Status_50002();
            msg.ZoneID = zoneId;

            // Connects on demand, and the message is sent right after ConnectSession returns.
            if (SessionComponent.Instance.Session_List == null)
            {
                ConnectListServer();
            }
            SessionComponent.Instance.SendListMessage(msg);
        }

        private void SendGetAllZoneStatusRequest()
        {
            var req = new Request_Get_All_Zone_Status_50004();
            if (SessionComponent.Instance.Session_List == null)
            {
                ConnectListServer();
            }
            SessionComponent.Instance.SendListMessage(req);
        }

        private void ConnectListServer()
        {
            // The address is built as "IP:port" from the list-server settings in
            // GlobalDataManager, and the session is opened with SessionType.List.
            SessionComponent.Instance.ConnectSession(string.Format("{0}:{1}", GlobalDataManager.ListServerIP, GlobalDataManager.ListServerPort), SessionType.List);
        }

        /// <summary>
        /// Maps NORMAL and HOT to the atlas sprites "lv" and "red"; every other status falls to
        /// "hui".
        /// </summary>
        private Sprite GetSprite(LineStatus type)
        {
            switch (type)
            {
                case LineStatus.NORMAL:
                    return LinestateAtlas.GetSprite("lv");
                case LineStatus.HOT:
                    return LinestateAtlas.GetSprite("red");
                default:
                    return LinestateAtlas.GetSprite("hui");
            }
        }

    }
}
