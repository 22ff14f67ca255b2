/*
 * Turns an ErrorCode value into text for the player. GetString is an extension method: it asks
 * GetStringRaw for a fixed English sentence from a switch table and, if that sentence is not
 * empty, passes it through RuntimeTextLocalize.LocalizeServerText before returning it. Codes
 * mapped to empty text skip localization and come back empty, so callers get "" for success and
 * for a few combat results. A value the table does not list falls to the default branch, which
 * puts the numeric code into the message.
 */
namespace ETHotfix
{
    public static class ErrorCodeString
    {
        /// <summary>
        /// GetStringRaw never returns null, since every branch returns a literal, string.Empty or
        /// an interpolated string. The result is therefore either "" or the localizer's output for
        /// a non-empty English sentence; for example, ERROR_GOLD_SHORTAGE yields whatever
        /// LocalizeServerText returns for "Insufficient gold".
        /// </summary>
        public static string GetString(this ErrorCode self)
        {
            string rawString = GetStringRaw(self);
            // Empty text is returned untouched, so the localizer is never handed an empty
            // sentence. This covers ERROR_OK and the combat codes further down that map to empty
            // text.
            if (string.IsNullOrEmpty(rawString))
            {
                return rawString;
            }

            // The English sentence from the table is the exact key handed to the localizer.
            // Changing a literal below therefore changes what LocalizeServerText receives.
            return RuntimeTextLocalize.LocalizeServerText(rawString);
        }

        /// <summary>
        /// A stateless lookup in which each case returns one fixed sentence. A new ErrorCode member
        /// without a case here still produces text, but only the numbered form from the default
        /// branch.
        /// </summary>
        private static string GetStringRaw(ErrorCode self)
        {
            switch (self)
            {
                // Success maps to empty text, which GetString returns without localizing, so
                // showing GetString's result for ERROR_OK displays nothing.
                case ErrorCode.ERROR_OK: return string.Empty;
                // This declared member gets the plain sentence. Only values with no case at all
                // get the numbered "Unknown error:" form from the default branch.
                case ErrorCode.ERROR_UNKNOWN: return "Unknown error";
                // Account, email-verification and login codes run from here to ERROR_NAME_EXIST,
                // each with its own sentence.
                case ErrorCode.ERROR_EMAIL_REG: return "Email already registered";
                case ErrorCode.ERROR_EMAIL_STR: return "Invalid email format";
                case ErrorCode.ERROR_CODE: return "Error code";
                case ErrorCode.ERROR_EMAIL_NOT_CODE: return "Email verification code not obtained";
                case ErrorCode.ERROR_NAME_STR: return "Invalid nickname";
                case ErrorCode.ERROR_ACCOUNT_OR_PASSWORD: return "Incorrect account or password";
                case ErrorCode.ERROR_ACCOUNT_LOGIN: return "Account already logged in";
                case ErrorCode.ERROR_KEY: return "Incorrect key";
                case ErrorCode.ERROR_ACCOUNT_REPEAT_LOGIN: return "Duplicate login account";
                case ErrorCode.ERROR_ACCOUNT_NOT: return "Account does not exist";
                // The server-side failures here and for MySQL and Redis below all begin with the
                // same "Server error - " prefix followed by the failing part. Those full strings
                // are what the localizer receives.
                case ErrorCode.ERROR_SERVER_ACCOUNT: return "Server error - account retrieval error";
                case ErrorCode.ERROR_NAME_EXIST: return "Account already exists";
                case ErrorCode.ERROR_SERVER_MYSQL: return "Server error - MySQL operation error";
                case ErrorCode.ERROR_SERVER_SEND_EMAIL_CODE: return "Failed to send email verification code";
                case ErrorCode.ERROR_SERVER_REDIS: return "Server error - Redis operation error";
                case ErrorCode.ERROR_FD_NOT: return "File descriptor does not exist";
                case ErrorCode.ERROR_GAME_NAME_EXIST: return "Nickname already exists";
                case ErrorCode.ERROR_SERVER_LINE_IS_UNDER_MAINTENANCE: return "Server line is under maintenance";
                case ErrorCode.ERROR_GAME_BOXID_EXIST: return "Save slot already has character";
                case ErrorCode.ERROR_GAME_BOXID_NOT_EXIST: return "Save slot has no character";
                // Item, backpack, equipment, upgrade, shop and currency codes follow, up to the
                // backpack-space entry.
                case ErrorCode.ERROR_ITEM_DOES_NOT_EXIST: return "Item does not exist";
                case ErrorCode.ERROR_GAME_BACKPACK_EXIST: return "Backpack already exists";
                case ErrorCode.ERROR_BACKPACK_DOES_NOT_EXIST: return "Backpack does not exist";
                case ErrorCode.ERROR_GAME_BACKPACK_ROLEUID_EXIST: return "Character backpack already exists";
                case ErrorCode.ERROR_GAME_ITEM_BELONG_NOT_TO_PYAYER: return "Item does not belong to player";
                case ErrorCode.ERROR_GAME_ITEM_BELONG_NOT_TO_ROLE: return "Item does not belong to character";
                case ErrorCode.ERROR_GAME_ITEM_OPERATING: return "Item operation failed";
                case ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT: return "Item does not exist or insufficient quantity";
                case ErrorCode.ERROR_DOES_NOT_MEET_THE_CREATION_CONDITIONS: return "Does not meet creation conditions";
                case ErrorCode.ERROR_GAME_NO_AUTHORITY_TO_OPERATE_ENTITY: return "No authority to operate entity";
                case ErrorCode.ERROR_PARAME: return "Parameter error";
                case ErrorCode.ERROR_ENTITY_INSUFFICIENT_ATTR_POINT: return "Entity has insufficient attribute points";
                case ErrorCode.ERROR_ITEM_CANNOT_BE_SOLD: return "Item cannot be sold";
                case ErrorCode.ERROR_ITEM_IS_NOT_IN_THE_BACKPACK: return "Item is not in backpack";
                // This has the same text as ERROR_SCENE_MONEY_NOT_FIT further down, so once turned
                // into text the two codes look identical.
                case ErrorCode.ERROR_GOLD_SHORTAGE: return "Insufficient gold";
                case ErrorCode.ERROR_BACKPACK_IS_FULL: return "Backpack is full";
                case ErrorCode.ERROR_SHOP_DOES_NOT_EXIST: return "Shop does not exist";
                case ErrorCode.ERROR_CARD_SLOTS_HAS_EXIST_ITEM: return "Card slot already has item";
                case ErrorCode.ERROR_CANNOT_EQUIP_ITEMS: return "Cannot equip item";
                case ErrorCode.ERROR_CANNOT_PLACE_ITEMS_IN_BACKPACK: return "Cannot place item in backpack";
                case ErrorCode.ERROR_DIFFERENT_ITEM_TYPES: return "Different item types";
                case ErrorCode.ERROR_ITEMS_MERGED_TO_MAXIMUM_NUMBER: return "Items merged to maximum number";
                case ErrorCode.ERROR_CANNOT_MOVE_ITEMS: return "Cannot move items";
                case ErrorCode.ERROR_ITEMS_DO_NOT_SUPPORT_UPGRADES: return "Items do not support upgrades";
                case ErrorCode.ERROR_ITEM_HAS_BEEN_UPGRADED_TO_MAXIMUM_LEVEL: return "Item has been upgraded to maximum level";
                case ErrorCode.ERROR_ITEM_INSUFFICIENT_QUANTITY: return "Insufficient item quantity";
                case ErrorCode.ERROR_ITEMS_CANNOT_BE_UPGRADED_WITH_CURRENT_GEMS: return "Items cannot be upgraded with current gems";
                case ErrorCode.ERROR_CANNOT_PLACE_ITEMS_IN_WAREHOUSE: return "Cannot place items in warehouse";
                case ErrorCode.ERROR_ITEM_DOES_NOT_SUPPORT_CURRENT_PRICING: return "Item does not support current pricing";
                case ErrorCode.ERROR_CANNOT_PLACE_ITEMS_IN_SHOP: return "Cannot place items in shop";
                case ErrorCode.ERROR_PLAYER_DOES_NOT_OPEN_SHOP: return "Player has not opened shop";
                case ErrorCode.ERROR_CANNOT_PURCHASE_OWN_ITEMS: return "Cannot purchase own items";
                case ErrorCode.ERROR_CANNOT_USE_ITEMS: return "Cannot use items";
                case ErrorCode.ERROR_OUT_OF_RANGE: return "Out of range";
                case ErrorCode.ERROR_CANNOT_BUY_ITEM_IN_THE_SHOP: return "Cannot buy item in shop";
                case ErrorCode.ERROR_CANNOT_SELL_ITEM_IN_THE_SHOP: return "Cannot sell item in shop";
                case ErrorCode.ERROR_CANNOT_REPAIR_ITEM_DURABILITY: return "Cannot repair item durability";
                // Separate currency shortages have separate sentences: this one reads WCoins,
                // ERROR_INTEGRAL_SHORTAGE reads points, and ERROR_CONSIGNMENT_UCOIN_NOT_FIT reads
                // U-coins.
                case ErrorCode.ERROR_SYCEE_SHORTAGE: return "Insufficient WCoins";
                case ErrorCode.ERROR_NEED_TO_RESERVE_SPACE_IN_THE_BACKPACK: return "Need to reserve space in backpack";
                case ErrorCode.ERROR_INTEGRAL_SHORTAGE: return "Insufficient points";
                case ErrorCode.ERROR_ENERGY_SHORTAGE: return "Insufficient energy";
                // Skill and combat codes run from here to ERROR_CANNOT_FIGHT_IN_THE_AREA.
                case ErrorCode.ERROR_SKILL_DOES_NOT_EXIST: return "Skill does not exist";
                case ErrorCode.ERROR_INCORRECT_SKILL_RELEASE: return "Incorrect skill release method";
                // Out of cast range maps to empty text, so GetString returns "" and calls no
                // localizer for it. The skill-cooldown and missing-target codes below behave the
                // same way.
                case ErrorCode.ERROR_BEYOND_CAST_RANGE: return string.Empty;
                case ErrorCode.ERROR_HP_INSUFFICIENT: return "Insufficient HP";
                case ErrorCode.ERROR_SD_INSUFFICIENT: return "Insufficient SD";
                case ErrorCode.ERROR_MP_INSUFFICIENT: return "Insufficient MP";
                case ErrorCode.ERROR_AG_INSUFFICIENT: return "Insufficient AG";
                // "" is the same value as string.Empty, so GetString treats this code exactly like
                // the cast-range entry.
                case ErrorCode.ERROR_SKILL_CD_IS_NOT_RESTORE: return "";
                case ErrorCode.ERROR_CANNOT_RELEASE_SKILL: return "Cannot release skill";
                case ErrorCode.ERROR_CANNOT_FIGHT_IN_THE_AREA: return "Cannot fight in this area";
                // This is also empty, so a missing target produces no text from GetString.
                case ErrorCode.ERROR_TARGET_ENTITY_DOES_NOT_EXIST: return "";
                // This code reads as a plain missing-data message and does not use the "Server
                // error - MySQL" wording given to ERROR_SERVER_MYSQL.
                case ErrorCode.ERROR_MYSQL_DATA: return "Data does not exist";
                // Chat, friend and blacklist codes run from here to the friends-limit entry.
                case ErrorCode.ERROR_UNABLE_TO_SEND_MESSAGE_TO_CHAT_ROOM: return "Unable to send message to chat room";
                case ErrorCode.ERROR_UNABLE_TO_SEND_MESSAGE_TO_ENTITY_FRIEND: return "Unable to send message to entity friend";
                case ErrorCode.ERROR_FRIEND_DOES_NOT_EXIST: return "Friend does not exist";
                case ErrorCode.ERROR_PLAYER_IS_NOT_ONLINE: return "Player is not online";
                case ErrorCode.ERROR_CAN_NOT_ADD_YOURSELF_FRIEND: return "Cannot add yourself as friend";
                case ErrorCode.ERROR_FRIEND_REQUEST_HAS_BEEN_SUBMITTED: return "Friend request has already been submitted";
                case ErrorCode.ERROR_ALREADY_A_FRIEND: return "Already a friend";
                case ErrorCode.ERROR_ROLE_DOES_NOT_EXIST: return "Character does not exist";
                case ErrorCode.ERROR_FAILED_TO_ADD_BLACKLIST: return "Failed to add to blacklist";
                case ErrorCode.ERROR_FAILED_TO_REMOVE_BLACKLIST: return "Failed to remove from blacklist";
                case ErrorCode.ERROR_NON_FRIENDS_CANNOT_BE_ADDED_TO_THE_BLACKLIST: return "Non-friends cannot be added to blacklist";
                case ErrorCode.ERROR_NOT_ON_THE_SAME_GAME_LINE: return "Not on the same game line";
                case ErrorCode.ERROR_NUMBER_OF_FRIENDS_IS_FULL: return "Friends list has reached limit";
                // Quest codes follow, through conditions-do-not-match.
                case ErrorCode.ERROR_QUEST_DOES_NOT_EXIST: return "Quest does not exist";
                case ErrorCode.ERROR_QUEST_HAS_BEEN_PERFORMED: return "Quest has been executed";
                case ErrorCode.ERROR_QUEST_NOT_COMPLETED: return "Quest not completed";
                case ErrorCode.ERROR_QUEST_EXECUTION_LIMIT_EXCEEDED: return "Quest execution limit exceeded";
                case ErrorCode.ERROR_QUEST_CONDITIONS_DO_NOT_MATCH: return "Quest conditions do not match";
                // Mount codes follow: adding one, whether it exists, and which mount is in use.
                case ErrorCode.ERROR_UNABLE_TO_ADD_MOUNTS: return "Unable to add mounts";
                case ErrorCode.ERROR_MOUNTS_NOT_DOES_EXIST: return "Mount does not exist";
                case ErrorCode.ERROR_MOUNTS_IS_IN_USE: return "Mount is in use";
                case ErrorCode.ERROR_OTHER_MOUNTS_IS_IN_USE: return "Other mount is in use";
                case ErrorCode.ERROR_NO_MOUNTS_USED: return "No mount used";
                // Append-attribute and regeneration-attribute codes for items follow.
                case ErrorCode.ERROR_ITEM_DOES_NOT_SUPPORT_APPEND_ATTRIBUTE: return "Item does not support append attributes";
                case ErrorCode.ERROR_ITEM_UNABLE_TO_CONTINUE_TO_PROMOTE_APPEND_ATTRIBUTE: return "Item unable to continue promoting append attributes";
                case ErrorCode.ERROR_ITEM_ALREADY_HAS_REGENERATION_ATTRIBUTE: return "Item already has regeneration attribute";
                case ErrorCode.ERROR_ITEM_DOES_NOT_SUPPORT_REGENERATION_ATTRIBUTE: return "Item does not support regeneration attribute";
                case ErrorCode.ERROR_ITEM_UNABLE_TO_CONTINUE_TO_PROMOTE_REGENERATION_ATTRIBUTE: return "Item unable to continue promoting regeneration attribute";
                case ErrorCode.ERROR_ITEM_HAS_NO_REGENERATION_ATTRIBUTE: return "Item has no regeneration attribute";
                // Consignment codes run from here through the listing-requirement entry.
                case ErrorCode.ERROR_ITEM_ON_CONSIGNMENT_DOES_NOT_EXIST: return "Consigned item does not exist";
                case ErrorCode.ERROR_ITEM_PRICING_IS_OUT_OF_RANGE: return "Item pricing is out of range";
                case ErrorCode.ERROR_CONSIGNMENT_UCOIN_NOT_FIT: return "Insufficient U-coins";
                case ErrorCode.ERROR_CONSIGNMENT_CANNOT_BUY_OWN_EQUIPMENT: return "Cannot buy own consigned equipment";
                case ErrorCode.ERROR_CONSIGNMENT_SPACE_IS_FULL: return "Consignment space is full";
                // This message states the listing rule itself, +10 enhancement or at least four
                // transcendent attributes, so the player sees the requirement and not just a
                // refusal.
                case ErrorCode.ERROR_CONSIGNMENT_QEUIPMENT_NON_COMPLIANT: return "Consigned item must be enhanced +10 or have 4+ transcendent attributes";
                // Mall codes: goods that are not listed and a gift pack that has already been
                // bought.
                case ErrorCode.ERROR_GOODS_DOES_NOT_EXIST: return "Goods not listed";
                case ErrorCode.ERROR_GIFT_PACK_HAS_BEEN_PURCHASED: return "Gift pack already purchased, cannot purchase repeatedly";
                case ErrorCode.ERROR_NOT_OUT_OF_BATTLE: return "Not out of battle";
                case ErrorCode.ERROR_NOT_ALLOWED_PVP: return "PVP prohibited";
                // Dungeon codes for configuration, rooms, tickets, the captain and entry limits
                // follow. ERROR_DUNGEON_ENTER_TOO_FREQUENTLY appears further down.
                case ErrorCode.ERROR_DUNGEON_ROOM_IS_MAX: return "Dungeon room is full";
                case ErrorCode.ERROR_DUNGEON_NOT_EXIST: return "Dungeon configuration does not exist";
                // Unlike its neighbours this text is not in English. It still goes through the
                // same empty check and localizer call as every other entry.
                case ErrorCode.ERROR_DUNGEON_NOT_OPEN: return "Phó bản chưa mở";
                case ErrorCode.ERROR_DUNGEON_ROOM_NOT_EXIST: return "Dungeon room configuration does not exist";
                case ErrorCode.ERROR_DUNGEON_TIME_NOT_EXIST: return "Dungeon time configuration does not exist";
                case ErrorCode.ERROR_DUNGEON_ITEM: return "Insufficient dungeon entrance tickets";
                case ErrorCode.ERROR_DUNGEON_IS_CREATED: return "Dungeon already created";
                case ErrorCode.ERROR_DUNGEON_IS_ENTERED: return "Dungeon already entered";
                case ErrorCode.ERROR_DUNGEON_CAPTAIN_NOT_CREATE_ROOM: return "Captain has not created room";
                case ErrorCode.ERROR_DUNGEON_ONLY_CAPTAIN_CAN_CREATE_ROOM: return "Only captain can create room";
                case ErrorCode.ERROR_DUNGEON_ENTER_TOO_MUCH: return "Exceeded player daily entry limit";
                case ErrorCode.ERROR_DUNGEON_ROOM_PLAYER_FULL: return "Room players full";
                case ErrorCode.ERROR_DUNGEON_PLAYER_NO_ROOM_AUTHORIZE: return "Player not authorized by room";
                // Scene and teleport requirements: level, gold, red-name status, and below them
                // the siege bans.
                case ErrorCode.ERROR_SCENE_LEVEL_NOT_FIT: return "Level does not match";
                case ErrorCode.ERROR_SCENE_MONEY_NOT_FIT: return "Insufficient gold";
                // A single code covers both the level and the gold condition, so the message names
                // both.
                case ErrorCode.ERROR_DID_NOT_MEET_LEVEL_REQUIRE_OR_GOLD_SHORTAGE: return "Does not meet level requirement or insufficient gold";
                case ErrorCode.ERROR_RED_NAME_CANNOT_BE_MOVED: return "Red name cannot teleport";
                case ErrorCode.ERROR_DUNGEON_ENTER_TOO_FREQUENTLY: return "Cannot enter dungeon frequently, please try again later";
                case ErrorCode.ERROR_SHOP_ITEM_SOLD_UPPER_LIMIT: return "Daily item sales limit reached";
                case ErrorCode.ERROR_MALL_RECHARGE_AMOUNT_NOT_FIT: return "Insufficient recharge amount";
                // Identity and token codes: ID-card binding, a missing token and an expired token.
                case ErrorCode.ERROR_NEED_TO_BIND_IDCARD: return "Need to bind ID card";
                case ErrorCode.ERROR_TOKEN_NOT_EXIST: return "Token does not exist";
                case ErrorCode.ERROR_TOKEN_TIMEOUT: return "Token has expired";
                // The two siege codes differ only in naming Ice Valley 3 versus Ice Valley in
                // general.
                case ErrorCode.ERROR_SIEGE_CITY_BAN_TRANSFER: return "During siege, teleport to Ice Valley 3 is prohibited";
                case ErrorCode.ERROR_SIEGE_CITY_BAN_TRANSFER2: return "During siege, teleport to Ice Valley is prohibited";
                case ErrorCode.ERROR_DID_NOT_MEET_LEVEL_REQUIRE: return "Insufficient level";
                case ErrorCode.ERROR_USE_FRUIT_FULL: return "Reached fruit usage limit";
                case ErrorCode.ERROR_ITEM_IS_USING: return "Item is currently in use";
                // Any value without a case, such as an int cast outside the declared members,
                // becomes "Unknown error:" followed by its number. For example, (ErrorCode)9999
                // gives "Unknown error:9999", which is not empty and so is still passed to the
                // localizer.
                default: return $"Unknown error:{(int)self}";
            }
        }
    }
}
