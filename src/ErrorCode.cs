/*
 * Result codes as named int values. 0 means success and every other value names one failure,
 * grouped by the range comments into account codes (1 to 50), server codes (51 to 100) and game
 * codes from 101 up. Only the numbers count when a code is stored or compared, so existing values
 * must keep their numbers, and the order of declaration has no effect. An int missing from this
 * list still casts to the type without error, and ToString then gives the bare number, so a switch
 * over it needs a default branch.
 */
namespace ETHotfix
{
    public enum ErrorCode
    {
        /// <summary>
        /// 正确
        /// </summary>
        ERROR_OK = 0,


        //====1~50 账号错误
        ERROR_EMAIL_REG = 1,

        /// <summary>
        /// The account codes run without gaps from 1 to 15; 20, 21 and 25 also belong to this range
        /// but are declared at the end of the enum.
        /// </summary>
        ERROR_EMAIL_STR = 2,

        ERROR_CODE = 3,

        ERROR_EMAIL_NOT_CODE = 4,

        ERROR_NAME_STR = 5,

        ERROR_ACCOUNT_OR_PASSWORD = 6,

        ERROR_ACCOUNT_LOGIN = 7,

        ERROR_KEY = 8,

        ERROR_ACCOUNT_REPEAT_LOGIN = 9,

        ERROR_ACCOUNT_NOT = 10,

        ERROR_NAME_EXIST = 11,

        ERROR_PASSWORD_FORMAT = 12,

        ERROR_BANNED = 13,

        ERROR_NOT_AUTH = 14,

        /// <summary>
        /// Above 15, the values 16 to 19, 22 to 24 and 26 to 50 are unused. A new code must not
        /// repeat a value, because C# accepts duplicate enum values without complaint and the two
        /// names would then compare equal.
        /// </summary>
        ERROR_FREQUENT_REQUEST = 15,

        //====51~100 server错误
        ERROR_SERVER_ACCOUNT = 51,

        /// <summary>
        /// The server group runs from 51 to 55, skips 56 to 59, and continues at 60.
        /// </summary>
        ERROR_SERVER_MYSQL = 52,

        ERROR_SERVER_SEND_EMAIL_CODE = 53,

        ERROR_SERVER_REDIS = 54,

        ERROR_FD_NOT = 55,

        ERROR_SERVER_LINE_DOES_NOT_EXIST = 60,

        ERROR_SERVER_LINE_IS_UNDER_MAINTENANCE = 61,

        /// <summary>
        /// 62 is the highest server code; 63 to 100 are unused.
        /// </summary>
        ERROR_SERVER_LINE_CONNECT_IS_FULL = 62,


        //====101~200 game错误
        ERROR_GAME_NAME_EXIST = 101,

        /// <summary>
        /// The game codes start at 101 and run without gaps to 115.
        /// </summary>
        ERROR_GAME_BOXID_EXIST = 102,

        ERROR_GAME_BOXID_NOT_EXIST = 103,

        ERROR_ITEM_DOES_NOT_EXIST = 104,

        ERROR_GAME_BACKPACK_EXIST = 105,

        ERROR_BACKPACK_DOES_NOT_EXIST = 106,

        ERROR_GAME_BACKPACK_ROLEUID_EXIST = 107,

        ERROR_GAME_ITEM_BELONG_NOT_TO_PYAYER = 108,

        ERROR_GAME_ITEM_BELONG_NOT_TO_ROLE = 109,

        ERROR_GAME_ITEM_OPERATING = 110,

        ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT = 111,

        ERROR_DOES_NOT_MEET_THE_CREATION_CONDITIONS = 112,

        ERROR_ITEM_IS_USING = 113,

        ERROR_ITEM_DOES_NOT_SUPPORT_THIS_OPERATION = 114,

        ERROR_USE_FRUIT_FULL = 115,

        /// <summary>
        /// After 115 the numbering jumps to 120 to 122, then to 130.
        /// </summary>
        ERROR_GAME_NO_AUTHORITY_TO_OPERATE_ENTITY = 120,

        ERROR_PARAME = 121,

        ERROR_ENTITY_INSUFFICIENT_ATTR_POINT = 122,

        /// <summary>
        /// 130 starts a gap-free run that ends at 175.
        /// </summary>
        ERROR_ITEM_CANNOT_BE_SOLD = 130,

        ERROR_ITEM_IS_NOT_IN_THE_BACKPACK = 131,

        ERROR_GOLD_SHORTAGE = 132,

        ERROR_BACKPACK_IS_FULL = 133,

        ERROR_SHOP_DOES_NOT_EXIST = 134,

        ERROR_CARD_SLOTS_HAS_EXIST_ITEM = 135,

        ERROR_CANNOT_EQUIP_ITEMS = 136,

        ERROR_CANNOT_PLACE_ITEMS_IN_BACKPACK = 137,

        ERROR_DIFFERENT_ITEM_TYPES = 138,

        ERROR_ITEMS_MERGED_TO_MAXIMUM_NUMBER = 139,

        ERROR_CANNOT_MOVE_ITEMS = 140,

        ERROR_ITEMS_DO_NOT_SUPPORT_UPGRADES = 141,

        ERROR_ITEM_HAS_BEEN_UPGRADED_TO_MAXIMUM_LEVEL = 142,

        ERROR_ITEM_INSUFFICIENT_QUANTITY = 143,

        ERROR_ITEMS_CANNOT_BE_UPGRADED_WITH_CURRENT_GEMS = 144,

        ERROR_CANNOT_PLACE_ITEMS_IN_WAREHOUSE = 145,

        ERROR_ITEM_DOES_NOT_SUPPORT_CURRENT_PRICING = 146,

        ERROR_CANNOT_PLACE_ITEMS_IN_SHOP = 147,

        ERROR_PLAYER_DOES_NOT_OPEN_SHOP = 148,

        ERROR_CANNOT_PURCHASE_OWN_ITEMS = 149,

        ERROR_CANNOT_USE_ITEMS = 150,

        ERROR_OUT_OF_RANGE = 151,

        ERROR_CANNOT_BUY_ITEM_IN_THE_SHOP = 152,

        ERROR_CANNOT_SELL_ITEM_IN_THE_SHOP = 153,

        ERROR_CANNOT_REPAIR_ITEM_DURABILITY = 154,

        ERROR_SYCEE_SHORTAGE = 155,

        ERROR_NEED_TO_RESERVE_SPACE_IN_THE_BACKPACK = 156,

        ERROR_INTEGRAL_SHORTAGE = 157,

        ERROR_NEED_TO_CLEAR_THE_EQUIPMENT_BAR = 158,

        ERROR_ENERGY_SHORTAGE = 159,

        ERROR_SKILL_DOES_NOT_EXIST = 160,

        ERROR_INCORRECT_SKILL_RELEASE = 161,

        ERROR_BEYOND_CAST_RANGE = 162,

        ERROR_HP_INSUFFICIENT = 163,

        ERROR_SD_INSUFFICIENT = 164,

        ERROR_MP_INSUFFICIENT = 165,

        ERROR_AG_INSUFFICIENT = 166,

        ERROR_SKILL_CD_IS_NOT_RESTORE = 167,

        ERROR_CANNOT_RELEASE_SKILL = 168,

        ERROR_CANNOT_FIGHT_IN_THE_AREA = 169,

        ERROR_TARGET_ENTITY_DOES_NOT_EXIST = 170,

        ERROR_NOT_OUT_OF_BATTLE = 171,

        ERROR_NOT_ALLOWED_PVP = 172,

        ERROR_NOT_ALLOWED_STALLS = 173,

        ERROR_IS_DEAD = 174,

        /// <summary>
        /// 175 ends that run; the next value declared is 200.
        /// </summary>
        ERROR_SHOP_ITEM_SOLD_UPPER_LIMIT = 175,

        /// <summary>
        /// From here on, values come in blocks that mostly start on a multiple of 50 (200, 250, 300
        /// and so on up to 1050), and the numbers between blocks are free.
        /// </summary>
        ERROR_MYSQL_DATA = 200,

        ERROR_UNABLE_TO_SEND_MESSAGE_TO_CHAT_ROOM = 201,

        ERROR_UNABLE_TO_SEND_MESSAGE_TO_ENTITY_FRIEND = 202,

        ERROR_FRIEND_DOES_NOT_EXIST = 203,

        ERROR_PLAYER_IS_NOT_ONLINE = 204,


        ERROR_CANNOT_SEND_TO_MYSELF = 205,

        ERROR_SENDING_INTERVAL_IS_TOO_SHORT = 206,

        /// <summary>
        /// 220 starts a second block after 205 that runs to 228.
        /// </summary>
        ERROR_CAN_NOT_ADD_YOURSELF_FRIEND = 220,

        ERROR_FRIEND_REQUEST_HAS_BEEN_SUBMITTED = 221,

        ERROR_ALREADY_A_FRIEND = 222,

        ERROR_ROLE_DOES_NOT_EXIST = 223,

        ERROR_FAILED_TO_ADD_BLACKLIST = 224,

        ERROR_FAILED_TO_REMOVE_BLACKLIST = 225,

        ERROR_NON_FRIENDS_CANNOT_BE_ADDED_TO_THE_BLACKLIST = 226,

        ERROR_NOT_ON_THE_SAME_GAME_LINE = 227,

        ERROR_NUMBER_OF_FRIENDS_IS_FULL = 228,

        ERROR_QUEST_DOES_NOT_EXIST = 250,

        ERROR_QUEST_HAS_BEEN_PERFORMED = 251,

        ERROR_QUEST_NOT_COMPLETED = 252,

        ERROR_QUEST_EXECUTION_LIMIT_EXCEEDED = 253,

        ERROR_QUEST_CONDITIONS_DO_NOT_MATCH = 254,

        /// <summary>
        /// 300 to 306 form one gap-free block.
        /// </summary>
        ERROR_REPEAT_PET_RELEASE = 300,

        ERROR_PET_DOES_NOT_EXIST = 301,

        ERROR_PET_ARE_NOT_IN_THE_SCENE = 302,

        ERROR_PET_IS_DEAD = 303,

        ERROR_PET_BACKPACK_SPACE_IS_FULL = 304,

        ERROR_PET_IN_THE_SCENE = 305,

        ERROR_PET_IS_ALIVE = 306,

        /// <summary>
        /// This block runs from 350 to 358 and then 360 to 361, leaving 359 unused.
        /// </summary>
        ERROR_AREA_DOES_NOT_EXIST = 350,

        ERROR_DID_NOT_MEET_LEVEL_REQUIRE = 351,

        ERROR_DID_NOT_MEET_LEVEL_REQUIRE_OR_GOLD_SHORTAGE = 352,

        ERROR_CAN_NOT_LEARN_SKILL_REPEATEDLY = 353,

        ERROR_RED_NAME_CANNOT_BE_MOVED = 354,

        ERROR_FRIEND_IN_THE_DUNGEON = 355,

        ERROR_SELF_IN_THE_DUNGEON = 356,

        ERROR_SIEGE_CITY_BAN_TRANSFER = 357,

        ERROR_SIEGE_CITY_BAN_TRANSFER2 = 358,

        ERROR_DOES_NOT_MEET_SYNTHESIS_CONDITIONS = 360,

        ERROR_MAYA_ITEM_NOT_FOUND = 361,

        /// <summary>
        /// 400 to 407 form one gap-free block.
        /// </summary>
        ERROR_MAIL_DOES_NOT_EXIST = 400,

        ERROR_MAIL_CANNOT_BE_SENT_TO_SELF = 401,

        ERROR_ITEM_IN_MAIL_HAVE_BEEN_PICKED_UP = 402,

        ERROR_ON_ITEM_IN_MAIL = 403,

        ERROR_MAIL_TITLE_IS_TOO_LONG = 404,

        ERROR_MAIL_CONTENT_IS_TOO_LONG = 405,

        ERROR_UNABLE_TO_MAIL_ITEM = 406,

        ERROR_TOO_MANY_ITEMS_IN_THE_MAIL = 407,

        /// <summary>
        /// 450 to 459 are ten consecutive codes.
        /// </summary>
        ERROR_PLAYER_HAS_JOINED_ANOTHER_TEAM = 450,

        ERROR_PLAYER_IS_NOT_THE_CAPTAIN_IN_THE_TEAM = 451,

        ERROR_TEAM_MEMBERS_ARE_FULL = 452,

        ERROR_HAS_JOINED_THE_TEAM = 453,

        ERROR_TEAM_INVITATION_HAS_EXPIRED = 454,

        ERROR_TEAM_APPLICATION_HAS_EXPIRED = 455,

        ERROR_PLAYER_IS_NOT_IN_THE_TEAM = 456,

        ERROR_CANNOT_INVITE_MYSELF_TO_JOIN_THE_TEAM = 457,

        ERROR_CANNOT_KICK_HIMSELF_OUT_OF_TEAM = 458,

        ERROR_TEAM_IS_LOCKED = 459,

        /// <summary>
        /// 500 to 505 are followed by a single 510.
        /// </summary>
        ERROR_MYSQL_NULL = 500,

        ERROR_REDIS_NULL = 501,

        ERROR_UNKNOWN = 502,

        ERROR_MYSQL_REQUEST = 503,

        ERROR_RESEND_THE_REQUEST = 504,

        ERROR_LOADING_DATA = 505,

        ERROR_ITEMS_BOX_DATA = 510,

        ERROR_UNABLE_TO_ADD_MOUNTS = 600,

        ERROR_MOUNTS_NOT_DOES_EXIST = 601,

        ERROR_MOUNTS_IS_IN_USE = 602,

        ERROR_OTHER_MOUNTS_IS_IN_USE = 603,

        ERROR_NO_MOUNTS_USED = 604,

        ERROR_ITEM_DOES_NOT_SUPPORT_APPEND_ATTRIBUTE = 650,

        ERROR_ITEM_UNABLE_TO_CONTINUE_TO_PROMOTE_APPEND_ATTRIBUTE = 651,

        ERROR_ITEM_ALREADY_HAS_REGENERATION_ATTRIBUTE = 652,

        ERROR_ITEM_DOES_NOT_SUPPORT_REGENERATION_ATTRIBUTE = 653,

        ERROR_ITEM_UNABLE_TO_CONTINUE_TO_PROMOTE_REGENERATION_ATTRIBUTE = 654,

        ERROR_ITEM_HAS_NO_REGENERATION_ATTRIBUTE = 655,

        ERROR_ITEM_UNABLE_TO_RESET_OPTION = 656,

        ERROR_ITEM_ON_CONSIGNMENT_DOES_NOT_EXIST = 700,

        ERROR_ITEM_PRICING_IS_OUT_OF_RANGE = 701,

        ERROR_CONSIGNMENT_UCOIN_NOT_FIT = 702,

        ERROR_CONSIGNMENT_CANNOT_BUY_OWN_EQUIPMENT = 703,

        ERROR_CONSIGNMENT_SPACE_IS_FULL = 704,

        ERROR_CONSIGNMENT_QEUIPMENT_NON_COMPLIANT = 705,

        ERROR_GOODS_DOES_NOT_EXIST = 750,

        ERROR_GIFT_PACK_HAS_BEEN_PURCHASED = 751,

        ERROR_THIS_GIFT_PACK_DOES_NOT_EXIST = 752,

        /// <summary>
        /// 800 and the following 850 are blocks with one member each.
        /// </summary>
        ERROR_CANNOT_GIVE_ITEM_TO_SELF = 800,

        ERROR_NPC_GOODS_DOES_NOT_EXIST = 850,

        /// <summary>
        /// These run from 900 to 912; 913 is declared further down, and 939 and 940 come between
        /// them and 1000.
        /// </summary>
        ERROR_DUNGEON_ROOM_IS_MAX = 900,

        ERROR_DUNGEON_NOT_EXIST = 901,

        ERROR_DUNGEON_NOT_OPEN = 902,

        ERROR_DUNGEON_ROOM_NOT_EXIST = 903,

        ERROR_DUNGEON_TIME_NOT_EXIST = 904,

        ERROR_DUNGEON_ITEM = 905,

        ERROR_DUNGEON_IS_CREATED = 906,

        ERROR_DUNGEON_IS_ENTERED = 907,

        ERROR_DUNGEON_CAPTAIN_NOT_CREATE_ROOM = 908,

        ERROR_DUNGEON_ONLY_CAPTAIN_CAN_CREATE_ROOM = 909,

        ERROR_DUNGEON_ENTER_TOO_MUCH = 910,

        ERROR_DUNGEON_ROOM_PLAYER_FULL = 911,

        ERROR_DUNGEON_PLAYER_NO_ROOM_AUTHORIZE = 912,

        ERROR_SCENE_LEVEL_NOT_FIT = 939,

        ERROR_SCENE_MONEY_NOT_FIT = 940,

        ERROR_TREASURE_MAP_HAS_BEEN_GENERATED = 1000,

        ERROR_TREASURE_MAP_STATUE_NOT_EXIST = 1001,

        ERROR_TREASURE_MAP_MISSION_IN_PROGRESS = 1002,

        ERROR_PACKAGE_NOT_EXIST = 1050,

        ERROR_PACKAGE_HAS_RECEIVED = 1051,

        ERROR_PACKAGE_UNABLE_TO_CLAIM = 1052,

        /// <summary>
        /// 1900 to 1910 form one block and 1960 to 1961 another; 1100 and 1300 are declared after
        /// both.
        /// </summary>
        ERROR_HasJoinedTheAlliance = 1900,

        ERROR_AllianceLevelNotFit = 1901,

        ERROR_NotInThisAlliance = 1902,

        ERROR_AlliancePermissionDenied = 1903,
        /// <summary>
        /// 玩家已满
        /// </summary>
        ERROR_AlliancePlayerIsFull = 1904,

        ERROR_AllianceJointApplicationDoesNotExist = 1905,

        ERROR_AllianceLeaderCannotQuit = 1906,

        ERROR_ThisPlayerWasNotFoundInAlliance = 1907,

        ERROR_AllianceCannotKickMyself = 1908,


        ERROR_AlliancePositionIsFull = 1909,

        ERROR_AllianceNotExsit = 1910,

        ERROR_NotInAlliance = 1960,

        ERROR_AllianceNameAlreadyExists = 1961,

        /// <summary>
        /// 1100 is declared after 1961 but falls between 1052 and 1300 by value; Enum.GetValues
        /// lists members by value, not in the order they are declared.
        /// </summary>
        ERROR_TASK_DOES_NOT_MEET_THE_CONDITIONS = 1100,

        /// <summary>
        /// 913 continues the 900 to 912 block by value even though it is declared here.
        /// </summary>
        ERROR_DUNGEON_ENTER_TOO_FREQUENTLY = 913,

        ERROR_MALL_RECHARGE_AMOUNT_NOT_FIT = 1300,


        /// <summary>
        /// 25, like 20 and 21 below, falls in the 1 to 50 account range even though it is declared
        /// last.
        /// </summary>
        ERROR_NEED_TO_BIND_IDCARD=25,

        ERROR_TOKEN_NOT_EXIST=20,
        ERROR_TOKEN_TIMEOUT=21
    }
}
