/*
 * Runs a gem crafting panel with six operations. The player opens a mode from an option list, then
 * drags items out of the shared knapsack grid onto named slots ("item_0", "item_1" and so on).
 * Starting a knapsack drag stores the source grid in originArea and currenObj. Moving the pointer
 * onto a slot sends the item to that mode's check method, and SetItemIcon records accepted items
 * in InlayItem. When InlayItem.Count reaches inLayCount, a preview item appears and the go button
 * turns on if coins allow. BtnGoClick then copies the slotted UIDs into that mode's request and
 * sends it. Clicking a filled slot empties it, and the DeletedItem event clears every slot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ETModel;
using System;

namespace ETHotfix
{
    /// <summary>
    /// Awake wires every panel and handler once, and OnVisible and OnInVisibility switch the global
    /// knapsack state that all drag and slot handlers check.
    /// </summary>
    public class InlayCanvasComponent : Component, IUGUIStatus, IAwake
    {
        #region 成员变量
        ///<summary>
        /// 面板
        /// </summary>
        private MonoReference monoReference;
        /// <summary>
        /// MonoReferences for the six mode panels, resolved in Awake. tenmpMono points at whichever
        /// one belongs to the mode that is open.
        /// </summary>
        private MonoReference mono_YingZhiShiChouQu;
        private MonoReference mono_YingGuanGemZuHe;
        private MonoReference mono_InlayYingGuanGems;
        private MonoReference mono_ExtractYingGuanGem;
        private MonoReference mono_UpGradetYingGUanGems;
        private MonoReference mono_Excellent;
        /// <summary>
        /// Reassigned on each option click, so the go button, the return button and the info text
        /// always belong to the panel that is open.
        /// </summary>
        private MonoReference tenmpMono;
        private GameObject Intro;
        private GameObject Options;
        private GameObject YingZhiShiChouQuPanel;
        private GameObject YingGuanGemZuHePanel;
        private GameObject InlayYingGuanGemsPanel;
        private GameObject ExtractYingGuanGemPanel;
        private GameObject UpGradetYingGUanGemsPanel;
        private GameObject ExcellentPanel;
        /// <summary>
        /// Panel of the active mode. ReturnInlay and OnVisible set it to null.
        /// </summary>
        private GameObject CurrenOpenPanel;
        /// <summary>
        /// Screen point where SetShowItem places the preview item. It is read again from the open
        /// panel on each option click.
        /// </summary>
        private Transform resluttarget;
        private GameObject infoPanel;
        private Transform content;

        /// <summary>
        /// 背包布局
        /// </summary>
        private GameObject KnapsackLayout;

        /// <summary>
        /// 背包界面格子的数量
        /// </summary>
        public const int KNAPSACK_LENGTH_X = 8;
        /// <summary>
        /// Both sizes of KnapsackGrids. LoadGrids parses x and y from grid names, so every name
        /// must give indices from 0 to 7.
        /// </summary>
        public const int KNAPSACK_LENGTH_Y = 8;
        /// <summary>
        /// 原始的物品信息
        /// </summary>
        private KnapsackGridData originArea = new KnapsackGridData();
        /// <summary>
        /// 当前拖拽的物品
        /// </summary>
        private GameObject currenObj;
        /// <summary>
        /// 背包布局物品数组，标记哪些位置是否已经被占用
        /// </summary>
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];
        /// <summary>
        /// Knapsack entry being checked. It is looked up by originArea.UID at the start of each
        /// check method and is overwritten on each drop.
        /// </summary>
        private KnapsackDataItem currentdataItem;
        /// <summary>
        /// Maps a slot's object name (such as "item_0") to a KnapsackGrid that holds the icon clone
        /// and the item UUID in Data.UID. Its count, compared with inLayCount, gates both the
        /// preview and sending.
        /// </summary>
        private Dictionary<string, KnapsackGrid> InlayItem = new Dictionary<string, KnapsackGrid>();
        /// <summary>
        /// Number of distinct slots the current mode needs. A slot that takes several items still
        /// counts once.
        /// </summary>
        private int inLayCount;
        /// <summary>
        /// Selects the branch in InlayMethods, BtnGoClick and ShowResultItem. NONE makes slot drops
        /// do nothing.
        /// </summary>
        private TypeInlay typeInlay = TypeInlay.NONE;
        /// <summary>
        /// Denominator written into slot counters when a slot is cleared.
        /// </summary>
        private int needCount = 1;
        /// <summary>
        /// Config id of the preview item that SetShowItem loads once all slots are filled.
        /// Depending on the mode, it is set when the mode is opened or when item_0 is accepted.
        /// </summary>
        private long nowShowItemId;
        private GameObject curentShowItem;
        /// <summary>
        /// Coin cost shown in the info text and compared with GlobalDataManager.KnapsackCoin before
        /// the go button is enabled.
        /// </summary>
        private long Money;
        /// <summary>
        /// Success percentage. It is only used in the displayed text.
        /// </summary>
        private int succeed = 100;
        /// <summary>
        /// Request objects are kept and reused, so every field, and the lists in particular, must
        /// be overwritten before each send.
        /// </summary>
        private Request_Socket_Item_Extract_Fluorite_27400 message = new Request_Socket_Item_Extract_Fluorite_27400();
        private Request_Socket_Item_Fluorescent_Gems_Synthesis_27402 message_27401 = new Request_Socket_Item_Fluorescent_Gems_Synthesis_27402();
        private Request_Socket_Item_Install_Fluorescent_Gems_27404 message_27404 = new Request_Socket_Item_Install_Fluorescent_Gems_27404();
        private Request_Socket_Item_Remove_Fluorescent_Gems_27406 message_27406 = new Request_Socket_Item_Remove_Fluorescent_Gems_27406();
        private Request_Socket_Item_Fluorescent_Gems_Up_27408 message_27408 = new Request_Socket_Item_Fluorescent_Gems_Up_27408();
        private Request_Item_Extract_Gems_27410 message_27410 = new Request_Item_Extract_Gems_27410();
        private GameObject Items;
        /// <summary>
        /// Keys are the config ids that ZUHE accepts in item_0, and each value is the preview id
        /// for that key. UPGRADET uses ContainsValue to check the secondary gem.
        /// </summary>
        private Dictionary<long, long> YingZhiShiDic = new Dictionary<long, long>() {

            { 22046,22057},
            { 22047,22058},
            { 22048,22059},
            { 22049,22060},
            { 22050,22061},
            { 22051,22062},

        };
        /// <summary>
        /// Same ids as YingZhiShiDic's values. INLAY accepts these in item_1 and UPGRADET in
        /// item_0, and EXTRACT always previews index 1.
        /// </summary>
        private List<long> YingGuanGems = new List<long>() { 22057, 22058, 22059, 22060, 22061, 22062 };
        /// <summary>
        /// UUID lists for slots that accept several items. The Contains checks stop the same item
        /// from being counted twice.
        /// </summary>
        private List<long> AddedQinaghuaFu = new List<long>();
        private List<long> AddedMaYaStons = new List<long>();
        private List<long> AddedZaiShenStons = new List<long>();
        /// <summary>
        /// Numerators for the rune and multi-item counters, incremented with each accepted drop.
        /// </summary>
        private int currenFuwen;
        private int currenbaoshi;
        private int currenMaya;
        /// <summary>
        /// Socket index taken from the name of the last clicked toggle. A value of -1 means no
        /// socket was chosen, and it blocks sending in INLAY and EXTRACT.
        /// </summary>
        private int currentID = -1;
        /// <summary>
        /// UUID of the UPGRADET master gem, kept so the same item cannot also be used as the
        /// secondary gem.
        /// </summary>
        private long currentUUID;
        /// <summary>
        /// Option types already socketed on the INLAY equipment. A gem whose option type is in this
        /// list is refused in item_1.
        /// </summary>
        private List<int> IsOwnOption = new List<int>();
        /// <summary>
        /// Scratch copies of the UUID lists, filled just before AddRange into the request lists.
        /// </summary>
        private List<long> tenmpZaiShengGm = new List<long>();
        private List<long> tenmpMaYaGm = new List<long>();
        private List<long> tenmpQianghuaFu = new List<long>();
        /// <summary>
        /// Config ids that ZUHE accepts in item_1.
        /// </summary>
        private List<long> GuanZhiShilist = new List<long>() { 22052, 22053, 22054, 22055, 22056 };
        /// <summary>
        /// Level of the UPGRADET master gem. Zero means none, and rune drops are refused while it
        /// is zero.
        /// </summary>
        private int curenLeve = 0;
        /// <summary>
        /// Config ids compared with a dragged item's ConfigId when deciding whether it fits a slot.
        /// </summary>
        private const long ZaiShengGem = 24040;//再生宝石
        private const long ChuangZaoGem = 24022;
        private const long MaYaZhiShi = 22015;
        private const long ShouHuGem = 24029;
        private const long ShengmingGem = 24016;
        private const long ZhufuGem = 24013;
        private const long LinhubnGem = 24014;
        private const long GuangZhiShiQiangHuaFuwen = 22118;//光之石强化符文
        /// <summary>
        /// Runes needed in the UPGRADET item_2 slot. SeMtoneyTxt sets it from the master gem level.
        /// </summary>
        private int needFuwen = 4;
        /// <summary>
        /// Last config looked up. SetItemIcon and SetShowItem both overwrite it.
        /// </summary>
        Config_Equipment itemConfig;

        #endregion

        #region 生命周期

        /// <summary>
        /// Allocates each row of the jagged grid array. Without this, LoadGrids would throw on
        /// KnapsackGrids[x][y] because the rows would be null.
        /// </summary>
        public InlayCanvasComponent()
        {
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LENGTH_Y];
            }
        }

        public void Awake()
        {
            // The panel must supply every named child below. A missing name would leave a null
            // that fails later in this method.
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();

            Intro = monoReference.GetGameObject("Intro");
            Options = monoReference.GetGameObject("Options");

            monoReference.GetButton("btn_Next").onClick.AddSingleListener(ShowOptions);
            // Reads the grid container from the KnapsackCanvas UI, so that UI must already exist
            // when Awake runs. The grids are the knapsack's own objects, and this class adds its
            // handlers beside the knapsack's.
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;

            YingZhiShiChouQuPanel = monoReference.GetGameObject("YingZhiShiChouQu");
            YingGuanGemZuHePanel = monoReference.GetGameObject("YingguangGemZuHe");
            InlayYingGuanGemsPanel = monoReference.GetGameObject("InlayYingGuangGems");
            ExtractYingGuanGemPanel = monoReference.GetGameObject("ExtractYingGuangGems");
            UpGradetYingGUanGemsPanel = monoReference.GetGameObject("UpGradetYingGuangGems");
            ExcellentPanel = monoReference.GetGameObject("ExcellentPanel");

            mono_YingZhiShiChouQu = YingZhiShiChouQuPanel.GetMonoReference();
            mono_YingGuanGemZuHe = YingGuanGemZuHePanel.GetMonoReference();
            mono_InlayYingGuanGems = InlayYingGuanGemsPanel.GetMonoReference();
            mono_ExtractYingGuanGem = ExtractYingGuanGemPanel.GetMonoReference();
            mono_UpGradetYingGUanGems = UpGradetYingGUanGemsPanel.GetMonoReference();
            mono_Excellent = ExcellentPanel.GetMonoReference();

            // The info panel stays hidden until a slot named btn_info is clicked.
            infoPanel = mono_InlayYingGuanGems.GetGameObject("infoPanel");
            infoPanel.SetActive(false);

            // Both sure buttons only close infoPanel and send nothing.
            mono_InlayYingGuanGems.GetButton("btnSure").onClick.AddSingleListener(SaveInlayInfo);
            mono_ExtractYingGuanGem.GetButton("btnSure").onClick.AddSingleListener(SaveInlayInfo);
            content = mono_InlayYingGuanGems.GetGameObject("Content").transform;
            // Every socket toggle under Content gets a click handler that stores its name as
            // currentID.
            for (int i = 0; i < content.childCount; i++)
            {
                RegsterChoose(content.GetChild(i).gameObject);
            }

            //加载背包
            LoadGrids();
            //注册选项
            for (int i = 0; i < Options.transform.childCount; i++)
            {
                RegsterOpintsClick(Options.transform.GetChild(i).gameObject);
            }
            // Whenever DeletedItem is raised, every slot is emptied and all mode state is reset.
            Game.EventManager.AddEventHandler(EventTypeId.DeletedItem, DeletedItems);
        }

        #endregion

        #region  方法

        #region  初始化
        /// <summary>
        /// 加载背包信息
        /// </summary>
        private void LoadGrids()
        {
            // Each grid name has the form "x_y". For example, "3_5" stores grid (3,5). Taking the
            // grid object from HKnapsackCanvasComponent.GetGrid means occupancy and data match
            // what the knapsack itself holds.
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject grid = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] names = grid.name.Split('_');
                int x = int.Parse(names[0]);
                int y = int.Parse(names[1]);
                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterbackEvent(x, y, grid);
            }
        }

        /// <summary>
        /// 背包事件
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void RegisterbackEvent(int x, int y, GameObject obj)
        {
            // The lambdas capture this grid's x and y. The handlers are added with +=, so running
            // this twice for the same object would fire each drag twice.
            UGUITriggerProxy trigger = obj.GetComponent<UGUITriggerProxy>();
            trigger.OnBeginDragEvent += () => { OnBenginDrag(x, y); };
            trigger.OnEndDragEvent += () => { OnEndDrag(x, y); };
        }

        /// <summary>
        /// 结束拖拽
        /// </summary>
        private void OnEndDrag(int x, int y)
        {
            // Drags only matter while the knapsack is in KS_Inlay, which OnVisible sets.
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Inlay)
            {
                return;
            }
            // Clearing both fields when the drag ends means a slot reacts only while a drag is
            // still active. The check methods test currenObj first, so the null originArea is
            // never read.
            currenObj = null;
            originArea = null;
        }

        /// <summary>
        /// 开始拖拽
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void OnBenginDrag(int x, int y)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Inlay)
            {
                return;
            }
            // An empty grid returns here and leaves the fields cleared, so dragging from it cannot
            // fill a slot.
            KnapsackGrid grid = KnapsackGrids[x][y];
            // 如果该格子没有被占用就直接返回
            if (!grid.isOccupy)
            {
                return;
            }
            originArea = grid.Data;
            currenObj = KnapsackGrids[x][y].GridObj;
        }
        /// <summary>
        /// 监听选项
        /// </summary>
        /// <param name="options"></param>
        private void RegsterOpintsClick(GameObject options)
        {
            // Each child of Options, the btn_Return child included, routes its click through
            // OpintsClickEvent.
            UGUITriggerProxy triggerProxy = options.GetComponent<UGUITriggerProxy>();
            triggerProxy.OnPointerClickEvent += () => { OpintsClickEvent(options); };
        }

        /// <summary>
        /// 选项点击事件
        /// </summary>
        /// <param name="optionName"></param>
        private void OpintsClickEvent(GameObject optionName)
        {
            // Options is hidden first, and each branch below loads that mode's slot count, cost,
            // success rate and panel.
            Options.SetActive(false);
            string tenmpName = optionName.name;
            switch (tenmpName)
            {
                case "btn_YingZhiStoneChouiqu":
                    CurrenOpenPanel = YingZhiShiChouQuPanel;
                    tenmpMono = mono_YingZhiShiChouQu;
                    // CHOUQU fills five slots, item_0 to item_4, and BtnGoClick reads all five.
                    inLayCount = 5;
                    needCount = 1;
                    Money = 1000000;
                    succeed = 100;
                    typeInlay = TypeInlay.CHOUQU;
                    // Only CHOUQU fixes its preview here. The other modes set nowShowItemId when
                    // item_0 is accepted.
                    nowShowItemId = 22046;
                    break;
                case "btn_YingGuangGemsZuHe":
                    CurrenOpenPanel = YingGuanGemZuHePanel;
                    tenmpMono = mono_YingGuanGemZuHe;
                    inLayCount = 4;
                    needCount = 1;
                    Money = 1000000;
                    succeed = 100;
                    typeInlay = TypeInlay.ZUHE;
                    break;
                case "btn_InlayYingGuangGems":
                    CurrenOpenPanel = InlayYingGuanGemsPanel;
                    tenmpMono = mono_InlayYingGuanGems;
                    // currentID is reset so a socket picked in an earlier session is not sent
                    // again.
                    inLayCount = 4; //写死了
                    needCount = 1;
                    Money = 1000000;
                    succeed = 100;
                    currentID = -1;
                    typeInlay = TypeInlay.INLAY;
                    break;
                case "btn_ExtractYingGuangGems":
                    CurrenOpenPanel = ExtractYingGuanGemPanel;
                    tenmpMono = mono_ExtractYingGuanGem;
                    inLayCount = 4;//写死了
                    needCount = 1;
                    Money = 1000000;
                    succeed = 90;
                    currentID = -1;
                    typeInlay = TypeInlay.EXTRACT;
                    break;
                case "btn_UpGradetYingGuangGems":
                    CurrenOpenPanel = UpGradetYingGUanGemsPanel;
                    tenmpMono = mono_UpGradetYingGUanGems;
                    inLayCount = 3;
                    needCount = 1;
                    Money = 1000000;
                    succeed = 70;
                    typeInlay = TypeInlay.UPGRADET;
                    // Clears runes left over from an earlier upgrade so their UUIDs cannot pass
                    // the duplicate check or be sent.
                    AddedQinaghuaFu.Clear();
                    break;
                case "btn_Excellent":
                    CurrenOpenPanel = ExcellentPanel;
                    tenmpMono = mono_Excellent;
                    inLayCount = 1;
                    needCount = 1;
                    Money = 100000;
                    succeed = 50;
                    typeInlay = TypeInlay.Excellent;
                    break;
                case "btn_Return":
                    break;

            }
            // btn_Return sets no panel, so it must leave before CurrenOpenPanel is used below.
            if (optionName.name == "btn_Return")
            {
                Intro.SetActive(true);
                Options.SetActive(false);
                return;
            }
            CurrenOpenPanel.SetActive(true);
            InlayItem.Clear();
            // The text shows the cost, the player's current coins and the success rate. Setting
            // the colour to red signals that the cost is more than the coins.
            tenmpMono.GetText("Txt_Info").text = $"<color=blue>Yêu cầu vàng: {Money} ({GlobalDataManager.KnapsackCoin})\nTỷ lệ thành công: {succeed}% </color>";
            if (Money > GlobalDataManager.KnapsackCoin)
            {
                tenmpMono.GetText("Txt_Info").color = Color.red;
            }
            tenmpMono.GetButton("btn_go").onClick.AddSingleListener(BtnGoClick);
            // The go button starts disabled, and ShowResultItem enables it once every slot is
            // filled.
            tenmpMono.GetButton("btn_go").interactable = false;
            tenmpMono.GetButton("btn_ReturnInlay").onClick.AddSingleListener(ReturnInlay);
            // Slot handlers are registered on each open, and RegsterDragEvent skips slots that
            // already have a click handler.
            Items = tenmpMono.GetGameObject("Items");
            for (int i = 0; i < Items.transform.childCount; i++)
            {
                RegsterDragEvent(Items.transform.GetChild(i).gameObject);
            }
            // Children 2 and 3 of Items accept up to five items each in EXTRACT, so their counters
            // start at 0/5.
            if (typeInlay == TypeInlay.EXTRACT)
            {
                Items.transform.GetChild(2).Find("txt").GetComponent<Text>().text = $"<color=red>{0}/{5}</color>";
                Items.transform.GetChild(3).Find("txt").GetComponent<Text>().text = $"<color=red>{0}/{5}</color>";
            }
            resluttarget = tenmpMono.GetImage("resluttarget").transform;
        }
        /// <summary>
        /// 注册拖拽
        /// </summary>
        /// <param name="obj"></param>
        private void RegsterDragEvent(GameObject obj)
        {
            UGUITriggerProxy triggerProxy = obj.GetComponent<UGUITriggerProxy>();
            // A slot that already has a click handler is skipped, so reopening a mode does not
            // stack duplicate handlers.
            if (triggerProxy.OnPointerClickEvent != null)
            {
                return;
            }
            triggerProxy.OnPointerClickEvent += () => { OnPintterClick(obj); };
            // Items are dropped on pointer enter. While a drag from the knapsack is active, moving
            // over a slot offers the dragged item to it.
            triggerProxy.OnPointerEnterEvent += () => { InlayMethods(obj); };
        }
        /// <summary>
        /// 单机
        /// </summary>
        /// <param name="go"></param>
        private void OnPintterClick(GameObject go)
        {
            // The btn_info slot opens the info panel whatever the slot state is.
            if (go.name == "btn_info")
            {
                infoPanel.SetActive(true);
            }
            // From here on only a slot that holds an item, while the knapsack is in inlay state,
            // is handled. Anything else returns.
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Inlay | !InlayItem.ContainsKey(go.name))
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                // Removes the slot entry, restores the slot image colour, clears the stored UUID
                // and recycles the icon clone.
                KnapsackGrid grid = InlayItem[go.name];
                InlayItem.Remove(go.name);
                currenObj = null;
                grid.Image.color = Color.white;
                grid.Data.UID = 0;
                ETModel.ResourcesComponent.Instance.RecycleGameObject(grid.GridObj);
                // Taking out the rune slot drops its UUID list, so the same runes can be added
                // again.
                if (go.name == "item_2" && typeInlay == TypeInlay.UPGRADET)
                {
                    AddedQinaghuaFu.Clear();
                }
                // The secondary gem and runes were accepted against the master gem's level and
                // config id, so removing the master also empties item_1 and item_2. Setting
                // curenLeve to 0 then refuses runes until a new master is placed.
                if (go.name == "item_0" && typeInlay == TypeInlay.UPGRADET)
                {
                    if (InlayItem.ContainsKey("item_1"))
                    {
                        KnapsackGrid grid1 = InlayItem["item_1"];
                        InlayItem.Remove("item_1");
                        grid1.Image.color = Color.white;
                        grid1.Data.UID = 0;
                        ETModel.ResourcesComponent.Instance.RecycleGameObject(grid1.GridObj);
                        Items.transform.Find("item_1").transform.Find("txt").GetComponent<Text>().text = "<color=red>0/1</color>";
                    }
                    if (InlayItem.ContainsKey("item_2"))
                    {
                        KnapsackGrid grid2 = InlayItem["item_2"];
                        InlayItem.Remove("item_2");
                        grid2.Image.color = Color.white;
                        grid2.Data.UID = 0;
                        AddedQinaghuaFu.Clear();
                        ETModel.ResourcesComponent.Instance.RecycleGameObject(grid2.GridObj);
                        Items.transform.Find("item_2").transform.Find("txt").GetComponent<Text>().text = "<color=red>0/4</color>";
                    }
                    curenLeve = 0;
                }

                if (typeInlay == TypeInlay.INLAY || typeInlay == TypeInlay.EXTRACT)
                {
                    // Removing the equipment in INLAY or EXTRACT restores every socket toggle that
                    // the equipment had hidden or locked.
                    if (go.name == "item_0")
                    {
                        ClearInfo();
                    }
                }
                //卸载宝石
                if ((go.name == "item_2" || go.name == "item_3") && typeInlay == TypeInlay.EXTRACT)
                {
                    if (go.name == "item_2")
                    {
                        AddedZaiShenStons.Clear();
                        currenbaoshi = 0;
                    }
                    else
                    {
                        AddedMaYaStons.Clear();
                        currenMaya = 0;
                    }
                    go.transform.Find("txt").GetComponent<Text>().text = $"<color=red>{0}/{5}</color>";
                }
                else
                {
                    // Every other slot shows 0 over needCount, which the modes set to 1.
                    go.transform.Find("txt").GetComponent<Text>().text = $"<color=red>{0}/{needCount}</color>";
                }
                // A slot is now empty, so the preview is removed and the go button is turned off.
                ShowResultItem(typeInlay, false);
                // The rune counter resets on every removal, not only when the rune slot itself is
                // removed.
                currenFuwen = 0;
            }
        }
        /// <summary>
        /// 显示物品放在指定位置
        /// </summary>
        /// <param name="go"></param>
        private void InlayMethods(GameObject go)
        {
            // Routes a drop to the check method of the active mode. NONE matches no case and
            // ignores it.
            switch (typeInlay)
            {

                case TypeInlay.CHOUQU:
                    CheackItem_ChouQu(go);
                    break;
                case TypeInlay.ZUHE:
                    CheackItem_ZuHe(go);
                    break;
                case TypeInlay.INLAY:
                    CheackItem_Inlay(go);
                    break;
                case TypeInlay.EXTRACT:
                    ExtractYingGuangGems(go);
                    break;
                case TypeInlay.UPGRADET:
                    CheackItem_UpGrade(go);
                    break;
                case TypeInlay.Excellent:
                    Excellent2Gems(go);
                    break;
            }
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        private void SaveInlayInfo()
        {
            // Closing the info panel is the only effect. Socket choice is stored separately by
            // ChoooseId.
            infoPanel.SetActive(false);
        }

        /// <summary>
        /// 显示宝石界面
        /// </summary>
        private void ShowOptions()
        {
            Intro.SetActive(false);
            Options.SetActive(true);
        }

        /// <summary>
        /// 返回镶嵌主界面
        /// </summary>
        private void ReturnInlay()
        {
            // Leaving a mode is refused while any slot holds an item. The player must click each
            // slot to take the item out first.
            if (InlayItem.Count != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Hãy gỡ vật phẩm khỏi khung trước");
                return;
            }
            // Shows the option list again and closes the mode panel, then removes any preview.
            Options.SetActive(true);
            CurrenOpenPanel.SetActive(false);
            CurrenOpenPanel = null;
            DeletedItems();
            HideShowItem();
        }

        #endregion

        #region 检查



        /// <summary>
        /// 鹰之石抽取
        /// </summary>
        /// <param name="go"></param>
        private void CheackItem_ChouQu(GameObject go)
        {
            // Every check method starts the same way: nothing happens without an active drag, and
            // dropping the item a slot already holds is ignored.
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            // The indexer throws if the UUID is not in KnapsackItems.
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    // item_0 needs a nonzero ITEM_VALUE_SET_ID and level 4 or higher. item_1 needs
                    // level 4 or higher and ITEM_VALUE_EXCELLENT equal to 1.
                    if (currentdataItem.ITEM_VALUE_SET_ID != 0 && currentdataItem.ITEM_VALUE_LEVEL >= 4)
                    {
                        // A filled slot is not replaced. SetItemIcon then only rewrites the
                        // counter text.
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_1":
                    if (currentdataItem.ITEM_VALUE_LEVEL >= 4 && currentdataItem.ITEM_VALUE_EXCELLENT == 1)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_2":
                    if (currentdataItem.ConfigId == ZaiShengGem)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_3":
                    if (currentdataItem.ConfigId == ChuangZaoGem)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_4":
                    if (currentdataItem.ConfigId == MaYaZhiShi)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
            }
        }

        /// <summary>
        /// 荧光宝石组合
        /// </summary>
        /// <param name="go"></param>
        private void CheackItem_ZuHe(GameObject go)
        {
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    // item_0 accepts only a key of YingZhiShiDic and only while the slot is empty.
                    // For example, 22046 sets the preview to 22057.
                    if (YingZhiShiDic.ContainsKey(currentdataItem.ConfigId) && !InlayItem.ContainsKey(go.name))
                    {
                        nowShowItemId = YingZhiShiDic[currentdataItem.ConfigId];
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_1":
                    if (GuanZhiShilist.Contains(currentdataItem.ConfigId))
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_2":
                    if (currentdataItem.ConfigId == ChuangZaoGem)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_3":
                    if (currentdataItem.ConfigId == MaYaZhiShi)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
            }
        }
        /// <summary>
        /// 镶嵌
        /// </summary>
        /// <param name="go"></param>
        private void CheackItem_Inlay(GameObject go)
        {
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    // Reading the sockets of the equipment fills IsOwnOption, and item_1 is then
                    // checked against it, so the equipment has to be placed before the gem. A
                    // filled slot keeps its item, so another one changes nothing.
                    if (currentdataItem.IsInlayItem() && !InlayItem.ContainsKey(go.name))
                    {
                        //宝石属性IsOwnOption
                        IsOwnOption.Clear();
                        Struct_Item_Option tenItemAttr = GlobalDataManager.EquipmentAttr[currentdataItem.UUID];
                        // Hides toggles past the equipment's socket count. For example, three
                        // sockets and five toggles leave toggles 3 and 4 hidden.
                        for (int i = tenItemAttr.Socket.Count; i < content.childCount; i++)
                        {
                            content.GetChild(i).gameObject.SetActive(false);
                        }
                        for (int i = 0; i < tenItemAttr.Socket.Count; i++)
                        {
                            // Sockets with config id 0 or 65535 are skipped, so their toggles keep
                            // their default label and can still be chosen.
                            if (tenItemAttr.Socket[i].ConfigId != 0 && tenItemAttr.Socket[i].ConfigId != 65535)
                            {
                                Config_SocketItemOption item = ConfigComponent.Instance.GetItem<Config_SocketItemOption>(tenItemAttr.Socket[i].ConfigId);
                                // Filled sockets are shown and locked, and their option type is
                                // recorded for the item_1 check.
                                SetInlayInfo(i, item.Type, item.Name, tenItemAttr.Socket[i].Value);//当前物品已经拥有的镶嵌情况
                                IsOwnOption.Add(item.Type);
                            }
                        }
                        // The preview for an inlay is the equipment itself.
                        nowShowItemId = currentdataItem.ConfigId;
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_1":
                    if (YingGuanGems.Contains(currentdataItem.ConfigId) && currentdataItem.ITEM_VALUE_SOCKET_GEMS_PROP_ID != 0)
                    {
                        // The gem's socket prop id gives its option, and only that option's Type
                        // is compared with IsOwnOption.
                        Config_SocketItemOption didichu = ConfigComponent.Instance.GetItem<Config_SocketItemOption>(currentdataItem.ITEM_VALUE_SOCKET_GEMS_PROP_ID);
                        if (!IsOwnOption.Contains(didichu.Type))
                        {
                            SetItemIcon(currentdataItem, go.transform);
                        }
                    }
                    break;
                case "item_2":
                    // item_2 and item_3 accept a single ChuangZaoGem or MaYaZhiShi by config id
                    // alone.
                    if (currentdataItem.ConfigId == ChuangZaoGem)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_3":
                    if (currentdataItem.ConfigId == MaYaZhiShi)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
            }
        }
        /// <summary>
        /// 镶嵌属性
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <param name="info"></param>
        private void SetInlayInfo(int index, int type, string info, double lev, bool IsInlay = true)
        {
            // Types 1 to 6 map to element words. Any other type leaves the word empty but still
            // writes the label.
            string YUansu = "";
            switch (type)
            {
                case 1:
                    YUansu = "Fire";
                    break;
                case 2:
                    YUansu = "Water";
                    break;
                case 3:
                    YUansu = "Ice";
                    break;
                case 4:
                    YUansu = "Wind";
                    break;
                case 5:
                    YUansu = "Thunder";
                    break;
                case 6:
                    YUansu = "Earth";
                    break;
            }
            // Toggle child number index is labelled with a 1-based socket number. For example,
            // index 0 shows "Gem Socket1".
            content.GetChild(index).transform.Find("Label").GetComponent<Text>().text = $"<color=yellow>Gem Socket{index + 1}:{YUansu}({info}+{lev})</color>";
            // For an inlay, a filled socket loses every click handler, so it cannot become
            // currentID. For extraction (IsInlay false), the handler stays and the toggle stays
            // interactable, so a filled socket can be picked.
            if (IsInlay)
            {
                // Assigning null removes every handler, ChoooseId included. ClearInfo adds it back
                // when the event is null.
                content.GetChild(index).GetComponent<UGUITriggerProxy>().OnPointerClickEvent = null;
                content.GetChild(index).GetComponent<Toggle>().isOn = !IsInlay;
            }
            else
            {
                content.GetChild(index).GetComponent<Toggle>().isOn = IsInlay;
            }
            content.GetChild(index).GetComponent<Toggle>().interactable = !IsInlay;
        }
        /// <summary>
        /// Returns every socket toggle to its default state: active, interactable, with the generic
        /// label, and with a ChoooseId handler only where none is present.
        /// </summary>
        private void ClearInfo()
        {
            for (int i = 0; i < content.childCount; i++)
            {
                GameObject tenmpObj = content.GetChild(i).gameObject;
                if (!tenmpObj.activeSelf)
                {
                    tenmpObj.SetActive(true);
                }
                if (!tenmpObj.GetComponent<Toggle>().interactable)
                {
                    tenmpObj.GetComponent<Toggle>().interactable = true;
                }
                content.GetChild(i).transform.Find("Label").GetComponent<Text>().text = $"Ổ khảm {i + 1}: Vật phẩm có thể khảm";
                UGUITriggerProxy triggerProxy = content.GetChild(i).GetComponent<UGUITriggerProxy>();
                if (triggerProxy.OnPointerClickEvent == null)
                {
                    // tenmpObj is declared inside the loop, so each lambda captures its own
                    // toggle.
                    triggerProxy.OnPointerClickEvent += () => { ChoooseId(tenmpObj); };
                }
            }
        }

        private void RegsterChoose(GameObject go)
        {
            UGUITriggerProxy triggerProxy = go.GetComponent<UGUITriggerProxy>();
            // Registered once per toggle in Awake.
            triggerProxy.OnPointerClickEvent += () => { ChoooseId(go); };
        }

        private void ChoooseId(GameObject go)
        {
            // Toggle names must be integers or int.Parse throws. A toggle named "2" makes
            // currentID 2, which is sent as SocketId. The toggle's isOn state is not read, so the
            // last click wins.
            currentID = int.Parse(go.name);
        }

        //镶嵌之后的宝石卸载
        private void ExtractYingGuangGems(GameObject go)
        {
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    // Equipment is accepted only while item_0 is empty. Its sockets decide which
                    // toggles are shown and which can be picked.
                    if (currentdataItem.IsInlayItem() && !InlayItem.ContainsKey(go.name))
                    {
                        Struct_Item_Option tenItemAttr = GlobalDataManager.EquipmentAttr[currentdataItem.UUID];
                        //关闭没有镶嵌物品的Toggle
                        for (int i = tenItemAttr.Socket.Count; i < content.childCount; i++)
                        {
                            content.GetChild(i).gameObject.SetActive(false);
                        }
                        for (int i = 0; i < tenItemAttr.Socket.Count; i++)
                        {
                            // A socket with id 0 is left untouched. One with 65535 loses its
                            // handler and is disabled. Any other id is labelled and stays
                            // selectable for extraction.
                            if (tenItemAttr.Socket[i].ConfigId != 0)
                            {
                                if (tenItemAttr.Socket[i].ConfigId != 65535)
                                {
                                    Config_SocketItemOption item = ConfigComponent.Instance.GetItem<Config_SocketItemOption>(tenItemAttr.Socket[i].ConfigId);
                                    SetInlayInfo(i, item.Type, item.Name, (double)tenItemAttr.Socket[i].Value, false);
                                }
                                else
                                {
                                    content.GetChild(i).GetComponent<UGUITriggerProxy>().OnPointerClickEvent = null;
                                    content.GetChild(i).GetComponent<Toggle>().interactable = false;
                                    content.GetChild(i).GetComponent<Toggle>().isOn = false;
                                }

                            }
                        }
                        // EXTRACT always previews the second entry of YingGuanGems, whatever
                        // equipment is placed.
                        nowShowItemId = YingGuanGems[1];
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_1":
                    if (currentdataItem.ConfigId == ShouHuGem)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_2":
                    if (currentdataItem.ConfigId == ZaiShengGem)
                    {
                        // Up to five distinct ZaiShengGem UUIDs are accepted. The first creates
                        // the slot entry, and later ones only update the text. For example, the
                        // third shows a red "3/5" and the fifth shows "5/5" in the complete
                        // colour.
                        if (!AddedZaiShenStons.Contains(currentdataItem.UUID) && AddedZaiShenStons.Count < 5)
                        {
                            AddedZaiShenStons.Add(currentdataItem.UUID);
                            // The slot counts once in InlayItem, so inLayCount 4 can be reached
                            // with a single item here.
                            currenbaoshi++;
                            SetItemIcon(currentdataItem, go.transform, currenbaoshi, 5);
                        }
                    }
                    break;
                case "item_3":
                    if (currentdataItem.ConfigId == MaYaZhiShi)
                    {
                        // Same rule as item_2, applied to MaYaZhiShi UUIDs with their own counter.
                        if (!AddedMaYaStons.Contains(currentdataItem.UUID) && AddedMaYaStons.Count < 5)
                        {
                            AddedMaYaStons.Add(currentdataItem.UUID);
                            currenMaya++;
                            SetItemIcon(currentdataItem, go.transform, currenMaya, 5);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 检查物品强化
        /// </summary>
        /// <param name="go"></param>
        private void CheackItem_UpGrade(GameObject go)
        {
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    // The master gem's level sets the cost and the rune count through SeMtoneyTxt.
                    // Its UUID and config id limit what item_1 may hold.
                    if (YingGuanGems.Contains(currentdataItem.ConfigId) && !InlayItem.ContainsKey(go.name))
                    {
                        curenLeve = currentdataItem.ITEM_VALUE_LEVEL;
                        nowShowItemId = currentdataItem.ConfigId;
                        currentUUID = currentdataItem.UUID;
                        SetItemIcon(currentdataItem, go.transform);
                        SeMtoneyTxt(curenLeve);
                    }
                    break;
                case "item_1":
                    // The secondary gem must be a different item (UUID) with the same config id
                    // and the same level as the master.
                    if (YingZhiShiDic.ContainsValue(currentdataItem.ConfigId) && currentdataItem.ITEM_VALUE_LEVEL == curenLeve && currentUUID != currentdataItem.UUID && currentdataItem.ConfigId == nowShowItemId)
                    {
                        SetItemIcon(currentdataItem, go.transform);
                    }
                    break;
                case "item_2":
                    // Runes need a master with a nonzero level and stay below needFuwen. For
                    // example, a level-2 master takes five distinct runes, and each accepted drop
                    // advances the counter.
                    if (currentdataItem.ConfigId == GuangZhiShiQiangHuaFuwen && !AddedQinaghuaFu.Contains(currentdataItem.UUID) && curenLeve != 0 && AddedQinaghuaFu.Count < needFuwen)
                    {
                        AddedQinaghuaFu.Add(currentdataItem.UUID);
                        currenFuwen++;
                        SetItemIcon(currentdataItem, go.transform, currenFuwen, needFuwen);
                    }
                    break;

            }
        }
        /// <summary>
        /// 计算强化需要金币
        /// </summary>
        /// <param name="lev"></param>
        private void SeMtoneyTxt(int lev)
        {
            // Levels 1 to 9 cost 10,000,000 plus 3,000,000 for each level above 1. For example,
            // level 4 costs 19,000,000 and needs 5 runes. Any other level shows 1,000,000 and 100
            // percent and keeps the previous needFuwen.
            long roomey = 1000000;
            succeed = 70;
            switch (lev)
            {
                case 1:
                    roomey = 10000000;
                    needFuwen = 4;
                    break;
                case 2:
                    roomey = 13000000;
                    needFuwen = 5;
                    break;
                case 3:
                    roomey = 16000000;
                    needFuwen = 5;
                    break;
                case 4:
                    roomey = 19000000;
                    needFuwen = 5;
                    break;
                case 5:
                    roomey = 22000000;
                    needFuwen = 6;
                    break;
                case 6:
                    roomey = 25000000;
                    needFuwen = 7;
                    break;
                case 7:
                    roomey = 28000000;
                    needFuwen = 8;
                    break;
                case 8:
                    roomey = 31000000;
                    needFuwen = 9;
                    break;
                case 9:
                    roomey = 34000000;
                    needFuwen = 10;
                    break;
                default:
                    roomey = 1000000;
                    needCount = 1;
                    succeed = 100;
                    break;
            }
            // Rewrites only the upgrade panel's text with the level-based cost. The colour turns
            // red when that cost is more than the coins.
            mono_UpGradetYingGUanGems.GetText("Txt_Info").text = $"<color=blue>Yêu cầu vàng:{roomey} ({GlobalDataManager.KnapsackCoin})\nTỷ lệ thành công: {succeed} % </color>";
            if (roomey > GlobalDataManager.KnapsackCoin)
            {
                mono_UpGradetYingGUanGems.GetText("Txt_Info").color = Color.red;
            }
            // Resets the rune counter to the new requirement. For example, level 6 shows "0/7".
            Items.transform.Find("item_2").Find("txt").GetComponent<Text>().text = $"<color=red>0/{needFuwen}</color>";
        }

        /// <summary>
        /// 检查物品
        /// </summary>
        /// <param name="go"></param>

        public void Excellent2Gems(GameObject go)
        {
            if (currenObj == null)
            {
                return;
            }
            if (InlayItem.ContainsKey(go.name))
            {
                if (InlayItem[go.name].Data.UID == originArea.UID)
                {
                    return;
                }
            }
            currentdataItem = GlobalDataManager.KnapsackItems[originArea.UID];
            switch (go.name)
            {
                case "item_0":
                    if (currentdataItem.ITEM_VALUE_EXCELLENT == 1 && currentdataItem.HasOptionExcellent() && !InlayItem.ContainsKey(go.name))
                    {
                        int xx = GlobalDataManager.EquipmentAttr[currentdataItem.UUID].OptionExcellent.count;
                        if (xx >= 2)
                        {
                            if (xx <= 3)
                            {
                                nowShowItemId = ZhufuGem;
                            }
                            else if (xx <= 5)
                            {
                                nowShowItemId = LinhubnGem;
                            }
                            else
                            {
                                nowShowItemId = ShengmingGem;
                            }
                            SetItemIcon(currentdataItem, go.transform);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region 发送信息
        /// <summary>
        /// 发送请求
        /// </summary>
        private void BtnGoClick()
        {
            // Nothing is sent until the number of slots filled equals the mode's inLayCount. Each
            // branch then reads exactly the slot names that mode fills.
            if (InlayItem.Count != inLayCount)
            {
                return;
            }
            switch (typeInlay)
            {
                case TypeInlay.CHOUQU:
                    message.ItemSet = InlayItem["item_0"].Data.UID;
                    message.ItemExcellent = InlayItem["item_1"].Data.UID;
                    message.RecycledGems = InlayItem["item_2"].Data.UID;
                    message.CreateGems = InlayItem["item_3"].Data.UID;
                    message.MayaGems = InlayItem["item_4"].Data.UID;
                    SessionComponent.Instance.SendMessage(message);
                    break;
                case TypeInlay.ZUHE:
                    message_27401.Fluorite = InlayItem["item_0"].Data.UID;
                    message_27401.LightStone = InlayItem["item_1"].Data.UID;
                    message_27401.CreateGems = InlayItem["item_2"].Data.UID;
                    message_27401.MayaGems = InlayItem["item_3"].Data.UID;
                    SessionComponent.Instance.SendMessage(message_27401);
                    break;
                case TypeInlay.INLAY:
                    // An inlay needs a chosen socket. Without one, a hint is shown and nothing is
                    // sent.
                    if (currentID == -1)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Chọn ô để khảm");
                        return;
                    }
                    message_27404.TargetItem = InlayItem["item_0"].Data.UID;
                    message_27404.FluorescentGems = InlayItem["item_1"].Data.UID;
                    message_27404.CreateGems = InlayItem["item_2"].Data.UID;
                    message_27404.MayaGems = InlayItem["item_3"].Data.UID;
                    message_27404.SocketId = currentID;
                    SessionComponent.Instance.SendMessage(message_27404);
                    break;
                case TypeInlay.EXTRACT:
                    // The UUID lists are copied first, and then the socket check may stop the
                    // send. The copies are rebuilt on every click.
                    tenmpZaiShengGm.Clear();
                    tenmpMaYaGm.Clear();
                    for (int i = 0; i < AddedZaiShenStons.Count; i++)
                    {
                        tenmpZaiShengGm.Add(AddedZaiShenStons[i]);
                    }
                    for (int i = 0; i < AddedMaYaStons.Count; i++)
                    {
                        tenmpMaYaGm.Add(AddedMaYaStons[i]);
                    }
                    if (currentID == -1)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Chọn ô để tháo");
                        return;
                    }
                    message_27406.TargetItem = InlayItem["item_0"].Data.UID;
                    message_27406.RecycledGems = InlayItem["item_1"].Data.UID;
                    // The reused request's lists are cleared before AddRange, or items from an
                    // earlier send would be sent again.
                    message_27406.MayaGems.Clear();
                    message_27406.CreateGems.Clear();
                    message_27406.CreateGems.AddRange(tenmpZaiShengGm);
                    message_27406.MayaGems.AddRange(tenmpMaYaGm);
                    message_27406.SocketId = currentID;
                    SessionComponent.Instance.SendMessage(message_27406);
                    break;
                case TypeInlay.UPGRADET:
                    // Copies the current rune UUIDs into the reused request, replacing the
                    // previous contents.
                    tenmpQianghuaFu.Clear();
                    for (int i = 0; i < AddedQinaghuaFu.Count; i++)
                    {
                        tenmpQianghuaFu.Add(AddedQinaghuaFu[i]);
                    }
                    message_27408.MasterGems = InlayItem["item_0"].Data.UID;
                    message_27408.DeputyGems = InlayItem["item_1"].Data.UID;
                    message_27408.Rune.Clear();
                    message_27408.Rune.AddRange(tenmpQianghuaFu);
                    SessionComponent.Instance.SendMessage(message_27408);
                    break;
                case TypeInlay.Excellent:
                    // Excellent extraction sends only the single item in item_0.
                    message_27410.ExcellentItem = InlayItem["item_0"].Data.UID;
                    SessionComponent.Instance.SendMessage(message_27410);
                    break;
            }
        }
        #endregion

        #region  回调
        /// <summary>
        /// 清除已放入的物品
        /// </summary>
        private void DeletedItems()
        {
            // When no slot is filled this returns at once, and the other resets below are skipped
            // too.
            if (InlayItem.Count == 0)
            {
                return;
            }
            // Every filled slot's counter is reset to 0/1, the multi-item slots included.
            needCount = 1;
            foreach (KeyValuePair<string, KnapsackGrid> keyValue in InlayItem)
            {
                KnapsackGrid grid = InlayItem[keyValue.Key];
                {
                    // Each slot is emptied the same way as a single removal in OnPintterClick, and
                    // the dictionary is cleared only after the loop.
                    grid.Image.color = Color.white;
                    grid.Data.UID = 0;
                    ETModel.ResourcesComponent.Instance.RecycleGameObject(grid.GridObj);
                    Items.transform.Find(keyValue.Key).transform.Find("txt").GetComponent<Text>().text = $"<color=red>0/{ needCount}</color>";
                }
            }
            InlayItem.Clear();
            curenLeve = 0;
            AddedQinaghuaFu.Clear();
            AddedMaYaStons.Clear();
            AddedZaiShenStons.Clear();
            // Money is zeroed here, and the next option click sets it again.
            Money = 0;
            HideShowItem();
            currentID = -1;
            currenFuwen = 0;
        }
        #endregion

        /// <summary>
        /// 显示物品
        /// </summary>
        /// <param name="cofigid"></param>
        private void SetShowItem(long cofigid)
        {
            // Loads the preview prefab named by the config's ResName and places it at resluttarget
            // with z set to 0.
            itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(cofigid);
            curentShowItem = ETModel.ResourcesComponent.Instance.LoadGameObject(itemConfig.ResName.ToABExtension(), itemConfig.ResName);
            curentShowItem.SubUI();
            if (!curentShowItem.activeSelf)
            {
                curentShowItem.SetActive(true);
            }
            curentShowItem.transform.position = new Vector3(resluttarget.position.x, resluttarget.position.y, 0);
        }
        /// <summary>
        /// 隐藏物品
        /// </summary>
        private void HideShowItem()
        {
            // Nothing to do when no preview is shown. Otherwise the preview is hidden, recycled
            // and forgotten.
            if (curentShowItem == null)
            {
                return;
            }
            curentShowItem.SetActive(false);
            ETModel.ResourcesComponent.Instance.RecycleGameObject(curentShowItem);
            curentShowItem = null;
        }
        /// <summary>
        /// 将符文放在指定格子中
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="target"></param>
        public void SetItemIcon(KnapsackDataItem dataItem, Transform target, int number = 1, int countnumber = 1)
        {
            // A slot entry is created only while the slot is empty, so repeated drops on a filled
            // slot just update the counter.
            if (!InlayItem.ContainsKey(target.transform.name))
            {
                itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(dataItem.ConfigId);
                GameObject clone = ETModel.ResourcesComponent.Instance.LoadGameObject(itemConfig.ResName.ToABExtension(), itemConfig.ResName);
                clone.SubUI();
                clone.transform.position = new Vector3(target.position.x, target.position.y, 0);

                // The slot's Image is kept so that removal can restore its colour, and Data.UID
                // stores the item's UUID, which requests and duplicate checks use.
                KnapsackGrid gridData = new KnapsackGrid { GridObj = clone, Image = target.GetComponent<Image>(), IsOccupy = true };
                gridData.Data.UID = dataItem.UUID;
                InlayItem[target.transform.name] = gridData;
            }
            // The counter uses the complete colour when number equals countnumber, which is always
            // true for single-item slots because both default to 1.
            if (number == countnumber)
            {
                target.Find("txt").GetComponent<Text>().text = $"<color=#3B6B86>{number}/{countnumber}</color>";
            }
            else
            {
                target.Find("txt").GetComponent<Text>().text = $"<color=red>{number}/{countnumber}</color>";
            }

            // Ends the drag's effect, so passing over another slot in the same drag cannot fill it
            // too.
            currenObj = null;

            // The last required slot enables the go button and shows the preview of nowShowItemId.
            if (InlayItem.Count == inLayCount)
            {
                ShowResultItem(typeInlay, true);
                SetShowItem(nowShowItemId);
            }
        }


        /// <summary>
        /// 展示镶嵌物品
        /// </summary>
        /// <param name="typeInlay"></param>
        /// <param name="isOn"></param>
        private void ShowResultItem(TypeInlay typeInlay, bool isOn)
        {

            // Any preview is removed first, and the caller shows a new one if needed.
            HideShowItem();
            switch (typeInlay)
            {
                case TypeInlay.CHOUQU:
                    // Each mode changes its own go button only when coins cover Money. Otherwise
                    // the button keeps its state, which is disabled since the mode was opened.
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_YingZhiShiChouQu.GetButton("btn_go").interactable = isOn;
                    }
                    break;

                case TypeInlay.ZUHE:
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_YingGuanGemZuHe.GetButton("btn_go").interactable = isOn;
                    }
                    break;
                case TypeInlay.INLAY:
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_InlayYingGuanGems.GetButton("btn_go").interactable = isOn;
                    }
                    break;
                case TypeInlay.EXTRACT:
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_ExtractYingGuanGem.GetButton("btn_go").interactable = isOn;
                    }
                    break;
                case TypeInlay.UPGRADET:
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_UpGradetYingGUanGems.GetButton("btn_go").interactable = isOn;
                    }
                    break;
                case TypeInlay.Excellent:
                    if (GlobalDataManager.KnapsackCoin >= Money)
                    {
                        mono_Excellent.GetButton("btn_go").interactable = isOn;
                    }
                    break;
            }
        }

        #region  外部方法
        public bool IsHavaItem()
        {
            // Returns true when no slot holds an item.
            return InlayItem.Count == 0;
        }
        #endregion
        #endregion

        #region 隐藏显示
        public void OnInVisibility()
        {
            // Leaving KS_Inlay makes every drag and slot handler here ignore input, and the
            // character can move again.
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            GlobalDataManager.RoleCanMove = true;
        }

        public void OnVisible()
        {
            // Enters inlay state, freezes movement and opens at the intro screen with any mode
            // panel closed. InlayItem is not cleared here.
            GlobalDataManager.knapsackState = KnapsackState.KS_Inlay;
            GlobalDataManager.RoleCanMove = false;
            Intro.SetActive(true);
            Options.SetActive(false);
            if (CurrenOpenPanel != null)
            {
                CurrenOpenPanel.SetActive(false);
                CurrenOpenPanel = null;
            }
        }

        /// <summary>
        /// This overload takes data but does nothing with it.
        /// </summary>
        public void OnVisible(object[] data)
        {

        }
        #endregion
    }
}
