/*
 * Drives a dungeon-entry canvas with three sub-windows: an entry tip window offering two dungeons,
 * a quit confirmation, and a room picker with seven level tabs and three rooms per tab. Room
 * player counts arrive through ClearEMGCStatus and RefreshEMGCStatus. They are cached in a
 * dictionary keyed by (level, room), then drawn by DefaultRefreshEMGCUI when a tab is chosen, or
 * live through RefreshEMGCUI. Entering either dungeon first checks a per-role PlayerPrefs gate
 * value, then sends a get-or-create-and-enter request and closes the canvas. Opening the room
 * picker subscribes to room-status updates, and OnCloseBtn sends the matching unsubscribe once per
 * subscribe.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// One cached room status: the level tab it belongs to (ManagerIndex), the room number within
    /// that tab (InnerId, of which 1 to 3 are drawn) and its current player count.
    /// </summary>
    public class DungeonRoomStatus
    {
        public int ManagerIndex;
        public int InnerId;
        public int CurrPlayers;
    }

    public class NPCFuBenCanvasComponent : Component, IAwake, IStart, IUGUIStatus
    {
        private Transform panel;

        private MonoReference monoReference;

        private MonoReference tipWindowMono;

        private GameObject tipWindow;

        private MonoReference quitWindowMono;

        private GameObject quitWindow;

        private MonoReference emgcWindowMono;

        private GameObject emgcWindow;

        private Text emgc01Text;
        private Text emgc02Text;
        private Text emgc03Text;

        /// <summary>
        /// Last value passed to OnTranscriptTYpe; it stays -1 until then and is only logged in this
        /// class.
        /// </summary>
        private int type = -1;

        /// <summary>
        /// Level tab (1–7) currently shown in the room picker; RefreshEMGCUI drops updates for any
        /// other tab, and the three room buttons enter this level.
        /// </summary>
        private int onSelectedLevel = 0;

        /// <summary>
        /// True while a subscribe request (EnableSubscirbe 1) is outstanding, so OnCloseBtn knows
        /// to send the unsubscribe (2) and sends it only once.
        /// </summary>
        private bool subscribeDemonRoomStatus = false;

        /// <summary>
        /// Room statuses keyed by (ManagerIndex, InnerId); read on each tab selection, so the
        /// labels show counts received before that tab was opened.
        /// </summary>
        private Dictionary<Pair<int, int>, DungeonRoomStatus> dicRoomStatus;

        /// <summary>
        /// Guards OnVisible against reapplying window states while the canvas is already shown;
        /// OnInVisibility resets it.
        /// </summary>
        private bool isVisible = false;

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

        /// <summary>
        /// Wires every button once at creation, looking up windows, buttons and labels by name
        /// through MonoReference; which window is visible is decided later by OnVisible.
        /// </summary>
        public void Awake()
        {
            subscribeDemonRoomStatus = false;
            var transform = this.GetParent<UI>().Panel.transform;
            this.panel = transform;
            monoReference = panel.transform.gameObject.GetMonoReference();
            tipWindow = monoReference.GetGameObject("tipWindow");
            quitWindow = monoReference.GetGameObject("quitWindow");
            emgcWindow = monoReference.GetGameObject("emgcWindow");
            tipWindowMono = tipWindow.GetMonoReference();
            quitWindowMono = quitWindow.GetMonoReference();
            emgcWindowMono = emgcWindow.GetMonoReference();
            tipWindowMono.GetButton("mask").onClick.AddSingleListener(OnCloseBtn);
            tipWindowMono.GetButton("XueSeChengBao").onClick.AddSingleListener(OnXueSeChengBao);
            tipWindowMono.GetButton("EMoGuangChang").onClick.AddSingleListener(OnEMoGuangChang);

            quitWindowMono.GetButton("NoBtn").onClick.AddSingleListener(OnCloseBtn);
            quitWindowMono.GetButton("YesBtn").onClick.AddSingleListener(OnQuitYesBtn);

            emgcWindowMono.GetButton("emgc01Btn").onClick.AddListener(OnEMGC01Btn);
            emgcWindowMono.GetButton("emgc02Btn").onClick.AddSingleListener(OnEMGC02Btn);
            emgcWindowMono.GetButton("emgc03Btn").onClick.AddSingleListener(OnEMGC03Btn);

            emgc01Text = emgcWindowMono.GetText("emgc01Txt");
            emgc02Text = emgcWindowMono.GetText("emgc02Txt");
            emgc03Text = emgcWindowMono.GetText("emgc03Txt");

            //每一个层级按钮
            emgcWindowMono.GetButton("emgcLevel1").onClick.AddSingleListener(OnEMGCLevel1Btn);
            emgcWindowMono.GetButton("emgcLevel2").onClick.AddSingleListener(OnEMGCLevel2Btn);
            emgcWindowMono.GetButton("emgcLevel3").onClick.AddSingleListener(OnEMGCLevel3Btn);
            emgcWindowMono.GetButton("emgcLevel4").onClick.AddSingleListener(OnEMGCLevel4Btn);
            emgcWindowMono.GetButton("emgcLevel5").onClick.AddSingleListener(OnEMGCLevel5Btn);
            emgcWindowMono.GetButton("emgcLevel6").onClick.AddSingleListener(OnEMGCLevel6Btn);
            emgcWindowMono.GetButton("emgcLevel7").onClick.AddSingleListener(OnEMGCLevel7Btn);

            //初始化字典
            this.dicRoomStatus = new Dictionary<Pair<int, int>, DungeonRoomStatus>();
            // Must follow the dictionary creation, because selecting tab 1 reads dicRoomStatus
            // through DefaultRefreshEMGCUI; this fills the three labels with tab 1's level band
            // and zero players.
            OnEMGCLevel1Btn();
            // Logs the per-role gate value that the entry buttons compare against (1 for the first
            // dungeon, 2 for the room picker); PlayerPrefs.GetInt returns 0 when the key is unset.
            Log.DebugBrown("da"+ PlayerPrefs.GetInt("fuben"+UnitEntityComponent.Instance.LocalRole.Id.ToString()).ToString());
        }

        #region S2C
        /// <summary>
        /// Only records the index; nothing else in this class reads type.
        /// </summary>
        public void OnTranscriptTYpe(int index)
        {
            this.type = index;
            Log.DebugBrown("Print obtained instance ID"+type.ToString());
        }


        #endregion

        /// <summary>
        /// Maps a level tab to its role-level band and builds the room label, e.g. sceneLevel 4
        /// gives 350–399 and a ticket cost of 4; a value outside 1–7 keeps the 50–800 defaults.
        /// </summary>
        private string MakeEMGCTextBySceneLevel(int sceneLevel, int currPersonCount)
        {
            int beginRoleLevel = 50;
            int endRoleLevel = 800;
            switch (sceneLevel)
            {
                case 1:
                    {
                        beginRoleLevel = 50;
                        endRoleLevel = 179;
                        break;
                    }
                case 2:
                    {
                        beginRoleLevel = 180;
                        endRoleLevel = 269;
                        break;
                    }
                case 3:
                    {
                        beginRoleLevel = 270;
                        endRoleLevel = 349;
                        break;
                    }
                case 4:
                    {
                        beginRoleLevel = 350;
                        endRoleLevel = 399;
                        break;
                    }
                case 5:
                    {
                        beginRoleLevel = 400;
                        endRoleLevel = 500;
                        break;
                    }
                case 6:
                    {
                        beginRoleLevel = 501;
                        endRoleLevel = 650;
                        break;
                    }
                case 7:
                    {
                        beginRoleLevel = 651;
                        endRoleLevel = 800;
                        break;
                    }
            }
            return MakeEMGCText(beginRoleLevel, endRoleLevel, currPersonCount, sceneLevel);
        }

        /// <summary>
        /// Builds the four-line room label: a fixed timing notice, the level band, currPersonCount
        /// out of a fixed 10 players, and the ticket cost, which callers pass as the tab number.
        /// </summary>
        private string MakeEMGCText(int minLevel, int maxLevel, int currPersonCount, int ticket)
        {
            return "Thời gian sự kiện: Thông báo trước 5 phút khi bắt đầu và kết thúc\n"
                    + "Yêu cầu cấp độ: " + minLevel.ToString() + " - " + maxLevel.ToString() + " cấp\n"
                    + "Người tham gia: " + currPersonCount.ToString() + " / 10 người chơi\n"
                    + "Chi phí vào: Vé Quỷ +" + ticket.ToString();
        }

        /// <summary>
        /// Builds an id by decimal concatenation of level, "00" and room: level 3, room 2 gives
        /// "3002" → 3002; room 12 gives 30012, and a result past int.MaxValue makes int.Parse
        /// throw.
        /// </summary>
        private int GetEMGCRoomID(int sceneLevel, int roomIndex)
        {
            return int.Parse(sceneLevel.ToString() + "00" + roomIndex.ToString());
        }

        /// <summary>
        /// Empties the cache so a new batch of RefreshEMGCStatus calls can add the same keys again.
        /// </summary>
        public void ClearEMGCStatus()
        {
            this.dicRoomStatus.Clear();
        }

        /// <summary>
        /// Caches one room's player count without touching the labels; they change only on the next
        /// tab selection or a RefreshEMGCUI call.
        /// </summary>
        public void RefreshEMGCStatus(int ManagerIndex, int InnerId, int playerNum)
        {
            var status = new DungeonRoomStatus();
            Pair<int, int> k = default(Pair<int, int>);
            k.key = ManagerIndex;
            k.value = InnerId;
            status.ManagerIndex = ManagerIndex;
            status.InnerId = InnerId;
            status.CurrPlayers = playerNum;
            // Dictionary.Add throws ArgumentException if this (ManagerIndex, InnerId) pair is
            // already cached and ClearEMGCStatus has not run since.
            dicRoomStatus.Add(k, status);
        }
        /// <summary>
        /// Writes a live count into one label, but only when ManagerIndex is the tab on screen;
        /// InnerId values other than 1–3 are ignored. It does not write dicRoomStatus, so leaving
        /// the tab and coming back shows the cached count.
        /// </summary>
        public void RefreshEMGCUI(int ManagerIndex, int InnerId, int playerNum)
        {
            if (this.onSelectedLevel != ManagerIndex)
            {
                return;
            }
            switch (InnerId)
            {
                case 1:
                    {
                        this.emgc01Text.text = this.MakeEMGCTextBySceneLevel(ManagerIndex, playerNum);
                        break;
                    }
                case 2:
                    {
                        this.emgc02Text.text = this.MakeEMGCTextBySceneLevel(ManagerIndex, playerNum);
                        break;
                    }
                case 3:
                    {
                        this.emgc03Text.text = this.MakeEMGCTextBySceneLevel(ManagerIndex, playerNum);
                        break;
                    }
            }
        }

        /// <summary>
        /// Redraws all three room labels for onSelectedLevel from the cache, using 0 players for
        /// any room with no entry; e.g. with only (2, 3) cached at 5 players, tab 2 shows 0, 0 and
        /// 5.
        /// </summary>
        private void DefaultRefreshEMGCUI()
        {
            var key = new Pair<int, int>(this.onSelectedLevel, 1);
            DungeonRoomStatus status = null;


            if (this.dicRoomStatus.TryGetValue(key, out status))
            {
                this.emgc01Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, status.CurrPlayers);
            }
            else
            {
                this.emgc01Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, 0);
            }


            key = new Pair<int, int>(this.onSelectedLevel, 2);
            if (this.dicRoomStatus.TryGetValue(key, out status))
            {
                this.emgc02Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, status.CurrPlayers);
            }
            else
            {
                this.emgc02Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, 0);
            }

            key = new Pair<int, int>(this.onSelectedLevel, 3);
            if (this.dicRoomStatus.TryGetValue(key, out status))
            {
                this.emgc03Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, status.CurrPlayers);
            }
            else
            {
                this.emgc03Text.text = this.MakeEMGCTextBySceneLevel(this.onSelectedLevel, 0);
            }

        }

        /// <summary>
        /// Each tab handler records its level before refreshing, since DefaultRefreshEMGCUI and the
        /// room buttons both read onSelectedLevel.
        /// </summary>
        private void OnEMGCLevel1Btn()
        {
            this.onSelectedLevel = 1;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel2Btn()
        {
            this.onSelectedLevel = 2;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel3Btn()
        {
            this.onSelectedLevel = 3;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel4Btn()
        {
            this.onSelectedLevel = 4;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel5Btn()
        {
            this.onSelectedLevel = 5;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel6Btn()
        {
            this.onSelectedLevel = 6;
            this.DefaultRefreshEMGCUI();
        }

        private void OnEMGCLevel7Btn()
        {
            this.onSelectedLevel = 7;
            this.DefaultRefreshEMGCUI();
        }

        /// <summary>
        /// Enters room 1 of the selected tab in dungeon 2, but only when the role's gate value is
        /// exactly 2; otherwise it shows a hint and leaves the canvas open.
        /// </summary>
        private void OnEMGC01Btn()
        {
            if (PlayerPrefs.GetInt("fuben" + UnitEntityComponent.Instance.LocalRole.Id.ToString()) != 2)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Phó bản chưa mở");
                return;
            }
            // The request goes out before the canvas closes, and OnCloseBtn then also cancels the
            // room-status subscription.
            GetOrCreateRoomAndEnter(2, this.onSelectedLevel, 1);
            this.OnCloseBtn();
        }

        /// <summary>
        /// Same gate and flow as OnEMGC01Btn, for room 2.
        /// </summary>
        private void OnEMGC02Btn()
        {
            if (PlayerPrefs.GetInt("fuben" + UnitEntityComponent.Instance.LocalRole.Id.ToString()) != 2)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Phó bản chưa mở");
                return;
            }
            GetOrCreateRoomAndEnter(2, this.onSelectedLevel, 2);
            this.OnCloseBtn();
        }

        /// <summary>
        /// Same gate and flow as OnEMGC01Btn, for room 3.
        /// </summary>
        private void OnEMGC03Btn()
        {
            if (PlayerPrefs.GetInt("fuben" + UnitEntityComponent.Instance.LocalRole.Id.ToString()) != 2)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Phó bản chưa mở");
                return;
            }
            GetOrCreateRoomAndEnter(2, this.onSelectedLevel, 3);
            this.OnCloseBtn();
        }

        /// <summary>
        /// Sends the request to leave the current dungeon room, then closes the canvas.
        /// </summary>
        private void OnQuitYesBtn()
        {
            Dungeon_Player_Want_Exit_Room_Request_39006 request = new Dungeon_Player_Want_Exit_Room_Request_39006();
            SessionComponent.Instance.SendMessage(request);
            this.OnCloseBtn();
        }

        /// <summary>
        /// Opens the room picker. The flag is set before the subscribe request (EnableSubscirbe 1)
        /// so that a later close sends the matching unsubscribe, and then the picker resets to tab
        /// 1.
        /// </summary>
        private void OnEMoGuangChang()
        {
            this.subscribeDemonRoomStatus = true;
            this.emgcWindow.SetActive(true);
            Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008 request = new Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008();
            request.EnableSubscirbe = (byte)1;
            SessionComponent.Instance.SendMessage(request);
            Log.DebugBrown("Devil Square");
            this.OnEMGCLevel1Btn();
        }

        /// <summary>
        /// Uses the same bands as MakeEMGCTextBySceneLevel, e.g. role level 420 → 5; levels below
        /// 50 or above 800 give 0.
        /// </summary>
        private int GetXueSeChengBaoLevel(int roleLevel)
        {
            int levelId = 0;
            if (roleLevel >= 50 && roleLevel <= 179)
            {
                levelId = 1;
            }
            else if (roleLevel >= 180 && roleLevel <= 269)
            {
                levelId = 2;
            }
            else if (roleLevel >= 270 && roleLevel <= 349)
            {
                levelId = 3;
            }
            else if (roleLevel >= 350 && roleLevel <= 399)
            {
                levelId = 4;
            }
            else if (roleLevel >= 400 && roleLevel <= 500)
            {
                levelId = 5;
            }
            else if (roleLevel >= 501 && roleLevel <= 650)
            {
                levelId = 6;
            }
            else if (roleLevel >= 651 && roleLevel <= 800)
            {
                levelId = 7;
            }
            return levelId;
        }

        /// <summary>
        /// This dungeon needs a gate value of exactly 1, against 2 for the room picker; an unset
        /// key reads as 0 and shows the hint.
        /// </summary>
        private void OnXueSeChengBao()
        {
            if (PlayerPrefs.GetInt("fuben" + UnitEntityComponent.Instance.LocalRole.Id.ToString()) != 1)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Phó bản chưa mở");
                return;
            }
            SendCreateXueSeChengBao();
            this.OnCloseBtn();
        }
        /// <summary>
        /// Shared close path for the mask, NoBtn and every entry or exit request: it hides the room
        /// picker and the whole canvas, and unsubscribes only if OnEMoGuangChang subscribed since
        /// the last close.
        /// </summary>
        private void OnCloseBtn()
        {
            this.emgcWindow.SetActive(false);
            UGUIComponent.Instance.InVisibilityUI("NPCFuBenCanvas");
            if (this.subscribeDemonRoomStatus)
            {
                this.subscribeDemonRoomStatus = false;
                Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008 request = new Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008();
                request.EnableSubscirbe = (byte)2;
                SessionComponent.Instance.SendMessage(request);
            }
        }



        public void Start()
        {
        }

        /// <summary>
        /// Opening with no arguments hides all three sub-windows and freezes the role; because of
        /// the isVisible guard, repeat calls while shown do nothing.
        /// </summary>
        public void OnVisible()
        {
            if (!isVisible)
            {
                GlobalDataManager.RoleCanMove = false;
                tipWindow.SetActive(false);
                quitWindow.SetActive(false);
                emgcWindow.SetActive(false);
                isVisible = true;
            }
        }

        /// <summary>
        /// data[0] chooses the window: "enter" shows the tip window, "quit" the quit window,
        /// anything else neither. data needs at least one element. The room picker is left as it
        /// was, and movement is frozen even when the guard skips the rest.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            if (!isVisible)
            {
                GlobalDataManager.RoleCanMove = false;
                tipWindow.SetActive((data[0].ToString() == "enter"));
                quitWindow.SetActive((data[0].ToString() == "quit"));
                isVisible = true;
            }
        }

        /// <summary>
        /// Restores role movement and clears the guard, so the next OnVisible applies its window
        /// states again.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
            isVisible = false;
        }

        /// <summary>
        /// Targets dungeon 1 at the map index from the role's level, sending InnerId -1, whereas
        /// the room buttons send 1–3.
        /// </summary>
        private void SendCreateXueSeChengBao()
        {

            int mapIndex = GetXueSeChengBaoLevel((int)UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL);
            GetOrCreateRoomAndEnter(1, mapIndex, -1);
        }

        /// <summary>
        /// Sends the three arguments unchanged, e.g. room 2 of tab 5 sends DungeonID 2,
        /// TargetMoveIndex 5, InnerId 2.
        /// </summary>
        private void GetOrCreateRoomAndEnter(int dungeonId, int targetMoveIndex, int innerId)
        {
            Dungeon_GetOrCreateRoomAndEnter_Request_39001 request = new Dungeon_GetOrCreateRoomAndEnter_Request_39001();
            request.DungeonID = dungeonId;
            request.TargetMoveIndex = targetMoveIndex;
            request.InnerId = innerId;
            SessionComponent.Instance.SendMessage(request);
            Log.DebugGreen("Start dungeon instance：" + request.DungeonID.ToString()+ "Parameter dungeonId" + dungeonId.ToString() + ":targetMoveIndex"+ targetMoveIndex.ToString()+":innerId"+ innerId.ToString());
        }




    }


}
