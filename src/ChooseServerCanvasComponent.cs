/*
 * Runs zone and line selection. Awake connects to the list server and logs in with the stored key,
 * binds the two zone-type toggles, rebuilds GlobalDataManager.serverList from the
 * Config_ServerList entries and shows the DaoJu zones. Choosing a zone type fills ZoneContent with
 * the zones whose id parity matches it. Choosing a zone fills LineContent with that zone's lines
 * and status icons. Choosing a line requests its address from the list server and records the
 * chosen zone and line globally. Both lists reuse their existing rows, clone the first row when
 * more are needed and hide the rest.
 */
using UnityEngine;

using UnityEngine.U2D;

using UnityEngine.UI;

using ETModel;





namespace ETHotfix

{

    public class ChooseServerCanvasComponent : Component, IAwake

    {

        /// <summary>
        /// Toggle that lists the even-numbered zones.
        /// </summary>
        public Toggle DianKaTog;



        /// <summary>
        /// Toggle that lists the odd-numbered zones.
        /// </summary>
        public Toggle DaojuTog;



        /// <summary>
        /// Row container for zones; its first child is the row that GetItem clones.
        /// </summary>
        public Transform ZoneContent;



        /// <summary>
        /// Row container for lines, refilled each time a zone is switched on.
        /// </summary>
        public Transform LineContent;



        /// <summary>
        /// Atlas holding the line status sprites that GetSprite returns.
        /// </summary>
        private SpriteAtlas LinestateAtlas;



        public void Awake()

        {

            // Connecting comes first, before any UI lookup, so the list session and key login
            // start as the panel opens.
            ConnectListServer();



            MonoReference monoReference = ETModel.UnityEngineExtend.GetMonoReference(this.GetParent<UI>().Panel);



            DianKaTog = monoReference.GetToggle("DianKaZone");

            DaojuTog = monoReference.GetToggle("DaoJuZone");



            LineContent = monoReference.GetGameObject("LineContent").transform;



            ZoneContent = monoReference.GetGameObject("ZoneContent").transform;



            LinestateAtlas = monoReference.GetSpriteAtlas("UI_States");



            // ZoneTogCilck ignores false values, so only a toggle being switched on refills the
            // list.
            DianKaTog.onValueChanged.AddSingleListener((value) =>

            {

                ZoneTogCilck(value, ZoneType.DianKa);

            });



            DaojuTog.onValueChanged.AddSingleListener((value) =>

            {

                ZoneTogCilck(value, ZoneType.DaoJu);

            });

            // The server list must be built before the first ZoneTogCilck, which reads it.
            InitServerList();

            ZoneContent.gameObject.SetActive(false);

            LineContent.gameObject.SetActive(false);



            // Shows the DaoJu (odd id) zones directly without changing either toggle's state;
            // InitZoneTog then shows ZoneContent and keeps LineContent hidden.
            ZoneTogCilck(true, ZoneType.DaoJu);

        }



        /// <summary>

        /// 初始化区服，频道信息

        /// </summary>

        private void InitServerList()

        {

            // The list is rebuilt from config on each call, so it holds only the configured zones.
            GlobalDataManager.serverList.Clear();



            foreach (IConfig item in ConfigComponent.Instance.GetAll<Config_ServerList>())

            {

                Log.DebugGreen($"Server id {item.Id}");

                // Entries that are not Config_ServerList are skipped.
                var config = item as Config_ServerList;

                if (config != null)

                {

                    // The config id, cast to int, becomes the zone id and the key of serverList.
                    ServerZoneInfo zoneInfo = new ServerZoneInfo()

                    {

                        ZoneID = (int)config.Id,

                        ZoneCode = config.ZoneCode,

                        Name = config.ZoneName

                    };



                    ServerLineInfo lineInfo;

                    if (config.Line0 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 0,

                            Name = config.Line0

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line1 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 1,

                            Name = config.Line1

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line2 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 2,

                            Name = config.Line2

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line3 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 3,

                            Name = config.Line3

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line4 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 4,

                            Name = config.Line4

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line5 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 5,

                            Name = config.Line5

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line6 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 6,

                            Name = config.Line6

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line7 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 7,

                            Name = config.Line7

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line8 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 8,

                            Name = config.Line8

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    if (config.Line9 != string.Empty)

                    {

                        lineInfo = new ServerLineInfo()

                        {

                            ZoneID = zoneInfo.ZoneID,

                            ZoneCode = zoneInfo.ZoneCode,

                            LineID = 9,

                            Name = config.Line9

                        };

                        zoneInfo.AllLineInfo.Add(lineInfo.LineID, lineInfo);

                    }



                    // A zone is added even when no line name is set, and then has an empty line
                    // list.
                    GlobalDataManager.serverList.Add(zoneInfo.ZoneID, zoneInfo);

                }

            }

        }



        public void ZoneTogCilck(bool isOn, ZoneType zoneType)

        {

            // Switching a toggle off does nothing.
            if (!isOn) return;



            // Hides every row; the rows used below are shown again by GetItem.
            InitConeten(0, ZoneContent.childCount, ZoneContent);



            // DianKa lists zones with even ids, and every other type lists odd ids; for example,
            // ids 1, 2 and 3 give DianKa [2] and DaoJu [1, 3]. A negative id has remainder -1 in
            // C# and matches neither.
            int startIndex = zoneType == ZoneType.DianKa ? 0 : 1;

            // Row position among the shown zones, independent of the zone id.
            int index = 0;



            Log.DebugBrown("The obtained set is" + GlobalDataManager.serverList.Count);

            foreach (var item in GlobalDataManager.serverList)

            {

                //分奇偶数服

                if (item.Key % 2 == startIndex)

                {

                    // Copied into a local so each listener keeps its own zone id.
                    int zoneID = item.Key;



                    Transform transform = GetItem(index++, ZoneContent);



                    transform.Find("Label").GetComponent<Text>().text = item.Value.Name;



                    Toggle toggle = transform.GetComponent<Toggle>();



                    // Setting isOn to false fires the row's earlier listener with false before the
                    // new one is added. ShowLineList shows LineContent even then, and InitZoneTog
                    // undoes that after the loop.
                    if (toggle.isOn) toggle.isOn = false;

                    toggle.onValueChanged.AddSingleListener((value) =>

                    {

                        ShowLineList(value, zoneID);

                    });

                }

            }



            InitZoneTog();

        }



        /// <summary>
        /// Leaves the zone list visible and the line list hidden, whatever their state was.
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



        public void ShowLineList(bool isOn, int zone_id)

        {

            // Runs before the isOn check, so switching a zone off also shows the line list.
            LineContent.gameObject.SetActive(true);



            if (!isOn) return;



            // An unknown zone id leaves the line rows as they were.
            if (!GlobalDataManager.serverList.TryGetValue(zone_id, out ServerZoneInfo zoneInfo))

                return;



            int lineCount = zoneInfo.AllLineInfo.Count;

            Log.DebugBrown("All channels in the region" + lineCount);



            // Hides rows from lineCount onward, and GetItem shows the rows below it again. When
            // there are at least as many lines as rows, nothing is hidden and GetItem adds clones.
            InitConeten(lineCount, LineContent.childCount, LineContent);



            int i = 0;

            foreach (ServerLineInfo serverLineInfo in zoneInfo.AllLineInfo.Values)

            {

                // Walks the stored lines, so gaps in a zone's line ids are skipped.
                Transform transform = GetItem(i++, LineContent);



                transform.Find("Label").GetComponent<Text>().text = serverLineInfo.Name;

                // The status integer is cast to LineStatus to pick a sprite.
                transform.Find("state").GetComponent<Image>().sprite = GetSprite((LineStatus)serverLineInfo.Status);



                Toggle toggle = transform.GetComponent<Toggle>();

                // Resetting first fires any earlier EnterGame listener with false, which returns
                // at once.
                if (toggle.isOn) toggle.isOn = false;

                toggle.onValueChanged.AddSingleListener((value) =>

                {

                    EnterGame(value, serverLineInfo);

                });

            }

        }



        public void EnterGame(bool isOn, ServerLineInfo line_info)

        {

            // Only a toggle being switched on enters the game.
            if (!isOn) return;



            Log.DebugBrown($"Connecting to server {line_info.ZoneID} {line_info.LineID}");

            // A line that can't be connected shows a hint: the full message if IsFull says so,
            // otherwise the maintenance message.
            if (line_info.CanConnect())

            {

                // Reconnects and logs in again if the list session is gone, so the address request
                // below has a session to use.
                if (SessionComponent.Instance.Session_List == null)

                    ConnectListServer();

                // The requesting canvas is shown while the address request is pending.
                UGUIComponent.Instance.VisibleUI(UIType.MessageRequestingCanvas);



                SessionComponent.Instance.SendListMessage(new Request_Get_Line_Address_50000()

                {

                    ZoneID = line_info.ZoneID,

                    LineID = line_info.LineID

                });



                // The zone code, line and zone id are stored globally, and isChangeLine is
                // cleared, after the request is sent.
                GlobalDataManager.ServerZoneCode = line_info.ZoneCode;

                GlobalDataManager.currServerLine = line_info;

                GlobalDataManager.isChangeLine = false;

                GlobalDataManager.EnterZoneID = line_info.ZoneID;

            }

            else

            {

                if (line_info.IsFull())

                {

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "The current channel is full, please switch to another channel");

                }

                else

                {

                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Server is under maintenance...");

                }

            }

        }



        /// <summary>
        /// NORMAL and HOT map to their own sprites; every other status uses the default sprite.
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



        /// <summary>
        /// Returns the row at the given index, reusing an existing child or cloning child 0 under
        /// Content when the index is past the end; either way the row is activated. Content needs
        /// at least one child to clone. Callers ask for indexes in order, so with 3 children, index
        /// 2 reuses the third row and index 3 makes a fourth.
        /// </summary>
        public Transform GetItem(int ZondeIndex, Transform Content)

        {

            int childCount = Content.childCount;

            Transform child;

            if (ZondeIndex < childCount)

            {

                child = Content.GetChild(ZondeIndex);

            }

            else

            {

                child = UnityEngine.Object.Instantiate(Content.GetChild(0), Content);

            }



            child.gameObject.SetActive(true);



            return child;

        }



        /// <summary>
        /// Hides children from startIndex up to, but not including, endIndex; an empty range does
        /// nothing.
        /// </summary>
        public void InitConeten(int startIndex, int endIndex, Transform content)

        {

            for (int i = startIndex; i < endIndex; i++)

            {

                content.GetChild(i).gameObject.SetActive(false);

            }

        }



        private void ConnectListServer()

        {

            // Opens the list session at the stored host and port, then logs in with the account id
            // and key.
            SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ListServerIP}:{GlobalDataManager.ListServerPort}", SessionType.List);



            SessionComponent.Instance.SendListMessage(new Login_keyLogin_Request_20024()

            {

                AccountId = GlobalDataManager.AccountId,

                Key = GlobalDataManager.Key

            });

        }



        public override void Dispose()

        {

            // Repeat calls return early; only base disposal runs.
            if (IsDisposed)

            {

                return;

            }



            base.Dispose();

        }

    }

}
