/*
 * Builds the server-choice screen from the Config_ServerList config, turning each zone into a
 * ServerZoneInfo with its lines and storing it in the shared GlobalDataManager.serverList map. It
 * also fills toggle rows for the zones. Turning on a zone row fills the line rows for that zone,
 * and turning on a line row sends a request to the list server for that line's address. Awake
 * connects and logs in to the list server first, then finds the UI parts, then builds the list.
 * Rows are reused from the container's existing children, and extra rows are cloned from the first
 * child.
 */
using ETModel;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;
using DG.Tweening;
using UnityEngine.Events;
namespace ETHotfix
{
    public class ChooseServerCanvasComponent_New : Component, IAwake
    {
        /// <summary>
        /// Found by name in Awake; nothing in this class attaches a listener to these two toggles.
        /// </summary>
        public Toggle DianKaTog;
        public Toggle DaojuTog;
        /// <summary>
        /// ZoneContent holds one toggle row per zone and LineContent one per line; each must keep
        /// at least one child, because GetItem clones child 0 to add rows.
        /// </summary>
        public Transform ZoneContent;
        public Transform LineContent;

        /// <summary>
        /// Atlas that GetSprite reads the line status icons from.
        /// </summary>
        private SpriteAtlas LinestateAtlas;

        public void Awake()
        {
            // Opens the list session and sends the key login before any UI is looked up; EnterGame
            // repeats this if the list session is gone later.
            ConnectListServer();
            MonoReference mono = this.GetParent<UI>().Panel.GetMonoReference();
            DianKaTog = mono.GetToggle("DianKaZone");
            DaojuTog = mono.GetToggle("DaoJuZone");
            LineContent = mono.GetGameObject("LineContent").transform;
            ZoneContent = mono.GetGameObject("ZoneContent").transform;
            LinestateAtlas= mono.GetSpriteAtlas("UI_States");
            // Must come after ZoneContent is assigned, since it ends by filling zone rows into it.
            InitServerList();
            // Lines stay hidden until a zone toggle calls ShowLineList, which shows the container.
            LineContent.gameObject.SetActive(false);
        }

        private void InitServerList()
        {            
            // Cleared first so that reopening the canvas rebuilds the shared zone map from config
            // instead of adding to it.
            GlobalDataManager.serverList.Clear();
            foreach (var v in ConfigComponent.Instance.GetAll<Config_ServerList>())
            {
                // Zones are split by id parity: with Define.IsProps only odd ids are kept,
                // otherwise only even ones; for ids 3 and 4, props mode keeps 3 and the other mode
                // keeps 4.
                if (Define.IsProps)
                {
                    if (v.Id%2==0)
                    {
                        continue;
                    }
                }
                else
                {
                    if (v.Id % 2 != 0)
                    {
                        continue;
                    }
                }
                Config_ServerList value = v as Config_ServerList;
                
                if (value!=null)
                {
                    // A zone carries up to ten lines; column LineN becomes line id N and an empty
                    // column adds no line, so ids can have gaps (Line0 and Line2 filled give ids 0
                    // and 2).
                    ServerZoneInfo serverZone = new ServerZoneInfo();
                    serverZone.ZoneID = (int)value.Id;
                    serverZone.ZoneCode = value.ZoneCode;
                    serverZone.Name = value.ZoneName;
                    ServerLineInfo serverLineInfo;
                    if (value.Line0 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 0;
                        serverLineInfo.Name = value.Line0;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line1 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 1;
                        serverLineInfo.Name = value.Line1;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line2 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 2;
                        serverLineInfo.Name = value.Line2;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line3 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 3;
                        serverLineInfo.Name = value.Line3;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line4 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 4;
                        serverLineInfo.Name = value.Line4;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line5 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 5;
                        serverLineInfo.Name = value.Line5;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line6 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 6;
                        serverLineInfo.Name = value.Line6;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line7 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 7;
                        serverLineInfo.Name = value.Line7;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line8 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 8;
                        serverLineInfo.Name = value.Line8;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    if (value.Line9 != string.Empty)
                    {
                        serverLineInfo = new ServerLineInfo();
                        serverLineInfo.ZoneID = serverZone.ZoneID;
                        serverLineInfo.ZoneCode = serverZone.ZoneCode;
                        serverLineInfo.LineID = 9;
                        serverLineInfo.Name = value.Line9;
                        serverZone.AllLineInfo.Add(serverLineInfo.LineID, serverLineInfo);
                    }
                    // Keyed by zone id; ShowLineList and ZoneTogCilck read zones back from this
                    // same map.
                    GlobalDataManager.serverList.Add(serverZone.ZoneID,serverZone);
                }                
            }
            ShowZone();        
        }
        
        public void ShowZone()
        {
            // Row index, advancing once per zone in the map's enumeration order.
            int i = 0;
            foreach (var serverZone in GlobalDataManager.serverList)
            {
                // Copied into a local so each row's listener keeps its own zone id.
                int zoneID = serverZone.Key;
                Transform tran = GetItem(i++, ZoneContent);
                tran.Find("Label").GetComponent<Text>().text = serverZone.Value.Name;
                Toggle tog = tran.GetComponent<Toggle>();
                // A reused row starts unselected; the reset happens before the new listener is
                // attached, so it does not reach that listener.
                if (tog.isOn)
                {
                    tog.isOn = false;
                }

                // Selecting a zone passes true and its id to ShowLineList; deselecting passes
                // false.
                tog.onValueChanged.AddSingleListener(value => {
                    ShowLineList(value, zoneID);
                });
            }
        }
        /// <summary>
        /// Rebuilds the zone rows for one zone type and ignores a false value. NORMAL keeps even
        /// zone ids and any other type keeps odd ones; with ids 1 to 4 under NORMAL, rows 0 and 1
        /// get zones 2 and 4.
        /// </summary>
        public void ZoneTogCilck(bool isOn, ZoneType zoneType)
        {
            if (!isOn)
            {
                return;
            }
            // Hides every row first, so only rows refilled below for the chosen type stay visible.
            InitConeten(0, ZoneContent.childCount, ZoneContent);
            int rem = zoneType == ZoneType.NORMAL ? 0 : 1;
            int w = 0;
            foreach (var serverZone in GlobalDataManager.serverList)
            {
                if (serverZone.Key % 2 == rem)
                {
                    int zoneID = serverZone.Key;
                    Transform tran = GetItem(w++, ZoneContent);
                    tran.Find("Label").GetComponent<Text>().text = serverZone.Value.Name;
                    Toggle tog = tran.GetComponent<Toggle>();
                    if (tog.isOn)
                    {
                        tog.isOn = false;
                    }

                    tog.onValueChanged.AddSingleListener(value => {
                        ShowLineList(value, zoneID);
                    });
                }
            }
            // Ends with the zones shown and the lines hidden, since the open line list may belong
            // to a zone that is no longer listed.
            InitZoneTog();
        }

        /// <summary>
        /// Returns the panel to zone view: zone rows visible, line rows hidden.
        /// </summary>
        public void InitZoneTog()
        {
            if (!ZoneContent.gameObject.activeSelf)
            {
                ZoneContent.gameObject.SetActive(true);
            }
            if (LineContent.gameObject.activeSelf)
            {
                LineContent.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Fills the line rows for one zone. The line container is shown even for a false value,
        /// and an unknown zone id leaves the rows unchanged.
        /// </summary>
        public void ShowLineList(bool isOn, int zone_id)
        {
            LineContent.gameObject.SetActive(true);
            if (!isOn)
            {
                return;
            }
            ServerZoneInfo serverZoneInfo;
            if (!GlobalDataManager.serverList.TryGetValue(zone_id, out serverZoneInfo))
            {
                return;
            }
            int count = serverZoneInfo.AllLineInfo.Count;
            // Hides rows from index count to the end, so rows left over from a zone with more
            // lines disappear; with 3 lines and 5 rows, rows 3 and 4 are hidden.
            InitConeten(count, LineContent.childCount, LineContent);
            for (int i = 0; i < count; i++)
            {
                // Lines are taken by position, so a gap in the line ids is tolerated.
                ServerLineInfo serverLineInfo = serverZoneInfo.AllLineInfo.Values.ElementAt(i);
                Transform tran = GetItem(i, LineContent);
                tran.Find("Label").GetComponent<Text>().text = serverLineInfo.Name;
                // Status is cast to LineStatus so that GetSprite can pick the icon.
                tran.Find("state").GetComponent<Image>().sprite = GetSprite((LineStatus)serverLineInfo.Status);
                Toggle tog = tran.GetComponent<Toggle>();
                if (tog.isOn)
                {
                    tog.isOn = false;
                }

                // serverLineInfo is declared inside the loop, so each row's lambda keeps its own
                // line.
                tog.onValueChanged.AddSingleListener(value => {
                    EnterGame(value, serverLineInfo);
                });
            }
        }

        /// <summary>
        /// Acts only when a line toggle turns on. A line that can connect gets an address request,
        /// and its zone code, line and zone id are recorded in GlobalDataManager with the
        /// line-change flag cleared; any other line gets a hint instead.
        /// </summary>
        public void EnterGame(bool isOn, ServerLineInfo line_info)
        {
            if (!isOn)
            {
                return;
            }
            if (line_info.CanConnect())
            {
                // When no list session exists, this reopens it and repeats the key login before
                // the address request is sent on it.
                if (SessionComponent.Instance.Session_List==null)
                {
                    ConnectListServer();
                }
                // The request overlay is shown before the address request goes out.
                UGUIComponent.Instance.VisibleUI("MessageRequestingCanvas");
                SessionComponent.Instance.SendListMessage(new Request_Get_Line_Address_50000()
                {
                    ZoneID = line_info.ZoneID,
                    LineID = line_info.LineID
                });
                GlobalDataManager.ServerZoneCode = line_info.ZoneCode;
                GlobalDataManager.currServerLine = line_info;
                GlobalDataManager.isChangeLine = false;
                GlobalDataManager.EnterZoneID = line_info.ZoneID;
                return;
            }
            // A line that cannot connect is reported as full when IsFull holds, otherwise as under
            // maintenance.
            if (line_info.IsFull())
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "The current channel is full, please switch to another channel");
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Server maintenance in progress...");
            }

        }

        /// <summary>
        /// Maps line status to an icon: NORMAL and HOT each have their own sprite, and every other
        /// status shares a third one.
        /// </summary>
        Sprite GetSprite(LineStatus type) {
            switch (type) {
                case LineStatus.NORMAL:
                    return LinestateAtlas.GetSprite("lv");
                case LineStatus.HOT:
                    return LinestateAtlas.GetSprite("red");
                default:
                    return LinestateAtlas.GetSprite("hui");
            }
        }
        /// <summary>
        /// Returns the row at the given index and activates it. If the index is past the last
        /// child, it first clones child 0 into the container. With 2 children, index 2 adds a third
        /// row cloned from child 0.
        /// </summary>
        public Transform GetItem(int ZondeIndex, Transform Content)
        {
            int count = Content.childCount;
            Transform bet;
            if (ZondeIndex < count)
            {
                bet = Content.GetChild(ZondeIndex);
            }
            else
            {
                bet = GameObject.Instantiate(Content.GetChild(0), Content);
            }
            bet.gameObject.SetActive(true);

            return bet;
        }
        /// <summary>
        /// Deactivates children from startIndex up to but not including endIndex; 0 to childCount
        /// hides every row, and startIndex at or past endIndex does nothing.
        /// </summary>
        public void InitConeten(int startIndex, int endIndex, Transform content)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                content.GetChild(i).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows a hint canvas, opens the list session at ListServerIP:ListServerPort, then sends
        /// the key login with the stored account id and key.
        /// </summary>
        void ConnectListServer()
        {
            UGUIComponent.Instance.VisibleUI("HintCanvas", "choos377===>");
            SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ListServerIP }:{GlobalDataManager.ListServerPort}", SessionType.List);
            SessionComponent.Instance.SendListMessage(new Login_keyLogin_Request_20024()
            {
                AccountId=GlobalDataManager.AccountId,
                Key=GlobalDataManager.Key
            });
        }
        /// <summary>
        /// A second call returns early without disposing again.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
