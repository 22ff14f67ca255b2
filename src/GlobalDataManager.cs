/*
 * Keeps client-wide state in static members: connection and session details, the server list, role
 * archive slots, knapsack, warehouse, shop and stall item stores, team, buff, mount and
 * consignment caches, UI colours and fixed item-ID lists. Nothing here synchronises access, so
 * every caller reads and writes the same shared values. ClearEnrollCacheData resets the connection
 * fields and the server list. The two coin properties broadcast an event on every write so
 * listeners can refresh. The remaining methods look up archive slots, compute experience and
 * attack speed, and force a cleanup.
 */
using System;
using System.Collections.Generic;
using ETHotfix;
using Google.Protobuf.Collections;
using UnityEngine;

namespace ETHotfix
{
    public class GlobalDataManager
    {
        public static GameObject XueseDoor = null;
        public static bool IsShow = false;
        public static bool IsClearKnapsack = false;
        //////攻城战场信息
        public static SiegeCityStruct SiegeCityStates;

        /// <summary>
        /// Backing field for isExpire; the property adds no checks or events.
        /// </summary>
        private static bool isexpire;

        public static bool isExpire
        {
            get
            {
                return isexpire;
            }
            set
            {
                isexpire = value;
            }
        }

        // 小地图动态加载物品，用来判断动态物品是否已经加载过了
        public static Dictionary<long, MiniMapIconStatus> MiniMapIconStatusDict = new Dictionary<long, MiniMapIconStatus>();


        public const string IpStress= "http://download.example/GameClient/IpUrl/server_addr.txt";
        /// <summary>
        /// 服务器地址数组

        public static string[] IpConnentLists;
        /// <summary>

        /// 登录连接地址
        // The setting LOGIN_ADDRESS ("host:port"), read at start; by default the address the login has always used.
        public static readonly string LoginConnetIP = System.Environment.GetEnvironmentVariable("LOGIN_ADDRESS") ?? "203.0.113.1:10025";
        public const string BaseApiUrl = "http://203.0.113.93.215/";
        /// <summary>
        /// 最大角色存档数量

        public const int MaxRoleArchive = 5;

        /// <summary>
        /// 特效
        /// </summary>

        public static List<GameObject> huolongList = new List<GameObject>();

        /// <summary>
        /// GetLocalRoleArhiveInfo searches the archive slots with this value, and it stays 0 until
        /// assigned.
        /// </summary>
        public static long LocalRoleUID { get; set; }

        /// <summary>
        /// GameSessionID, ListSessionID and AccountId are left untouched by ClearEnrollCacheData,
        /// while Key and the endpoint fields below are reset there.
        /// </summary>
        public static int GameSessionID { get; set; }
        public static int ListSessionID { get; set; }
        public static long AccountId { get; set; }
        public static string Key { get; set; }



        /// <summary>
        /// List server address and port; ClearEnrollCacheData sets them back to null and 0, so
        /// readers see those values until they are filled again.
        /// </summary>
        public static string ListServerIP { get; set; }
        public static int ListServerPort { get; set; }


        /// <summary>
        /// Game server endpoint and zone code, reset to null, 0 and null by ClearEnrollCacheData.
        /// </summary>
        public static string ServerIP { get; set; }
        public static int ServerPort { get; set; }
        public static string ServerZoneCode { get; set; }

        //界面加载上需要一个地图名称，这里就新建了一个变量存储第一次登陆的地图
        public static string MapNameFirstEnter { get; set; }

        public static bool HasFirstCharge { get; set; }

        public const float WingIdleSpeed = 1.0f;
        public const float WingRunSpeed = 1.5f;

        public const float HaveWingRoleIdleSpeed = 1.25f;
        public const float HaveWingRoleRunSpeed = 1.5f;
        /// <summary>
        /// 最小攻速
        /// </summary>
        public const float MinPreMinAtkSpeed = 60;
        /// <summary>
        /// 最大攻速
        /// </summary>
        public const float MaxPreMinAtkSpeed = 300;

        /// <summary>
        /// 连击技能ID
        /// </summary>
        public const int LianJiSkillID = 1000;
        /// <summary>
        /// 是否需要獲取場景地圖Y軸點
        /// </summary>
        public static bool NeedGetGroundPoint = false;
        /// <summary>
        /// 发送聊天信息需要的等级
        /// </summary>
        public const int SendChatMessageLevel = 20;
        /// <summary>
        /// 踢人
        /// </summary>
        public static int bantype = 0;
        /// <summary>
        /// 摆摊等级限定
        /// </summary>
        public const int StallupLevel = 20;

        /// <summary>
        /// 进入的区服ID
        /// </summary>
        public static int EnterZoneID;
        /// <summary>
        /// 进入的区服名称
        /// </summary>
        public static string EnterZoneName;
        /// <summary>
        /// 世界聊天ID
        /// </summary>
        public static long WorldChatRoomID;
        /// <summary>
        /// 组队聊天ID
        /// </summary>
        public static long TeamChatRoomID;
        /// <summary>
        /// 战盟聊天ID
        /// </summary>
        public static long WarAllianceRoomID;
        /// <summary>
        /// 人物控制器bug,控制器中心高度属性
        /// </summary>
        public const float RoleControllerCenterY = 2.34f;
        /// <summary>
        /// 英雄角色是否可以移动
        /// </summary>
        public static bool RoleCanMove = true;
        /// <summary>
        /// 是否完成完成日常活动任务对话
        /// </summary>
        public static bool IsCompleteNormalTaskDialogue;
        /// <summary>
        /// 当前坐骑资源名称
        /// </summary>
        public static string currZuoJiAssetName = string.Empty;
        /// <summary>
        /// 本地角色是否包含普通摆摊商品
        /// </summary>
        public static bool IsLocalRoleStallUp;


        /// <summary>
        /// UI界面黄色
        /// </summary>
        public static Color YellowColor = new Color(.918f, .918f, .098f);
        /// <summary>
        /// UI界面蓝色
        /// </summary>
        public static Color BlueColor = new Color(39f / 255, 214f / 255, 238f / 255);
        /// <summary>
        /// UI界面绿色
        /// </summary>
        public static Color GreenColor = new Color(0.1254902f, 0.8980392f, 0.03529412f);
        /// <summary>
        /// UI界面金黄色
        /// </summary>
        public static Color GlodYellowColor = new Color(1f, .906f, 0.000f);
        /// <summary>
        /// 紫色
        /// </summary>
        public static Color ZiSeColor = new Color(207f / 255, 0 / 255, 240f / 255);
        /// <summary>
        /// 粉色
        /// </summary>
        public static Color MinRedColor = new Color(242f / 255, 33f / 255, 138f / 255);
        /// <summary>
        /// UI界面红色
        /// </summary>
        public static Color RedColor = new Color(1, 0, 0);
        /// <summary>
        /// 普通玩家名称颜色
        /// </summary>
        public static Color RoleNameNormalColor = new Color(241 / 255f, 1 / 255f, 238 / 255f);
        /// <summary>
        /// NPC名称颜色
        /// </summary>
        public static Color NPCNameColor = new Color(193f / 255, 236f / 255, 202f / 255);
        /// <summary>
        /// 宠物名称颜色
        /// </summary>
        public static Color PetNameColor = new Color(151f / 255, 242f / 255, 245f / 255);

        /// <summary>
        /// 二维怪物名称颜色
        /// </summary>
        public static Color PetSecondNameColor = new Color(4 / 255f , 0 / 255f, 255 / 255f, 1);
        /// <summary>
        /// 三维怪物名称颜色
        /// </summary>
        public static Color PetThirdNameColor = new Color(255/255f, 0/255f, 0/255f, 1);
        /// <summary>
        /// 怪物名称颜色
        /// </summary>
        public static Color MonsterNameColor = new Color(255f / 255, 108f/255, 240f / 255);
        /// <summary>
        /// 物品名称颜色
        /// </summary>
        public static Color ItemNameColor = new Color(.36f, .384f, .56f);
        
        /// <summary>
        /// 物品卓越属性颜色
        /// </summary>
        public static Color ItemExecllentNameColor = new Color(1 / 255f, 241f / 255, 245f / 255);

        /// <summary>
        /// 物品套装属性颜色
        /// </summary>
        public static Color ItemSetNameColor = new Color(230 / 255f, 179/255f, 9/255f);

        /// <summary>
        /// 召唤兽或坐骑名称颜色
        /// </summary>
        public static Color SummonNameColor = new Color(253 / 255f, 250 / 255f, 254 / 255f);


        /// <summary>
        /// 创建魔剑士需要的等级
        /// </summary>
        public static int CreateMAGUMSALevel = 100;
        /// <summary>
        /// 创建暗黑领主需要的等级
        /// </summary>
        public static int CreateDARKLORDLevel = 100;
        /// <summary>
        /// 创建召唤师需要的等级
        /// </summary>
        public static int CreateSUMMONERLevel = 100;
        /// <summary>
        /// 创建梦幻猎人需要的等级
        /// </summary>
        public static int CreateDREAMLevel = 100;

        /// <summary>
        /// 创建格斗士需要的等级
        /// </summary>
        public static int CreateMONKLevel = 100;

        /// <summary>
        /// 能创建初始角色魔剑士
        /// </summary>
        public static int CreateMAGUMSA = 1;
        /// <summary>
        /// 可以创建初始角色黑暗领主
        /// </summary>
        public static int CreateDARKLORD = 1;
        /// <summary>
        /// 可以创建初始角色召唤师
        /// </summary>
        public static int CreateSUMMONER = 1;
        /// <summary>
        /// 可以创建初始角色梦幻猎人
        /// </summary>
        public static int CreateDREAM = 1;

        /// <summary>
        /// 可以创建初始角色格斗士
        /// </summary>
        public static int CreateMONK = 1;

        /// <summary>
        /// 动态编辑技能排序字符串
        /// </summary>
        public static string skillSortStr = string.Empty;

        /// <summary>
        /// 清理缓冲数据
        /// </summary>
        public static void ClearEnrollCacheData()
        {
            // Resets the endpoints, Key, zone code and two chat-room IDs to null or 0 and empties
            // serverList; readers get those defaults until the fields are set again.
            ListServerIP = null;
            ListServerPort = 0;
            Key = null;
            ServerIP = null;
            ServerPort = 0;
            ServerZoneCode = null;
            // Only the world and team chat IDs are reset; WarAllianceRoomID, the session IDs,
            // AccountId, LocalRoleUID and currServerLine keep their values.
            WorldChatRoomID = 0;
            TeamChatRoomID = 0;
            // Clear empties the same dictionary instance, so every holder of this reference sees
            // it empty, while lines already taken from it, such as currServerLine, remain
            // reachable.
            serverList.Clear();
            MapNameFirstEnter = null;
        }


        #region 角色存档数据

        /// <summary>
        /// 角色存档数据

        public static readonly Dictionary<int, RoleArchiveInfo> RoleArchiveInfo = new Dictionary<int, RoleArchiveInfo>()
        {
            {0,new RoleArchiveInfo(){BoxID = 1}},
            {1,new RoleArchiveInfo(){BoxID = 2}},
            {2,new RoleArchiveInfo(){BoxID = 3}},
            {3,new RoleArchiveInfo(){BoxID = 4}},
            {4,new RoleArchiveInfo(){BoxID = 5}}
        };

        #endregion


        #region 时间
        /// <summary>
        /// 计算窗口时间,获取时间差
        /// </summary>
        public static System.TimeSpan tenmTime;
        /// <summary>
        /// fourExpTime and DiankaTime, like tenmTime, are TimeSpan.Zero until assigned.
        /// </summary>
        public static System.TimeSpan fourExpTime;
        public static System.TimeSpan DiankaTime;
        #endregion

        #region 服务器列表

        /// <summary>
        /// 服务器列表
        /// </summary>
        public static Dictionary<int, ServerZoneInfo> serverList = new Dictionary<int, ServerZoneInfo>();

        /// <summary>
        /// 当前选择服务器线路
        /// </summary>
        public static ServerLineInfo currServerLine;

        /// <summary>
        /// 已经切换完服务器
        /// </summary>
        public static bool isChangeLine;

        #endregion

        #region 门派配置数据
        /// <summary>
        /// Family fields start at null or 0 and are not reset by ClearEnrollCacheData.
        /// </summary>
        public static string FamilyName;
        public static int FamilyLevel;
        public static int FamilyID;
        public static string FamilySceneName;

        #endregion

        #region 组队信息

        /// <summary>
        /// 队伍最大人数上限

        public const int TeamMaxCount = 5;

        public static Struct_Player_In_Team_Status myStatusInTeam;

        /// <summary>
        /// Statuses of other team members keyed by a long ID; the indexer replaces an existing
        /// entry, while Add throws on a duplicate key.
        /// </summary>
        public static Dictionary<long, Struct_Player_In_Team_Status> otherStatusInTeam = new Dictionary<long, Struct_Player_In_Team_Status>();

        #endregion

        #region 彩票配置数据

        public static int Sysee2Glod = 0;

        public static int Glod2Sycee = 0;
        /// <summary>
        /// 当前彩票能量值

        public static int currLotteryEnergyValue = 0;
        /// <summary>
        /// 彩票能量最大值

        public static int MaxLotteryEnergyValue = 0;

        #endregion

        #region 当前选择实体

        /// <summary>
        /// 当前选择实体
        /// </summary>
        public static UnitEntity currSelectEntity;

        #endregion
        #region 实体缓冲数据

        /// <summary>
        /// 缓冲其他实体数据

        public static Dictionary<long, RepeatedField<Struct_Property>> CacheUnitEnityProperty = new Dictionary<long, RepeatedField<Struct_Property>>();

        /// <summary>
        /// pk值为0的角色名字需要红字提示
        /// </summary>
        public static Dictionary<long, Brocast_PVP_Player_Red_Name_Remaining_Time_37300> CacheRedRoleDict = new Dictionary<long, Brocast_PVP_Player_Red_Name_Remaining_Time_37300>();

        /// <summary>
        /// 缓冲其他角色是否有队伍

        public static List<long> currHaveTeamRole = new List<long>();

        #endregion

        #region 角色转职配置数据
        //当前完成的转职id
        public static int currCompleteCareerChangeID;
        //当前转职任务，如果currCareerTask.isFinish = true，说明任务完成了
        public static Struct_Career_Changing_Task_Status currCareerTask;
        /// <summary>
        /// 当前职业等级
        /// </summary>
        public static int currRoleClassLevel;

        #endregion


        #region 预览动画配置数据

        /// <summary>
        /// 缓冲其他角色装备模型数据

        public static RoleArchiveInfo CreateRoleTemp;
        #endregion

        #region 其他玩家死亡无尸体模式需要隐藏的角色

        /// <summary>
        /// 安全区设置

        public static bool IsSafeArea = false;
        #endregion

        #region 背包


        public static bool IsRefreshBack = false;
        #endregion

        #region BUFF功能，用于记录每个实体身上所有的buff和特效

        /// <summary>
        /// 存储实体BUFF

        public static Dictionary<long, Dictionary<int, GameObject>> buffGoDict = new Dictionary<long, Dictionary<int, GameObject>>();

        /// <summary>
        /// A single int-keyed GameObject map, the same shape as one inner map of buffGoDict, whose
        /// outer key is an entity's long ID.
        /// </summary>
        public static Dictionary<int, GameObject> newBuffer = new Dictionary<int, GameObject>();
        #endregion
        #region 英雄召唤兽
        /// <summary>
        /// 召唤兽
        /// </summary>
        public static Struct_Summon_Beast_Status MySummon;
        public static SummonEntity mysunmmon;
        #endregion

        #region 登录

        //是否要从射干开始完成任务
        public static int AlreadyGetTaskId;

        #endregion

        #region 背包物品数据结构

        #region 背包物品分类

        /// <summary>
        /// Backing field for knapsackState, starting at KnapsackState.None; the property adds
        /// nothing beyond get and set.
        /// </summary>
        static KnapsackState ks = KnapsackState.None;

        public static KnapsackState knapsackState
        {
            get { return ks; }
            set { ks = value; }
        }

        public static int BattleModel { get; set; }


        /// <summary>
        /// readonly only fixes the field's reference; Add, Remove and Clear can still change this
        /// list and every other readonly list here.
        /// </summary>
        public static readonly List<long> HPIds = new List<long>()
    {
        //生命中药水
        110000003,
        //生命大药水
        110000004,
        //生命特大药水
        110000005,
        //黑龙吐息水
        130700007,
    };

        public static readonly List<long> MPIds = new List<long>()
    {
        //魔力小药水
        120000002,
        //魔力中药水
        120000003,
        //魔力大药水
        120000004,
        //魔力特大药水
        120000005,
        //魔兽玫瑰
        130700003,
    };

        public static readonly List<long> MythEquipments = new List<long>()
    {
            //恶魔的铠甲（女/果登（女））
            100080071,
            //恶魔的铠甲（男/果登（男））
            100080091,
            //威严的铠甲（女/果登（女））
            100080072,
            //威严的铠甲（男/果登（男））
            100080092,
            //重生的铠甲（女/果登（女））
            100080073,
            //重生的铠甲（男/果登（男））
            100080093,
            //自然的铠甲（女/果登（女））
            100080074,
            //自然的铠甲（男/果登（男））
            100080094,
            //天使的铠甲（女/果登（女））
            100080075,
            //天使的铠甲（男/果登（男））
            100080095,
            //"同生的护盾"
            101080011
    };


        public static readonly List<long> ZuoQiItem = new List<long>()
    {
            //神秘谜题
            130500002,
            //魔力侦查
            130500003,
             //幸运钻石
             130500004
    };


        public static readonly List<long> CanRepairZuoQi = new List<long>()
    {
        //玛雅的裘皮
        130300043,
        //玛雅的头冠
        130300053,
        //征服者胸章
        130300063,
        //玛雅的皮套
        130300073,
        //玛雅靴子
        130300083
    };


        /// <summary>
        /// 火池和碎片
        /// </summary>
        public static readonly List<long> FireOrSuiPian = new List<long>()
    {
        //圣诞节火笼,
        130700006,
        //烟火彩球,
        130700005,
        //灵界之魔的碎片
        140000003

    };


        /// <summary>
        /// 有关于羽毛的物品（物品ID号应该是连续的，内存里面的值也应该是可控的,代码中使用了>=num或<=num,所以可能需要把相关的物品布局在一起）

        public static readonly List<long> YuMaos = new List<long>()
    {
        130800005,
        130800006
    };
        public static readonly List<long> PhyandSuckIDs = new List<long>()
    {
            //体蛋
            130700008,
            //魔蛋
            130700009,
            //攻击蛋
            130700010,
            // 防御蛋
             130700011
    };


        /// <summary>
        /// 杰登祝福技能

        public static readonly long JieDuId = 58500000;

        /// <summary>
        /// 宝石物品

        public static readonly List<long> InlaGenms = new List<long>()
    {
        //1级祝福宝石
        130400001,
        //1级灵魂宝石,
        130400011,
        //1级勇气宝石
        130400021,
        //1级生命宝石
        130400031,

    };

        #endregion

        #endregion

        /// <summary>
        /// 召唤兽技能列表
        /// </summary>
        public static readonly List<long> SummonSkillList = new List<long>() { 58800000, 58900000, 59000000, 59100000, 59200000 };
        /// <summary>
        /// Fixed list of mount item IDs. OwnMounts below starts empty and is not readonly, so that
        /// field itself can also be replaced.
        /// </summary>
        public static readonly List<long> AllMounts = new List<long>() {130300049,130300051,130300057,130300061,130300069 };
        /// <summary>
        /// 缓冲类型

        public static Dictionary<long, int> MountsInfoDict = new Dictionary<long, int>();
        /// <summary>
        /// 缓冲类型
        /// </summary>
        public static Dictionary<long, long> SockMountDict = new Dictionary<long, long>();
        public static List<long> OwnMounts = new List<long>();


        #region 背包物品数据


        /// <summary>
        /// Knapsack items keyed by a long ID. CacheKnapsackItems is a second map of the same shape,
        /// and ClearEnrollCacheData clears neither.
        /// </summary>
        public static readonly Dictionary<long, KnapsackDataItem> KnapsackItems = new Dictionary<long, KnapsackDataItem>();


        public static readonly Dictionary<long, KnapsackDataItem> CacheKnapsackItems = new Dictionary<long, KnapsackDataItem>();

        
        /// <summary>
        /// Warehouse contents as a list, so order follows insertion and duplicates are allowed,
        /// unlike the keyed knapsack maps.
        /// </summary>
        public static readonly List<KnapsackDataItem> WareHouseItems = new List<KnapsackDataItem>();

        public static int WareHouseRows = 1;

        public static readonly List<KnapsackDataItem> NPCMergeItems = new List<KnapsackDataItem>();


        /// <summary>
        /// One item per EquipmentPart: assigning through the indexer replaces the item in that
        /// part, while Add throws if the part is already taken.
        /// </summary>
        public static readonly Dictionary<EquipmentPart, KnapsackDataItem> KnapsackEquipmentItems =
        new Dictionary<EquipmentPart, KnapsackDataItem>();

        /// <summary>
        /// The outer key is a long ID and the inner map is per part; an inner dictionary has to
        /// exist for a key before items can be stored under it.
        /// </summary>
        public static readonly Dictionary<long, Dictionary<EquipmentPart, KnapsackDataItem>> OtherPlayerEquipmentItems =
       new Dictionary<long, Dictionary<EquipmentPart, KnapsackDataItem>>();


        /// <summary>
        /// A separate list of equipped items; changes to KnapsackEquipmentItems are not copied
        /// here, so the two match only if both are updated.
        /// </summary>
        public static readonly List<KnapsackDataItem> KnapsackEquipmentItemsList = new List<KnapsackDataItem>();


        /// <summary>
        /// Shop items grouped by long key, with ShopKnapsackItemsList as a separate list of lists;
        /// the stall pair below has the same shape.
        /// </summary>
        public static readonly Dictionary<long, List<KnapsackDataItem>> ShopKnapsackItems = new Dictionary<long, List<KnapsackDataItem>>();
        public static readonly List<List<KnapsackDataItem>> ShopKnapsackItemsList = new List<List<KnapsackDataItem>>();

        public static readonly Dictionary<long, List<KnapsackDataItem>> StallKnapsackItems = new Dictionary<long, List<KnapsackDataItem>>();
        public static readonly List<List<KnapsackDataItem>> StallKnapsackItemsList = new List<List<KnapsackDataItem>>();

        public static float OpenOtherStallTime = 0;
        public static float OpenOtherStallWaitTime = 0.3f;


        /// <summary>
        /// 一个备用的 背包物品容器（用于代码打包匹配物品id的）
        /// </summary>
        public static readonly List<KnapsackDataItem> CacheSpaceItems = new List<KnapsackDataItem>();

        /// <summary>
        /// 缓；类型

        public static readonly Dictionary<long, Struct_Item_Option> EquipmentAttr = new Dictionary<long, Struct_Item_Option>();

        /// <summary>
        /// 缓；宝石类型
        /// </summary>
        public static readonly Dictionary<long, Struct_Itme_Socket_Prop> InlayGemsAttr = new Dictionary<long, Struct_Itme_Socket_Prop>();
        #endregion


        #region 任务(临时数据)

        public static bool IsTask = false;

        public static long currTaskId;

        #endregion

        #region 地图类型数据

        /// <summary>
        /// Safe-area flags by key; reading a key that was never stored through the indexer throws
        /// KeyNotFoundException, so use TryGetValue when the key may be absent.
        /// </summary>
        public static Dictionary<long, bool> CacheIsSafeAreas = new Dictionary<long, bool>();

        #endregion

        #region NPC表情控制

        /// <summary>
        /// 存放NPC位置 Y字典

        public static Dictionary<long, Vector3> LorenciaNPCLocations = new Dictionary<long, Vector3>();

        #endregion

        /// <summary>
        /// Pet info lists by long key; the list for a key has to be created before entries can be
        /// added under it.
        /// </summary>
        public static Dictionary<long, List<PetInfo>> PetInfos = new Dictionary<long, List<PetInfo>>();

        //用于构建MapData类中宠物的颜色，1为绿色，2为蓝色，3为红色
        public static int ColorIndex = 0;

        //将单位的物品栏转换为宠物时需要标记的唯一ID
        public static long PetUUID = 0;

        /// <summary>
        /// 保存玩家拥有的技能信息
        /// </summary>
        public static Dictionary<long, List<int>> CacheOwnSkills = new Dictionary<long, List<int>>();

        /// <summary>
        /// Removing an entry from these GameObject maps does not destroy the object; Object.Destroy
        /// is a separate call, and a destroyed object left in a map compares equal to null.
        /// </summary>
        public static Dictionary<long, GameObject> MountsGameObject = new Dictionary<long, GameObject>();
        public static Dictionary<long, GameObject> SocketGameObject = new Dictionary<long, GameObject>();

        /// <summary>
        /// 保存玩家外观武器
        /// </summary>
        public static Dictionary<long, GameObject> RoleFashionGameObject = new Dictionary<long, GameObject>();

        //存储大于100级的boss状态数据的List
        public static List<Boss_Struct_Spawn_Boss_Status> BossState = new List<Boss_Struct_Spawn_Boss_Status>();

        /// <summary>
        /// 存储大于100级的boss的灯盏排队状态的数据的List，用于判断是否排队变色的
        /// </summary>
        public static Dictionary<int, Queue<GameObject>> BossDengChangDict = new Dictionary<int, Queue<GameObject>>();
    
        /// <summary>
        /// The setter stores the value before broadcasting KNAPSACK_COIN_CHANGE with it, so
        /// listeners that read KnapsackCoin already see the new amount; writing the same amount
        /// still broadcasts.
        /// </summary>
        public static long KnapsackCoin
        {
            get { return knapsackCoin; }
            set
            {
                knapsackCoin = value;
                Game.EventManager.BroadCastEvent("KNAPSACK_COIN_CHANGE", knapsackCoin);
            }
        }

        /// <summary>
        /// Same pattern as KnapsackCoin: it stores the value, then broadcasts
        /// WAREHOUSE_COIN_CHANGE.
        /// </summary>
        public static long WarehouseCoin
        {
            get { return warehouseCoin; }
            set { warehouseCoin = value;
                Game.EventManager.BroadCastEvent("WAREHOUSE_COIN_CHANGE", warehouseCoin);
            }
        }
        /// <summary>
        /// Backing fields for the coin properties; writing them directly skips the change events.
        /// </summary>
        private static long knapsackCoin = 0;
        private static long warehouseCoin = 0;

        #region 寄售行的临时的寄售物品数据集合 存储 寄售行的临时服务端数据（此数据是为了刷新时使用的，平时不存在任何东西）
        /// <summary>
        /// 寄售要 购买的物品集合
        /// </summary>
        public static Dictionary<long, ConsignmentMsg.Struct_Item_Status> ConsigItems = new Dictionary<long, ConsignmentMsg.Struct_Item_Status>();

        /// <summary>
        /// 寄售行 购买 物品的集合
        /// </summary>
        public static Dictionary<long, ConsignmentMsg.Struct_Item_Status> BuyItems = new Dictionary<long, ConsignmentMsg.Struct_Item_Status>();

        /// <summary>
        /// 寄售行已购买的物品的集合
        /// </summary>
        public static Dictionary<long, KnapsackDataItem> ConsignmenItem = new Dictionary<long, KnapsackDataItem>();

        /// <summary>
        /// 寄售行我的物品的集合
        /// </summary>
        public static Dictionary<long, KnapsackDataItem> MyConsignmenItem = new Dictionary<long, KnapsackDataItem>();



        /// <summary>
        /// Pre-filled with twelve distinct KnapsackDataItem instances, so Count is 12 from the
        /// start and indexes 0 to 11 are valid without adding first; MyConsignItems below is built
        /// the same way.
        /// </summary>
        public static readonly List<KnapsackDataItem> ConsignItems = new List<KnapsackDataItem>()
    {
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem()
    };

        public static readonly List<KnapsackDataItem> MyConsignItems = new List<KnapsackDataItem>()
    {
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem(),
            new KnapsackDataItem(),new KnapsackDataItem(),new KnapsackDataItem()
    };
        #endregion

        /// <summary>
        /// 我的交易栏内容
        /// </summary>

        public static Dictionary<long, KnapsackDataItem> MyExchangeItems = new Dictionary<long, KnapsackDataItem>();
        /// <summary>
        /// 其他玩家交易栏内容
        /// </summary>

        public static Dictionary<long, KnapsackDataItem> OtherExchangeItems = new Dictionary<long, KnapsackDataItem>();

        /// <summary>
        /// 宠物系统
        /// </summary>
        public static Dictionary<long, KnapsackDataItem> PetsDic = new Dictionary<long, KnapsackDataItem>();//服务端记录的角色宠物数据：UUID：物品

        /// <summary>
        /// Forces a full managed collection, then asks Unity to unload assets that are no longer
        /// referenced. UnloadUnusedAssets runs asynchronously and its AsyncOperation is not
        /// awaited, so this method returns before unloading finishes.
        /// </summary>
        public static void CleanUpGC()
        {
            System.GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// 获取本地角色存档数据
        /// </summary>
        /// <returns></returns>
        public static RoleArchiveInfo GetLocalRoleArhiveInfo()
        {
            // Uses LocalRoleUID as it stands; while that is still 0, this matches an unfilled slot
            // instead of returning null.
            return GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);
        }

        /// <summary>
        /// 获取角色存档信息
        /// </summary>
        /// <param name="roleUid"></param>
        /// <returns></returns>
        public static RoleArchiveInfo GetRoleArchiveInfo(long roleUid)
        {
            // Linear scan over the five pre-built slots (keys 0 to 4, BoxID 1 to 5). Unfilled
            // slots keep RoleUID 0, and if several slots share a UID, the one enumerated first is
            // returned.
            foreach (RoleArchiveInfo info in RoleArchiveInfo.Values)
            {
                if (info.RoleUID == roleUid)
                {
                    return info;
                }
            }
            // Null means no slot carries this UID, so callers need a null check.
            return null;
        }

        /// <summary>
        /// Experience needed for a level: a quadratic in the level, multiplied by 6, with extra
        /// quadratic terms added above level 255.
        /// </summary>
        public static long GetMaxExp(long level)
        {
            // Example: level 1 gives 30 + 150 - 80 = 100, returned as 600; level 10 gives 4420,
            // returned as 26520.
            long exp = 30 * level * level + 150 * level - 80;
            if (level <= 255)
            {
                return exp * 6;
            }
            else
            {
                // Level 256 adds 3000 + 15000 - 8000 = 10000 to 2004400, giving 2014400 and a
                // result of 12086400. Mathf.Pow makes the sum a float, which is truncated to long
                // before the multiplication by 6.
                return (long)(exp + 3000 * Mathf.Pow(level - 255f, 2) + 15000 * (level - 255) - 8000) * 6;
            }

        }

        /// <summary>
        /// 获取攻击速度
        /// </summary>
        /// <param name="roleEntity"></param>
        /// <returns></returns>
        public static float GetAtkSpeed(RoleEntity roleEntity)
        {
            // The divisor grows with the attack-speed property. At 0 the result is 60000 / 50 =
            // 1200, and at 280 it is 60000 / 240 = 250, so a higher attack speed yields a smaller
            // value.
            return 60000f / ((50 + 190 * roleEntity.Property.ENTITY_PROP_ATTACK_SPEED / 280));
        }

    }
}
