/*
 * Models one inventory item on the client. Set decodes a packed byte string of integer key/value
 * pairs into the ITEM_VALUE_* fields. The rest of the class reads those fields, the per-UUID
 * option record in GlobalDataManager.EquipmentAttr and several config tables, and uses them to
 * build tooltip text lists and to answer yes/no questions about the item. Several properties reuse
 * the same few fields under other names, so what a field means depends on the item's type or
 * ConfigId. The set-bonus text relies on the shared static EquipmentSetConfigIds, which
 * GetEquipmentItemSetCount refills before GetOtherNumericalString reads it.
 */
using System;
using System.Collections.Generic;
using ETModel;
using System.Runtime.CompilerServices;
using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Entity with two keys. UUID is its identity and the key into GlobalDataManager.EquipmentAttr
    /// for socket and extra option data. ConfigId is its kind and the key into the equipment,
    /// renewal and hard-coded id checks. PosInBackpackX/Y hold its grid cell, and the ITEM_VALUE_*
    /// fields hold attributes decoded by Set.
    /// </summary>
    [System.Serializable]
    public class KnapsackDataItem : Entity
    {
        public long UUID { get; set; }
        /// <summary>
        /// Selects rows in Config_Equipment and Config_NpcEquipmentRenewal and drives many
        /// hard-coded branches, for example 30103 in both text builders and the wing and weapon id
        /// lists near the end. Changing it changes which tooltip path runs.
        /// </summary>
        public long ConfigId { get; set; }
        public int PosInBackpackX { get; set; }
        public int PosInBackpackY { get; set; }

        public int tempPosInBackpackX;
        public int tempPosInBackpackY;

        /// <summary>
        /// Set fills each ITEM_VALUE_* field with the value whose key equals the
        /// MessageKnapsackPropID member of the same name. A key missing from the payload leaves its
        /// field at zero because Set calls Clear first. The text builders therefore treat zero as
        /// "not present"; for example, a requirement line is added only for a nonzero stat.
        /// </summary>
        public int ITEM_VALUE_BEGIN = 0;
        public int ITEM_VALUE_START = 0;
        public int ITEM_VALUE_SLOT = 0;
        public int ITEM_VALUE_SKILL = 0;
        public int ITEM_VALUE_X = 0;
        public int ITEM_VALUE_Y = 0;
        public int ITEM_VALUE_QUANTITY = 0;
        public int ITEM_VALUE_STACK = 0;
        /// <summary>
        /// Read as an EItemOpt value in GetOtherNumericalString. The bonus line it selects is
        /// scaled by ITEM_VALUE_OPT_LEVEL, and nothing is shown while that level is zero or
        /// negative.
        /// </summary>
        public int ITEM_VALUE_OPT = 0;
        public int ITEM_VALUE_DROP = 0;
        public int ITEM_VALUE_DROPLVI = 0;
        /// <summary>
        /// DMGMIN, DMGMAX, MOVE_SPEED, ATTACK_SPEED, DEF and DEF_RATE are the storage behind the
        /// alias properties further down. For mounts, wings, statues, gems and pets these slots
        /// carry values unrelated to damage or speed. Writing through any alias writes the field
        /// declared here.
        /// </summary>
        public int ITEM_VALUE_DMGMIN = 0;
        public int ITEM_VALUE_DMGMAX = 0;
        public int ITEM_VALUE_MOVE_SPEED = 0;
        public int ITEM_VALUE_ATTACK_SPEED = 0;
        public int ITEM_VALUE_DEF = 0;
        public int ITEM_VALUE_DEF_RATE = 0;
        public int ITEM_VALUE_DUR = 0;
        public int ITEM_VALUE_SMOOTH_DUR = 0;
        public int ITEM_VALUE_DUR_MAX = 0;
        public int ITEM_VALUE_VALUE = 0;
        public int ITEM_VALUE_MAGDMG = 0;
        public int ITEM_VALUE_LVI = 0;
        public int ITEM_VALUE_STR = 0;
        public int ITEM_VALUE_AGI = 0;
        public int ITEM_VALUE_ENE = 0;
        public int ITEM_VALUE_VIT = 0;
        public int ITEM_VALUE_COM = 0;
        /// <summary>
        /// Compared as plain numbers (3, 9, 18, 19, 22, 23, 24, 25) in the text builders and cast
        /// to EItemType in the classification methods. The same integer therefore decides both
        /// tooltip layout and capability checks.
        /// </summary>
        public int ITEM_VALUE_TYPE = 0;
        /// <summary>
        /// DW through DREAM are per-class flags. 0 hides the class in GetUseTypeString. 1, 2 or 3
        /// choose which tier's label is shown and how high the local role's classLevel must be for
        /// the can-use color.
        /// </summary>
        public int ITEM_VALUE_DW = 0;
        public int ITEM_VALUE_DK = 0;
        public int ITEM_VALUE_ELF = 0;
        public int ITEM_VALUE_MG = 0;
        public int ITEM_VALUE_DL = 0;
        public int ITEM_VALUE_SUM = 0;
        public int ITEM_VALUE_MONK = 0;
        public int ITEM_VALUE_DREAM = 0;
        public int ITEM_VALUE_PRICE = 0;
        public int ITEM_VALUE_SELL_MONEY = 0;
        public int ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP = 0;
        public int ITEM_VALUE_REPAIR_MONEY = 0;
        /// <summary>
        /// Serves as the gem level when GetGemOptions picks Level1..Level10, and as the multiplier
        /// in the wing HP, mana and command bonus lines.
        /// </summary>
        public int ITEM_VALUE_LEVEL = 0;
        public int ITEM_VALUE_EXCELLENT = 0;
        public int ITEM_VALUE_IS_DOUBLE_OWN = 0;

        public int ITEM_VALUE_IS_380 = 0;
        public int ITEM_VALUE_OPT_LEVEL = 0;
        public int ITEM_VALUE_IS_IDTE = 0;
        /// <summary>
        /// A Config_SocketItemOptionSet id. When it is nonzero and the item has sockets,
        /// GetInlayOptions adds a bonus line from that row's Value.
        /// </summary>
        public int ITEM_VALUE_DEFAULT_SOCKET_SET = 0;
        /// <summary>
        /// A bit field. Bit 1 and bit 2 each add their own line in GetOtherNumericalString, so a
        /// value of 3 produces both lines.
        /// </summary>
        public int ITEM_VALUE_LUCKY_ATTRIBUTE = 0;

        /// <summary>
        /// Key into Config_ItemSetInfo. Zero or an unknown id gives a null config:
        /// GetEquipmentItemSetCount then returns 0, GetOtherNumericalString skips its set section,
        /// and GetEquitType returns "null".
        /// </summary>
        public int ITEM_VALUE_SET_ID = 0;
        /// <summary>
        /// IsUsing reads this field and IsBind reads ITEM_VALUE_ISBIND, and both compare with
        /// exactly 1. Any other nonzero value, such as 2, counts as false, which lets the item be
        /// discarded, traded or sold.
        /// </summary>
        public int ITEM_VALUE_IS_USING = 0;
        public int ITEM_VALUE_CAN_SELL = 0;
        public int ITEM_VALUE_MAGIC_ATTACK_BFB = 0;
        public int ITEM_VALUE_INVALID = 0;
        /// <summary>
        /// Feeds MOUNTS_NEXT_EXP and MOUNTS_LAST_EXP. The experience line shows progress within the
        /// current level rather than the raw total in ITEM_VALUE_MOUNTS_EXP.
        /// </summary>
        public int ITEM_VALUE_MOUNTS_LEVEL = 0;
        public int ITEM_VALUE_MOUNTS_EXP = 0;
        /// <summary>
        /// Seconds added to 1 January 1970 and shown as a local time at the end of
        /// GetOtherNumericalString. Zero means no expiry line.
        /// </summary>
        public int ITEM_VALUE_TILL_TIME = 0;
        
        public int ITEM_VALUE_ISBIND = 0;
        public int ITEM_VALUE_GENTYPE = 0;
        
        public int ITEM_VALUE_END = 0;
        
        /// <summary>
        /// Shown as a bonus line in GetOtherNumericalString only when it is positive.
        /// </summary>
        public int HP_140 = 0; // 140HP
        
        /// <summary>
        /// Each *_COLOR constant is inserted into a &lt;color=...&gt; rich-text tag. ZHUOYUE, LUCKY
        /// and ATTROPT hold the same value, so changing one alone splits colors that currently
        /// match.
        /// </summary>
        public const string ZHUOYUE_COLOR   =    "#7FB2FF";
        public const string LUCKY_COLOR     =    "#7FB2FF";
        public const string ATTR380_COLOR   =    "#DE6CD7";
        public const string ATTROPT_COLOR   =    "#7FB2FF";

        public const string ATTRCHONGSHENG_COLOR = "#FFD000";
        /// <summary>
        /// CAN_USE_COLOR and CANOT_USE_COLOR color the class lines in GetUseTypeString.
        /// CANOT_WEAR_COLOR marks unmet level and stat requirements in GetNumericalString.
        /// SET_COLOR heads the set-effect tiers and the null placeholders.
        /// </summary>
        public const string CAN_USE_COLOR = "#98FF00";
        public const string CANOT_USE_COLOR = "#A00000";
        public const string CANOT_WEAR_COLOR = "#F23118";
        public const string NOT_ACTIVE_COLOR = "#808A87";
        public const string SET_COLOR   =  "#00FF00";


        /// <summary>
        /// Decodes data as consecutive 8-byte records, each a 4-byte key followed by a 4-byte
        /// value, both stored lowest byte first. Clear runs first, so the result depends only on
        /// this payload. Bytes beyond the last whole record are ignored, so an 18-byte payload
        /// yields 2 records. An empty payload leaves every decoded field zero, and a repeated key
        /// keeps the value from its last record.
        /// </summary>
        public void Set(ByteString data)
        {
            this.Clear();
            int attrCount = (int)(data.bytes.Length / 8);
            for (int i = 0; i < attrCount; ++i)
            {
                // Example: the record bytes 05 00 00 00 2C 01 00 00 give key 5 and value
                // 0x0000012C = 300. Because the fourth byte of each half is shifted into the sign
                // bit, a top byte of 0x80 or more yields a negative int.
                int key = ((int)data.bytes[8 * i + 3] & 0xFF) << 24 | ((int)data.bytes[8 * i + 2] & 0xFF) << 16 | ((int)data.bytes[8 * i + 1] & 0xFF) << 8 | ((int)data.bytes[8 * i + 0] & 0xFF);
                int value = ((int)data.bytes[8 * i + 7] & 0xFF) << 24 | ((int)data.bytes[8 * i + 6] & 0xFF) << 16 | ((int)data.bytes[8 * i + 5] & 0xFF) << 8 | ((int)data.bytes[8 * i + 4] & 0xFF);

                // Keys with no matching case fall to default and are discarded without error, so
                // the loop keeps decoding the remaining records.
                switch (key)
                {
                    case (int)MessageKnapsackPropID.ITEM_VALUE_BEGIN:
                        ITEM_VALUE_BEGIN = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_START:
                        ITEM_VALUE_START = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SLOT:
                        ITEM_VALUE_SLOT = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SKILL:
                        ITEM_VALUE_SKILL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_X:
                        ITEM_VALUE_X = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_Y:
                        ITEM_VALUE_Y = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_QUANTITY:
                        ITEM_VALUE_QUANTITY = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_STACK:
                        ITEM_VALUE_STACK = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_OPT:
                        ITEM_VALUE_OPT = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DROP:
                        ITEM_VALUE_DROP = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DROPLVI:
                        ITEM_VALUE_DROPLVI = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DMGMIN:
                        ITEM_VALUE_DMGMIN = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DMGMAX:
                        ITEM_VALUE_DMGMAX = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MOVE_SPEED:
                        ITEM_VALUE_MOVE_SPEED = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_ATTACK_SPEED:
                        ITEM_VALUE_ATTACK_SPEED = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DEF:
                        ITEM_VALUE_DEF = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DEF_RATE:
                        ITEM_VALUE_DEF_RATE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DUR:
                        ITEM_VALUE_DUR = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SMOOTH_DUR:
                        ITEM_VALUE_SMOOTH_DUR = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DUR_MAX:
                        ITEM_VALUE_DUR_MAX = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_VALUE:
                        ITEM_VALUE_VALUE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MAGDMG:
                        ITEM_VALUE_MAGDMG = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_LVI:
                        ITEM_VALUE_LVI = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_STR:
                        ITEM_VALUE_STR = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_AGI:
                        ITEM_VALUE_AGI = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_ENE:
                        ITEM_VALUE_ENE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_VIT:
                        ITEM_VALUE_VIT = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_COM:
                        ITEM_VALUE_COM = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_TYPE:
                        ITEM_VALUE_TYPE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DW:
                        ITEM_VALUE_DW = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DK:
                        ITEM_VALUE_DK = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_ELF:
                        ITEM_VALUE_ELF = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MG:
                        ITEM_VALUE_MG = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DL:
                        ITEM_VALUE_DL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SUM:
                        ITEM_VALUE_SUM = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MONK:
                        ITEM_VALUE_MONK = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DREAM:
                        ITEM_VALUE_DREAM = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_PRICE:
                        ITEM_VALUE_PRICE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SELL_MONEY:
                        ITEM_VALUE_SELL_MONEY = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP:
                        ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_REPAIR_MONEY:
                        ITEM_VALUE_REPAIR_MONEY = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_LEVEL:
                        ITEM_VALUE_LEVEL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_EXCELLENT:
                        ITEM_VALUE_EXCELLENT = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_IS_DOUBLE_OWN:
                        ITEM_VALUE_IS_DOUBLE_OWN = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_IS_380:
                        ITEM_VALUE_IS_380 = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_OPT_LEVEL:
                        ITEM_VALUE_OPT_LEVEL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_LUCKY_ATTRIBUTE:
                        ITEM_VALUE_LUCKY_ATTRIBUTE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_SET_ID:
                        ITEM_VALUE_SET_ID = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_IS_USING:
                        ITEM_VALUE_IS_USING = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_CAN_SELL:
                        ITEM_VALUE_CAN_SELL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MAGIC_ATTACK_BFB:
                        ITEM_VALUE_MAGIC_ATTACK_BFB = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_INVALID:
                        ITEM_VALUE_INVALID = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MOUNTS_LEVEL:
                        ITEM_VALUE_MOUNTS_LEVEL = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_MOUNTS_EXP:
                        ITEM_VALUE_MOUNTS_EXP = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_TILL_TIME:
                        ITEM_VALUE_TILL_TIME = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_ISBIND:
                        ITEM_VALUE_ISBIND = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_GENTYPE:
                        ITEM_VALUE_GENTYPE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_END:
                        ITEM_VALUE_END = value;
                        break;
                    // These cases come after ITEM_VALUE_END in the text, but case order has no
                    // effect: each key matches by value only.
                    case (int)MessageKnapsackPropID.ITEM_VALUE_IS_IDTE:
                        ITEM_VALUE_IS_IDTE = value;
                        break;
                    case (int)MessageKnapsackPropID.ITEM_VALUE_DEFAULT_SOCKET_SET:
                        ITEM_VALUE_DEFAULT_SOCKET_SET = value;
                        break;
                    case (int)MessageKnapsackPropID.HP_140:
                        HP_140 = value;
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// From here each property reads and writes one of the six shared base fields. The DEFAULT_
        /// names expose the plain equipment meaning that GetNumericalString prints for ordinary
        /// gear.
        /// </summary>
        public int ITEM_VALUE_DEFAULT_DMGMIN
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        public int ITEM_VALUE_DEFAULT_DMGMAX
        {
            get { return this.ITEM_VALUE_DMGMAX; }
            set { this.ITEM_VALUE_DMGMAX = value; }
        }

        public int ITEM_VALUE_DEFAULT_MOVE_SPEED
        {
            get { return this.ITEM_VALUE_MOVE_SPEED; }
            set { this.ITEM_VALUE_MOVE_SPEED = value; }
        }

        public int ITEM_VALUE_DEFAULT_ATTACK_SPEED
        {
            get { return this.ITEM_VALUE_ATTACK_SPEED; }
            set { this.ITEM_VALUE_ATTACK_SPEED = value; }
        }

        public int ITEM_VALUE_DEFAULT_DEF
        {
            get { return this.ITEM_VALUE_DEF; }
            set { this.ITEM_VALUE_DEF = value; }
        }

        public int ITEM_VALUE_DEFAULT_DEF_RATE
        {
            get { return this.ITEM_VALUE_DEF_RATE; }
            set { this.ITEM_VALUE_DEF_RATE = value; }
        }

        public int ITEM_VALUE_DEFAULT_MAGDMG
        {
            get { return this.ITEM_VALUE_MAGDMG; }
            set { this.ITEM_VALUE_MAGDMG = value; }
        }

        public int ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB
        {
            get { return this.ITEM_VALUE_MAGIC_ATTACK_BFB; }
            set { this.ITEM_VALUE_MAGIC_ATTACK_BFB = value; }
        }

        /// <summary>
        /// The four mount properties map onto DMGMIN, DMGMAX, MOVE_SPEED and ATTACK_SPEED in that
        /// order, so a mount's values occupy its damage and speed slots. GetOtherNumericalString
        /// prints all four for ConfigId 30103.
        /// </summary>
        public int ITEM_VALUE_MOUNTS_DET
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        public int ITEM_VALUE_MOUNTS_ATTACK
        {
            get { return this.ITEM_VALUE_DMGMAX; }
            set { this.ITEM_VALUE_DMGMAX = value; }
        }

        public int ITEM_VALUE_MOUNTS_DAMAGE_ABSORPTION_BFB
        {
            get { return this.ITEM_VALUE_MOVE_SPEED; }
            set { this.ITEM_VALUE_MOVE_SPEED = value; }
        }

        public int ITEM_VALUE_MOUNTS_HP_MAX
        {
            get { return this.ITEM_VALUE_ATTACK_SPEED; }
            set { this.ITEM_VALUE_ATTACK_SPEED = value; }
        }

        /// <summary>
        /// Wing properties: DMGMIN holds the option bit mask. DMGMAX packs 2-bit levels for option
        /// bits 0–15, and MOVE_SPEED packs them for bits 16–31; GetWingsOptLevel unpacks them.
        /// </summary>
        public int ITEM_VALUE_WINGS_OPTION
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        public int ITEM_VALUE_WINGS_OPTION_LEVEL_A
        {
            get { return this.ITEM_VALUE_DMGMAX; }
            set { this.ITEM_VALUE_DMGMAX = value; }
        }

        public int ITEM_VALUE_WINGS_OPTION_LEVEL_B
        {
            get { return this.ITEM_VALUE_MOVE_SPEED; }
            set { this.ITEM_VALUE_MOVE_SPEED = value; }
        }

        /// <summary>
        /// Statue properties put scene id, x and y in the first three shared fields, the disappear
        /// time in DEF and the NPC config id in DEF_RATE. GetNumericalString reads all five for
        /// ConfigIds 23158 and 23169.
        /// </summary>
        public int ITEM_VALUE_STATUE_SCENE_ID
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        public int ITEM_VALUE_STATUE_POS_X
        {
            get { return this.ITEM_VALUE_DMGMAX; }
            set { this.ITEM_VALUE_DMGMAX = value; }
        }

        public int ITEM_VALUE_STATUE_POS_Y
        {
            get { return this.ITEM_VALUE_MOVE_SPEED; }
            set { this.ITEM_VALUE_MOVE_SPEED = value; }
        }

        public int ITEM_VALUE_STATUE_OVER_TIME
        {
            get { return this.ITEM_VALUE_DEF; }
            set { this.ITEM_VALUE_DEF = value; }
        }

        public int ITEM_VALUE_STATUE_ID
        {
            get { return this.ITEM_VALUE_DEF_RATE; }
            set { this.ITEM_VALUE_DEF_RATE = value; }
        }

        /// <summary>
        /// For gems, DMGMIN holds the Config_SocketItemOption id that GetGemOptions formats with
        /// the gem's level value.
        /// </summary>
        public int ITEM_VALUE_SOCKET_GEMS_PROP_ID
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        /// <summary>
        /// The three pet skill ids go through the DEFAULT_ aliases and so end up in DMGMIN, DMGMAX
        /// and MOVE_SPEED. They are get-only; write through the underlying alias instead.
        /// </summary>
        public int ITEM_VALUE_PET2_SKILL1
        {
            get { return this.ITEM_VALUE_DEFAULT_DMGMIN; }
        }

        public int ITEM_VALUE_PET2_SKILL2
        {
            get { return this.ITEM_VALUE_DEFAULT_DMGMAX; }
        }

        public int ITEM_VALUE_PET2_SKILL3
        {
            get { return this.ITEM_VALUE_DEFAULT_MOVE_SPEED; }
        }

        /// <summary>
        /// Shares DEF with ITEM_VALUE_DEFAULT_DEF and the statue disappear time. GetInlayOptions
        /// adds its fixed socket lines for type 24 whenever this is nonzero.
        /// </summary>
        public int ITEM_VALUE_MOUNTS_SOCK_ID
        {
            get { return this.ITEM_VALUE_DEF; }
            set { this.ITEM_VALUE_DEF = value; }
        }

        /// <summary>
        /// Pet values share DMGMIN and DMGMAX. PET_DOUBLE_EXP_TIME is compared with
        /// TimeHelper.ClientNowSeconds in GetNumericalString for type 23.
        /// </summary>
        public int ITEM_VALUE_PET_IS_ADVANCED
        {
            get { return this.ITEM_VALUE_DMGMIN; }
            set { this.ITEM_VALUE_DMGMIN = value; }
        }

        public int ITEM_VALUE_PET_DOUBLE_EXP_TIME
        {
            get { return this.ITEM_VALUE_DMGMAX; }
            set { this.ITEM_VALUE_DMGMAX = value; }
        }

        /// <summary>
        /// Total experience at which the next mount level is reached. With L = level + 1 the result
        /// is (L + 10) × L³ × 100. For level 2, L = 3 and the result is 13 × 27 × 100 = 35100.
        /// </summary>
        public int MOUNTS_NEXT_EXP
        {
            get
            {
                int nextLv = 1 + ITEM_VALUE_MOUNTS_LEVEL;
                return (nextLv + 10) * nextLv * nextLv * nextLv * 100;
            }
        }

        /// <summary>
        /// Baseline subtracted when showing progress. Levels 1 and below return 0. Otherwise the
        /// formula uses the current level, so level 2 gives 12 × 8 × 100 = 9600, and the tooltip
        /// divides by 35100 − 9600 = 25500.
        /// </summary>
        public int MOUNTS_LAST_EXP
        {
            get
            {
                int lastLv = ITEM_VALUE_MOUNTS_LEVEL - 1;
                if (lastLv <= 0)
                {
                    return 0;
                }
                else
                {
                    int curLv = ITEM_VALUE_MOUNTS_LEVEL;
                    return (curLv + 10) * curLv * curLv * curLv * 100;
                }
            }
        }

        /// <summary>
        /// Returns a list that starts with one empty string and then adds, in stored order, each
        /// base option whose Config_ItemOptionInfo has DisplayPos 1. The config Name is used as a
        /// format string with the option's Value as {0}. Options with no config row are skipped,
        /// and with no EquipmentAttr entry the result is just the leading blank. GetNumericalString
        /// lists the DisplayPos 0 options the same way.
        /// </summary>
        public List<string> GetPhyandSuckAttr()
        {
            List<string> TempOption1 = new List<string>();
            TempOption1.Clear();
            TempOption1.Add("");
            Struct_Item_Option item_Option = null;
            if (GlobalDataManager.EquipmentAttr.ContainsKey(UUID))
            {
                item_Option = GlobalDataManager.EquipmentAttr[UUID];
            }

            if (item_Option != null)
            {
                for (int i = 0; i < item_Option.OptionBase.Count; i++)
                {
                    Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(item_Option.OptionBase[i].PropID);
                    if (conOption != null)
                    {
                        if (conOption.DisplayPos == 1)
                        {
                            TempOption1.Add(
                                String.Format(
                                    conOption.Name,
                                    item_Option.OptionBase[i].Value
                                )
                            );
                        }
                    }
                }
            }

            return TempOption1;
        }

        /// <summary>
        /// Builds the socket tooltip lines from the UUID's option record. It adds one line per used
        /// socket, an optional socket-set bonus, a bonus block when five sockets share a level, and
        /// fixed lines for type 24 with a mount socket. The list always opens and ends with an
        /// empty string.
        /// </summary>
        public List<string> GetInlayOptions()
        {
            List<string> TempOption1 = new List<string>();
            TempOption1.Clear();
            TempOption1.Add("");
            Struct_Item_Option item_Option = null;
            if (GlobalDataManager.EquipmentAttr.ContainsKey(UUID))
            {
                item_Option = GlobalDataManager.EquipmentAttr[UUID];
            }

            if (item_Option != null)
            {
                for (int i = 0; i < item_Option.Socket.Count; i++)
                {
                    // A socket ConfigId of 0 produces nothing. UInt16.MaxValue marks an open
                    // socket and produces a numbered open-slot line using index + 1, so the first
                    // socket reads as 1. Any other value is looked up as a gem config id.
                    if(item_Option.Socket[i].ConfigId != 0)
                    {
                        if (item_Option.Socket[i].ConfigId == UInt16.MaxValue)
                        {
                            TempOption1.Add(
                                string.Format(
                                    "Ô {0} có thể khảm",
                                    (i + 1)
                                )
                            );
                        }
                        
                        if(item_Option.Socket[i].ConfigId != UInt16.MaxValue)
                        {
                            Config_SocketItemOption conGem =
                                ConfigComponent.Instance.GetItem<Config_SocketItemOption>(
                                    item_Option.Socket[i].ConfigId
                                );

                            // The gem line joins "Gem.", the element name from GetType and an
                            // opening parenthesis with the gem's Name. The literal text {0:G} in
                            // the name is replaced by the socket Value as a string, not run
                            // through string.Format, so a Value of 12 shows "12" in that place.
                            TempOption1.Add(
                                "Gem." + GetType(conGem.Type) + "("
                                +
                                conGem.Name.Replace(
                                    "{0:G}",
                                    item_Option.Socket[i].Value.ToString()
                                )
                            );
                        }
                    }
                }

                // The set bonus needs at least one socket and a nonzero
                // ITEM_VALUE_DEFAULT_SOCKET_SET, and it is preceded by a blank line.
                if(item_Option.Socket.Count != 0)
                {
                    if(ITEM_VALUE_DEFAULT_SOCKET_SET != 0)
                    {
                        Config_SocketItemOptionSet socSetConfig =
                            ConfigComponent.Instance.GetItem<Config_SocketItemOptionSet>(
                                ITEM_VALUE_DEFAULT_SOCKET_SET
                            );

                        TempOption1.Add("");
                        TempOption1.Add(
                            string.Format(
                                "Tăng {0} sức tấn công",
                                socSetConfig.Value
                            )
                        );
                    }
                }

                // The luck block requires exactly five sockets, a first socket that is neither
                // empty nor open, and an equal Level on all five. Sockets two to five are compared
                // by Level only.
                if (
                    item_Option.Socket.count == 5 
                    && item_Option.Socket[0].ConfigId != UInt16.MaxValue
                    && item_Option.Socket[0].ConfigId != 0
                ) {
                    int socLevel = item_Option.Socket[0].Level;

                    if(
                        socLevel == item_Option.Socket[1].Level
                        && socLevel == item_Option.Socket[2].Level
                        && socLevel == item_Option.Socket[3].Level
                        && socLevel == item_Option.Socket[4].Level
                    ) {
                        TempOption1.Add("");
                        TempOption1.Add("Thuộc tính May mắn");
                        TempOption1.Add("");
                        // Armor (GetInlayItemType 1) shows the GetLuckOptionTxt text for the
                        // shared level. Weapons (type 2) show socLevel × 10, worded as magic for
                        // staffs and physical otherwise, so five level-3 gems on a sword print 30.
                        // Other item types get only the heading.
                        if(GetInlayItemType() == 1)
                        {
                            string luckOptxt = GetLuckOptionTxt(socLevel);
                            TempOption1.Add(luckOptxt ?? "");
                        }

                        if(GetInlayItemType() == 2)
                        {
                            if(IsInlayMgcItem())
                            {
                                TempOption1.Add(
                                    string.Format(
                                        "+{0} Phép thuật",
                                        socLevel * 10
                                    )
                                );
                            }
                            else
                            {
                                TempOption1.Add(
                                    string.Format(
                                        "+{0} Sát thương vật lý",
                                        socLevel * 10
                                    )
                                );
                            }
                        }
                    }
                }

            }

            // Type 24 with a nonzero ITEM_VALUE_MOUNTS_SOCK_ID adds four fixed lines. This check
            // runs even when the UUID has no option record.
            if(ITEM_VALUE_TYPE == 24)
            {
                if(ITEM_VALUE_MOUNTS_SOCK_ID != 0)
                {
                    TempOption1.Add("Thuộc tính khảm");
                    TempOption1.Add("");
                    TempOption1.Add("100 Sát thương vật lý");
                    TempOption1.Add("+10% Sát thương kỹ năng cơ bản");
                    TempOption1.Add("20% Hấp thụ");
                    TempOption1.Add("100 Phòng thủ");
                }
            }

            TempOption1.Add("");
            return TempOption1;
        }

        /// <summary>
        /// Maps a shared socket level from 1 to 10 to its fixed text. Any other level yields an
        /// empty string, never null.
        /// </summary>
        public string GetLuckOptionTxt(int curlve)
        {
            string luckStr = "";
            switch (curlve)
            {
                case 1:
                    luckStr = "HP tối đa +2%";
                    break;
                case 2:
                    luckStr = "Hấp thụ 10%";
                    break;
                case 3:
                    luckStr = "Giảm sát thương 5%";
                    break;
                case 4:
                    luckStr = "2% Sát thương gấp đôi";
                    break;
                case 5:
                    luckStr = "1% Bỏ qua phòng thủ địch";
                    break;

                case 6:
                    luckStr = "HP tối đa +5%";
                    break;
                case 7:
                    luckStr = "Hấp thụ 20%";
                    break;
                case 8:
                    luckStr = "Giảm sát thương 10%";
                    break;
                case 9:
                    luckStr = "5% Sát thương gấp đôi";
                    break;
                case 10:
                    luckStr = "Bỏ qua phòng thủ địch";
                    break;
            }
            return luckStr;
        }

        /// <summary>
        /// Returns the element name for gem Type 1–6 and an empty string otherwise. This int
        /// overload sits beside object.GetType(), and a call with an int argument picks this one.
        /// </summary>
        public string GetType(int typeindex)
        {
            string luckStr = "";
            switch (typeindex)
            {
                case 1:
                    luckStr = "Hỏa";
                    break;
                case 2:
                    luckStr = "Thủy";
                    break;
                case 3:
                    luckStr = "Băng";
                    break;
                case 4:
                    luckStr = "Phong";
                    break;
                case 5:
                    luckStr = "Lôi";
                    break;
                case 6:
                    luckStr = "Thổ";
                    break;
            }
            return luckStr;
        }

        /// <summary>
        /// Returns the LevelN value of gem config configid for lev 1–10, widened to double. Any
        /// other lev, or a missing config row, gives 0.
        /// </summary>
        public double GetLeveValue(int lev, long configid)
        {
            double attval = 0;
            Config_SocketItemOption conGemp =
                            ConfigComponent.Instance.GetItem<Config_SocketItemOption>(
                                configid
                            );
            if (conGemp != null)
            {
                switch (lev)
                {
                    case 1:
                        attval = conGemp.Level1;
                        break;
                    case 2:
                        attval = conGemp.Level2;
                        break;
                    case 3:
                        attval = conGemp.Level3;
                        break;
                    case 4:
                        attval = conGemp.Level4;
                        break;
                    case 5:
                        attval = conGemp.Level5;
                        break;
                    case 6:
                        attval = conGemp.Level6;
                        break;
                    case 7:
                        attval = conGemp.Level7;
                        break;
                    case 8:
                        attval = conGemp.Level8;
                        break;
                    case 9:
                        attval = conGemp.Level9;
                        break;
                    case 10:
                        attval = conGemp.Level10;
                        break;
                }
            }
            return attval;
        }

        /// <summary>
        /// Adds the element and option lines only for a gem: ITEM_VALUE_SOCKET_GEMS_PROP_ID must be
        /// nonzero and ConfigId must be in GlobalDataManager.InlaGenms. The option text uses the
        /// value for the item's own ITEM_VALUE_LEVEL, so level 0 or a level above 10 shows 0.
        /// Otherwise only the leading blank is returned.
        /// </summary>
        public List<string> GetGemOptions()
        {
            List<string> TempOption1 = new List<string>();
            TempOption1.Clear();
            TempOption1.Add("");
            if (
                ITEM_VALUE_SOCKET_GEMS_PROP_ID != 0
                && GlobalDataManager.InlaGenms.Contains(ConfigId)
            ) {
                Config_SocketItemOption conGem =
                    ConfigComponent.Instance.GetItem<Config_SocketItemOption>(
                        ITEM_VALUE_SOCKET_GEMS_PROP_ID
                    );

                TempOption1.Add("Thuộc tính: " + GetType(conGem.Type));
                TempOption1.Add("");

                // double.ToString prints a whole value without a decimal point, so a Level3 value
                // of 15 appears as "15" where {0:G} stood.
                TempOption1.Add(
                    "Tùy chọn: "
                    +
                    conGem.Name.Replace(
                        "{0:G}",
                        GetLeveValue(
                            ITEM_VALUE_LEVEL,
                            ITEM_VALUE_SOCKET_GEMS_PROP_ID
                        ).ToString()
                    )
                );
            }
            return TempOption1;
        }

        /// <summary>
        /// Builds the upper tooltip block: an attached skill name, then exactly one of the mount,
        /// type 18/19, statue, type-23 timer or general stat branches, then DisplayPos 0 options,
        /// durability, level and stat requirements, and quantity. Requirement lines compare against
        /// UnitEntityComponent.Instance.LocalRole, so the same item reads differently for different
        /// characters.
        /// </summary>
        public List<string> GetNumericalString()
        {
            List<string> TempOption1 = new List<string>();
            if (ITEM_VALUE_SKILL != 0)
            {
                Config_Skill skillConfig = ConfigComponent.Instance.GetItem<Config_Skill>(ITEM_VALUE_SKILL);
                if (skillConfig != null && skillConfig.Name != null)
                {
                    TempOption1.Add("Kỹ năng kèm theo: " + skillConfig.Name);
                }
            }
            // ConfigId 30103 shows its level and its progress within that level. With level 2 and
            // 20000 total experience the progress line reads 10400/25500 (20000 − 9600 over 35100
            // − 9600).
            if(ConfigId == 30103)
            {
                TempOption1.Add("<color=#7FB2FF>Thú cưỡi</color>");
                TempOption1.Add(String.Format("Kinh nghiệm: {0}/{1}",ITEM_VALUE_MOUNTS_EXP - MOUNTS_LAST_EXP, MOUNTS_NEXT_EXP - MOUNTS_LAST_EXP));
                TempOption1.Add(String.Format("Cấp: {0}", ITEM_VALUE_MOUNTS_LEVEL));
            }
            else if(ITEM_VALUE_TYPE == 18 || ITEM_VALUE_TYPE == 19)
            {
                
                // For types 18 and 19 only the defense value is listed; damage, speed and
                // defense-rate lines are never added on this path.
                if (ITEM_VALUE_DEFAULT_DEF != 0)
                {
                    TempOption1.Add(String.Format("Phòng thủ: {0}", ITEM_VALUE_DEFAULT_DEF));
                }
            }
            else
            {
                // The statue branch needs ConfigId 23158 or 23169 plus a nonzero scene id and x.
                // Its NPC and scene config rows supply the name and place text.
                if ((ConfigId == 23158 || ConfigId == 23169) && ITEM_VALUE_STATUE_SCENE_ID != 0 && ITEM_VALUE_STATUE_POS_X != 0)
                {
                    Config_NPC npcconfig = ConfigComponent.Instance.GetItem<Config_NPC>(ITEM_VALUE_STATUE_ID);
                    Config_SceneInfo sceneconfig = ConfigComponent.Instance.GetItem<Config_SceneInfo>(ITEM_VALUE_STATUE_SCENE_ID);
                    // Dividing the shifted UTC tick count by 10,000,000 ticks per second gives
                    // whole seconds. Subtracting that from the stored disappear time leaves the
                    // seconds remaining.
                    int i = (int)ITEM_VALUE_STATUE_OVER_TIME - (int)((DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000);
                    // Only minutes and seconds within the current hour are kept, and two seconds
                    // are then removed. For example, 3725 seconds left becomes 125, that is 2 min
                    // 5 s, which shows as 2:3 because the format does not pad seconds.
                    TimeSpan ts = new TimeSpan(0, (i % 3600) / 60, (i % 3600) % 60);
                    
                    ts = ts - new TimeSpan(0, 0, 2);                        
                    string timestr = string.Format("{0}:{1}", ts.Minutes, ts.Seconds);
                    TempOption1.Add("");
                    TempOption1.Add("<color=red>" + npcconfig.NPCName + "\n</color>Xuất hiện tại <color=green>" + sceneconfig.SceneName + "</color>");
                    TempOption1.Add(String.Format("Tọa độ <color=yellow>({0},{1})</color>", ITEM_VALUE_STATUE_POS_X, ITEM_VALUE_STATUE_POS_Y));
                    TempOption1.Add("Tượng <color=red>[" + timestr + "]</color> trước khi biến mất");
                    TempOption1.Add("");
                }
                else if(ITEM_VALUE_TYPE == 23)
                {
                    // Seconds of double experience left; the block is added only while this is
                    // positive. For example, 90061 seconds splits into 1 day, 1 hour, 1 minute and
                    // 1 second.
                    long leftTime = ITEM_VALUE_PET_DOUBLE_EXP_TIME - TimeHelper.ClientNowSeconds();
                    if(leftTime > 0)
                    {
                        TempOption1.Add("");
                        TempOption1.Add(string.Format("<color=#C0C000>Thời gian còn lại x2 kinh nghiệm {0} ngày {1} giờ {2} phút {3} giây</color>",
                            leftTime / 60 / 60 / 24,
                            leftTime % (60 * 60 * 24) / 60 / 60,
                            leftTime % (60 * 60) / 60,
                            leftTime % 60));
                        TempOption1.Add("");
                    }
                }
                else
                {
                    // The damage range appears when either bound is nonzero, except for type 25
                    // and for ids in InlaGenms, which use DMGMIN/DMGMAX through their own aliases.
                    if (ITEM_VALUE_DEFAULT_DMGMIN != 0 || ITEM_VALUE_DEFAULT_DMGMAX != 0)
                    {
                        if(ITEM_VALUE_TYPE != 25)
                        {
                            
                            if(ITEM_VALUE_TYPE == 23)
                            {
                                TempOption1.Add(String.Format("Sát thương: {0} ~ {1}", ITEM_VALUE_DEFAULT_DMGMIN, ITEM_VALUE_DEFAULT_DMGMAX));
                            }
                            else
                            {
                                if(!GlobalDataManager.InlaGenms.Contains(ConfigId))
                                {
                                    TempOption1.Add(String.Format("Sát thương vũ khí: {0} ~ {1}", ITEM_VALUE_DEFAULT_DMGMIN, ITEM_VALUE_DEFAULT_DMGMAX));
                                }
                            }
                            
                        }
                    }
                    // Types 24 and 25 reuse these shared fields for other values, so their speed
                    // and defense lines are suppressed. For every other type each line appears
                    // only when its value is nonzero.
                    if(ITEM_VALUE_TYPE != 24 && ITEM_VALUE_TYPE != 25)
                    {
                        // Move speed
                        if (ITEM_VALUE_MOVE_SPEED != 0)
                        {
                            TempOption1.Add(String.Format("Tốc độ di chuyển: {0}", ITEM_VALUE_MOVE_SPEED));
                        }
                        // Attack speed
                        if (ITEM_VALUE_DEFAULT_ATTACK_SPEED != 0)
                        {
                            TempOption1.Add(String.Format("Tốc độ đánh: {0}", ITEM_VALUE_DEFAULT_ATTACK_SPEED));
                        }
                        // Defense
                        if (ITEM_VALUE_DEFAULT_DEF != 0)
                        {
                            TempOption1.Add(String.Format("Phòng thủ: {0}", ITEM_VALUE_DEFAULT_DEF));
                        }
                        // Defense rate
                        if (ITEM_VALUE_DEFAULT_DEF_RATE != 0)
                        {
                            TempOption1.Add(String.Format("Tỉ lệ phòng thủ: {0}", ITEM_VALUE_DEFAULT_DEF_RATE));
                        }
                        
                    }
                    // Type 3 shows this percentage as a different bonus line in
                    // GetOtherNumericalString, so it is left out here.
                    if (ITEM_VALUE_TYPE != 3 && ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB != 0)
                    {
                        TempOption1.Add(String.Format("Cường hóa phép: {0}%", ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB));
                    }
                }
            }
            
            // Same EquipmentAttr lookup as GetPhyandSuckAttr, but only options whose config has
            // DisplayPos 0 are listed here.
            Struct_Item_Option item_Option = null;
            if (GlobalDataManager.EquipmentAttr.ContainsKey(UUID))
            {
                item_Option = GlobalDataManager.EquipmentAttr[UUID];
            }
            if (item_Option != null)
            {
                for (int i = 0; i < item_Option.OptionBase.Count; i++)
                {
                    Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(item_Option.OptionBase[i].PropID);
                    if (conOption != null)
                    {
                        if (conOption.DisplayPos == 0)
                        {
                            TempOption1.Add(
                                String.Format(
                                    conOption.Name,
                                    item_Option.OptionBase[i].Value
                                )
                            );
                        }
                    }
                }
            }

            // Durability is shown as current/maximum and only when a maximum is set.
            if (ITEM_VALUE_DUR_MAX != 0)
            {
                TempOption1.Add(string.Format("Độ bền: [{0}/{1}]", ITEM_VALUE_DUR, ITEM_VALUE_DUR_MAX));
            }

            RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
            // Items matched by IsBlessTheArchangel skip the level check and get a fixed line.
            // Otherwise a nonzero ITEM_VALUE_LVI is compared with the local role's level.
            if (IsBlessTheArchangel())
            {
                TempOption1.Add( "<color=#FFD000>Không yêu cầu cấp</color>");
            } else if(ITEM_VALUE_LVI != 0)
                {
                // Mythical wings and weapons take their own branch, which adds the same lines as
                // the general branch below.
                if (
                    IsMythicalWings()
                    || IsMythicalWeapon()
                ) {
                    if (localRole.Property.ENTITY_PROP_LEVEL >= ITEM_VALUE_LVI)
                    {
                        TempOption1.Add(String.Format("Cấp trang bị: {0}", ITEM_VALUE_LVI));
                    }
                    else
                    {
                        // When the role is short, two lines in CANOT_WEAR_COLOR show the
                        // requirement and the gap. A requirement of 150 against a level-120 role
                        // shows a gap of 30.
                        TempOption1.Add(string.Format("<color={0}>Cấp trang bị: {1}</color>",CANOT_WEAR_COLOR, ITEM_VALUE_LVI));
                        TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} cấp)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_LVI - localRole.Property.ENTITY_PROP_LEVEL)));
                    }
                } else if(localRole.Property.ENTITY_PROP_LEVEL >= ITEM_VALUE_LVI)
                {
                    TempOption1.Add(String.Format("Cấp trang bị: {0}", ITEM_VALUE_LVI));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Cấp trang bị: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_LVI));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} cấp)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_LVI - localRole.Property.ENTITY_PROP_LEVEL)));
                }

               
            }
            // Each stat requirement follows the same pattern: a plain line when the role meets it,
            // or a colored requirement plus the missing amount. For example, 200 strength required
            // with 170 owned shows 30 missing.
            if (ITEM_VALUE_STR != 0)
            {
               
                if (localRole.Property.ENTITY_PROP_STR >= ITEM_VALUE_STR)
                {
                    TempOption1.Add(String.Format("Yêu cầu Sức mạnh: {0}", ITEM_VALUE_STR));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Yêu cầu Sức mạnh: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_STR));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} Sức mạnh)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_STR - localRole.Property.ENTITY_PROP_STR)));
                }
            }
            if (ITEM_VALUE_AGI != 0)
            {
                if (localRole.Property.ENTITY_PROP_AGI >= ITEM_VALUE_AGI)
                {
                    TempOption1.Add(String.Format("Yêu cầu Nhanh nhẹn: {0}", ITEM_VALUE_AGI));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Yêu cầu Nhanh nhẹn: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_AGI));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} Nhanh nhẹn)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_AGI - localRole.Property.ENTITY_PROP_AGI)));

                }
            }
            if (ITEM_VALUE_ENE != 0)
            {
                if (localRole.Property.ENTITY_PROP_ENE >= ITEM_VALUE_ENE)
                {
                    TempOption1.Add(String.Format("Yêu cầu Năng lượng: {0}", ITEM_VALUE_ENE));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Yêu cầu Năng lượng: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_ENE));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} Năng lượng)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_ENE - localRole.Property.ENTITY_PROP_ENE)));
                }
            }
            if (ITEM_VALUE_VIT != 0)
            {
                if (localRole.Property.ENTITY_PROP_VIT >= ITEM_VALUE_VIT)
                {
                    TempOption1.Add(String.Format("Yêu cầu Thể lực: {0}", ITEM_VALUE_VIT));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Yêu cầu Thể lực: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_VIT));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} Thể lực)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_VIT - localRole.Property.ENTITY_PROP_VIT)));
                }
            }
            if (ITEM_VALUE_COM != 0)
            {
                if (localRole.Property.ENTITY_PROP_COM >= ITEM_VALUE_COM)
                {
                    TempOption1.Add(String.Format("Yêu cầu Chỉ huy: {0}", ITEM_VALUE_COM));
                }
                else
                {
                    TempOption1.Add(string.Format("<color={0}>Yêu cầu Chỉ huy: {1}</color>", CANOT_WEAR_COLOR, ITEM_VALUE_COM));
                    TempOption1.Add(string.Format("<color={0}>(Cần thêm {1} Chỉ huy)</color>", CANOT_WEAR_COLOR, (ITEM_VALUE_COM - localRole.Property.ENTITY_PROP_COM)));
                }
            }
            // Quantity is listed only for stacks larger than one.
            if (ITEM_VALUE_QUANTITY > 1)
            
            {
                TempOption1.Add(String.Format("Số lượng: {0}", ITEM_VALUE_QUANTITY));
            }

            return TempOption1;
        }

        /// <summary>
        /// Builds the lower tooltip block in a fixed order: type-3 bonus, ConfigId-specific lines,
        /// 380 and rebirth options, the EItemOpt bonus, HP_140, luck bits, excellent options, wing
        /// options, the set section, type-25 info, the config prompt and the expiry time. While
        /// doing so it refills the static EquipmentSetConfigIds. It finishes by collapsing runs of
        /// empty strings.
        /// </summary>
        public List<string> GetOtherNumericalString()
        {
            List<string> TempOption1 = new List<string>();

            Struct_Item_Option equipmentOption = null;
            if (GlobalDataManager.EquipmentAttr.ContainsKey(UUID))
            {
                equipmentOption = GlobalDataManager.EquipmentAttr[UUID];
            }

            TempOption1.Add("");
            // For type 3, ITEM_VALUE_MAGIC_ATTACK_BFB is shown here as a percentage line instead
            // of the magic line in GetNumericalString.
            if (ITEM_VALUE_TYPE == 3 && ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB != 0)
            {
                TempOption1.Add(string.Format("<color={0}><b>(Ưng) Tăng sát thương thú cưng {1}%</b></color>", ZHUOYUE_COLOR, ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB));
                TempOption1.Add("");                
            }
            // Hard-coded ConfigIds get fixed bonus text. 30103 instead prints its mount alias
            // values; for example, its first line reads ITEM_VALUE_DMGMIN through
            // ITEM_VALUE_MOUNTS_DET.
            switch (ConfigId)
            {
                case 23063:
                    TempOption1.Add("<color=#2ca9e1>Vật công, Ma công, Nguyền +30%</color>");
                    TempOption1.Add("<color=#2ca9e1>Tỉ lệ rơi Zen +30%</color>");
                    TempOption1.Add("<color=#2ca9e1>Kinh nghiệm diệt quái +20%</color>");
                    TempOption1.Add("Tự nhặt Zen");
                    break;
                case 23064:
                    TempOption1.Add("<color=#2ca9e1>Hấp thụ sát thương quái 30%</color>");
                    TempOption1.Add("<color=#2ca9e1>Tỉ lệ rơi Zen +30%</color>");
                    TempOption1.Add("<color=#2ca9e1>Kinh nghiệm diệt quái +20%</color>");
                    TempOption1.Add("Tự nhặt Zen");
                    break;
                case 23308:
                    TempOption1.Add("<color=#2ca9e1>Vật công, Ma công, Nguyền +10%</color>");
                    TempOption1.Add("<color=#2ca9e1>Kinh nghiệm diệt quái +10%</color>");
                    TempOption1.Add("Tự nhặt Zen");
                    break;
                case 23309:
                    TempOption1.Add("<color=#2ca9e1>Hấp thụ sát thương quái 10%</color>");
                    TempOption1.Add("<color=#2ca9e1>Kinh nghiệm diệt quái +10%</color>");
                    TempOption1.Add("Tự nhặt Zen");
                    break;
                case 30103:
                    TempOption1.Add(String.Format("<color={0}>Tăng phòng thủ +{1}</color>", ZHUOYUE_COLOR, ITEM_VALUE_MOUNTS_DET));
                    TempOption1.Add(String.Format("<color={0}>Tăng vật công +{1}</color>", ZHUOYUE_COLOR, ITEM_VALUE_MOUNTS_ATTACK));
                    TempOption1.Add(String.Format("<color={0}>Tăng HP tối đa +{1}</color>", ZHUOYUE_COLOR, ITEM_VALUE_MOUNTS_HP_MAX));
                    TempOption1.Add(String.Format("<color={0}>Hấp thụ {1}% sát thương</color>", ZHUOYUE_COLOR, ITEM_VALUE_MOUNTS_DAMAGE_ABSORPTION_BFB));
                    TempOption1.Add(String.Format("<color={0}>Trong túi, nhấn giữ để dùng.</color>", ZHUOYUE_COLOR));
                    TempOption1.Add("");
                    break;
            }

            if (equipmentOption != null)
            {
                // 380 options are colored with ATTR380_COLOR. The blank separator is added only
                // when the first entry has a config row, so a missing first row also drops the
                // separator.
                for (int i = 0; i < equipmentOption.Option380.Count; i++)
                {
                    Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(equipmentOption.Option380[i].PropID);
                    if (conOption != null)
                    {
                        if (i == 0)
                        {
                            TempOption1.Add("");
                        }
                        TempOption1.Add("<color=" + ATTR380_COLOR + ">" + String.Format(conOption.Name, equipmentOption.Option380[i].Value) + "</color>");
                    }
                }
            }
            if (equipmentOption != null)
            {
                // Rebirth options get a trailing blank after the last entry, but only if that
                // entry's config row exists.
                for (int i = 0; i < equipmentOption.OptionRebirth.Count; i++)
                {
                    Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(equipmentOption.OptionRebirth[i].PropID);
                    if (conOption != null)
                    {
                        TempOption1.Add("<color=" + ATTRCHONGSHENG_COLOR + ">" + String.Format(conOption.Name, equipmentOption.OptionRebirth[i].Value) + "</color>");
                        if (i == (equipmentOption.OptionRebirth.Count - 1))
                        {
                            TempOption1.Add("");
                        }
                    }
                }
            }

            {
                // The EItemOpt line scales ITEM_VALUE_OPT_LEVEL by a per-option multiplier. For
                // example, DEFENCE_49 at level 7 prints 7 × 7 = 49. INCREASE_EXP_RATE_4 uses 1 +
                // level / 2 with integer division, so level 7 prints 4. An EItemOpt value without
                // a case adds nothing.
                if (ITEM_VALUE_OPT_LEVEL > 0) 
                {
                    switch ((EItemOpt)(ITEM_VALUE_OPT))
                    {
                        case EItemOpt.ATTACK: TempOption1.Add(string.Format("<color={0}>Sát thương vật lý thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 4)); break;
                        case EItemOpt.MAGIC_ATTACK: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 4)); break;
                        case EItemOpt.DEFENCE_RATE: TempOption1.Add(string.Format("<color={0}>Tỉ lệ phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 4)); break;
                        case EItemOpt.DEFENCE: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 4)); break;
                        case EItemOpt.HP_AUTO_RECOVERY: TempOption1.Add(string.Format("<color={0}>Hồi HP tự động thêm {1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.MAGIC_ATTACK_BFB: TempOption1.Add(string.Format("<color={0}>Sức mạnh phép thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.INCREASE_EXPERIENCE_RATE: TempOption1.Add(string.Format("<color={0}>Kinh nghiệm thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.DEFENCE_BFB: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.ATTACK_SPEED: TempOption1.Add(string.Format("<color={0}>Tốc độ đánh thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.ATTACK_BFB: TempOption1.Add(string.Format("<color={0}>Tấn công thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.DEFENCE_14: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.HP_49: TempOption1.Add(string.Format("<color={0}>HP thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 7)); break;
                        case EItemOpt.MAGIC_ATTACK_BFB_28: TempOption1.Add(string.Format("<color={0}>Sức mạnh phép thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 4)); break;
                        case EItemOpt.HP_AUTO_RECOVERY_BFB_7: TempOption1.Add(string.Format("<color={0}>Hồi HP thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.DEFENCE_49: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 7)); break;
                        case EItemOpt.DEFENCE_70: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 10)); break;
                        case EItemOpt.DEFENCE_35: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 5)); break;
                        case EItemOpt.MAGIC_ATTACK_BFB_14: TempOption1.Add(string.Format("<color={0}>Sức mạnh phép thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.MAGIC_ATTACK_BFB_21: TempOption1.Add(string.Format("<color={0}>Sức mạnh phép thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 3)); break;
                        case EItemOpt.MAGIC_ATTACK_BFB_42: TempOption1.Add(string.Format("<color={0}>Sức mạnh phép thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 6)); break;
                        case EItemOpt.INCREASE_EXP_RATE_14: TempOption1.Add(string.Format("<color={0}>Kinh nghiệm thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.INCREASE_EXP_RATE_21: TempOption1.Add(string.Format("<color={0}>Kinh nghiệm thêm +{1}%</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 3)); break;
                        case EItemOpt.INCREASE_EXP_RATE_4: TempOption1.Add(string.Format("<color={0}>Kinh nghiệm thêm +{1}%</color>", ATTROPT_COLOR, 1 + (ITEM_VALUE_OPT_LEVEL / 2))); break;
                        case EItemOpt.DEFENCE_42: TempOption1.Add(string.Format("<color={0}>Phòng thủ thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 6)); break;
                        case EItemOpt.ATTACK_SPEED_14: TempOption1.Add(string.Format("<color={0}>Tốc độ đánh thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.ATTACK_SPEED_21: TempOption1.Add(string.Format("<color={0}>Tốc độ đánh thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 3)); break;
                        case EItemOpt.ATTACK_14: TempOption1.Add(string.Format("<color={0}>Sát thương vật lý thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.ATTACK_42: TempOption1.Add(string.Format("<color={0}>Sát thương vật lý thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 6)); break;
                        case EItemOpt.ATTACK_61: TempOption1.Add(string.Format("<color={0}>Sát thương vật lý thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 8)); break;
                        case EItemOpt.MAGIC_ATTACK_7: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL)); break;
                        case EItemOpt.MAGIC_ATTACK_14: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 2)); break;
                        case EItemOpt.MAGIC_ATTACK_21: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 3)); break;
                        case EItemOpt.MAGIC_ATTACK_42: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 6)); break;
                        case EItemOpt.MAGIC_ATTACK_61: TempOption1.Add(string.Format("<color={0}>Sát thương phép thêm +{1}</color>", ATTROPT_COLOR, ITEM_VALUE_OPT_LEVEL * 8)); break;
                    }
                }

            }

            // HP_140 is independent of the option switch above and is printed whenever it is
            // positive.
            if(HP_140 > 0)
            {
                TempOption1.Add(string.Format("<color={0}>HP thêm +{1}</color>", ATTROPT_COLOR, HP_140));
            }

            // Both luck bits are tested independently, and the group is wrapped in blank lines
            // whenever any bit is set.
            if(ITEM_VALUE_LUCKY_ATTRIBUTE != 0)
            {
                TempOption1.Add("");
                if ((ITEM_VALUE_LUCKY_ATTRIBUTE & 1) == 1)
                {
                    TempOption1.Add(string.Format("<color={0}>May mắn (Tỷ lệ chí mạng +5%)</color>", LUCKY_COLOR));
                }
                if ((ITEM_VALUE_LUCKY_ATTRIBUTE & 2) == 2)
                {
                    TempOption1.Add(string.Format("<color={0}>May mắn (Tỷ lệ thành công Ngọc Linh Hồn +25%)</color>", LUCKY_COLOR));
                }
                TempOption1.Add("");
            }

            if(equipmentOption != null)
            {
                // PropIDs 10/11 and 12/13 print fixed text chosen by type 9 or by the ConfigId
                // lists. The first list gets the magic wording; the second list and every other id
                // get the physical wording. Any other PropID is formatted from its config Name and
                // skipped when that row is missing. A blank follows the last entry.
                if (equipmentOption.OptionExcellent.Count > 0)
                {
                    TempOption1.Add("");
                }
                for (int i = 0; i < equipmentOption.OptionExcellent.Count; i++)
                {
                    Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(equipmentOption.OptionExcellent[i].PropID);
                    if(equipmentOption.OptionExcellent[i].PropID == 10 
                        || equipmentOption.OptionExcellent[i].PropID == 11)

                    {
                        if (ITEM_VALUE_TYPE == 9)
                        {
                            TempOption1.Add("<color=#7FB2FF>Tăng sát thương phép +Cấp nhân vật/20</color>");
                        }
                        else
                        {
                            switch (ConfigId)
                            {
                                case 23011:
                                case 23024:
                                case 23026:
                                case 23206:
                                case 42000:
                                case 42001:
                                case 42002:
                                    TempOption1.Add("<color=#7FB2FF>Tăng sát thương phép +Cấp nhân vật/20</color>");
                                    break;
                                case 23012:
                                case 23025:
                                case 23027:
                                case 23205:
                                case 43000:
                                case 43001:
                                case 43002:
                                    TempOption1.Add("<color=#7FB2FF>Tăng sát thương vật lý +Cấp nhân vật/20</color>");
                                    break;

                                default:
                                    TempOption1.Add("<color=#7FB2FF>Tăng sát thương vật lý +Cấp nhân vật/20</color>");
                                    break;
                            }
                        }
                    }
                    else if(
                        equipmentOption.OptionExcellent[i].PropID == 12
                        || equipmentOption.OptionExcellent[i].PropID == 13
                      )
                    {
                        if (ITEM_VALUE_TYPE == 9)
                        {
                            TempOption1.Add("<color=#7FB2FF>Tăng sát thương phép +2%</color>");
                        }
                        else
                        {
                            switch (ConfigId)
                            {
                                case 23011:
                                case 23024:
                                case 23026:
                                case 23206:
                                case 42000:
                                case 42001:
                                case 42002:
                                    TempOption1.Add("<color=#7FB2FF>Tăng sát thương phép +2%</color>");
                                    break;
                                case 23012:
                                case 23025:
                                case 23027:
                                case 23205:
                                case 43000:
                                case 43001:
                                case 43002:
                                    TempOption1.Add("<color=#7FB2FF>Tăng vật công +2%</color>");
                                    break;

                                default:
                                    TempOption1.Add("<color=#7FB2FF>Tăng vật công +2%</color>");
                                    break;
                            }
                        }
                    }
                    else
                    {
                        if(conOption != null)
                        {
                            TempOption1.Add("<color=" + ATTROPT_COLOR + ">" + String.Format(conOption.Name, equipmentOption.OptionExcellent[i].Value) + "</color>");
                        }
                    }
                    
                    if(i == equipmentOption.OptionExcellent.Count - 1)
                    {
                        TempOption1.Add("");
                    }
                }
            }
           
            // Wing options apply only to types 18 and 19 with a nonzero mask. Each set bit adds
            // one line. The 2-bit level from GetWingsOptLevel is always 0–3 and indexes a
            // four-entry table, so a level of 2 in the {3, 5, 7, 10} table prints 7.
            if (ITEM_VALUE_WINGS_OPTION != 0)
            {
                if (ITEM_VALUE_TYPE == 18 || ITEM_VALUE_TYPE == 19)
                {
                    TempOption1.Add("");
                    if ((ITEM_VALUE_WINGS_OPTION & 1) == 1)
                    {
                        int[] values = { 3, 5, 6, 7 };
                        TempOption1.Add(string.Format("<color={0}>Tăng tỉ lệ bỏ qua phòng thủ địch {1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.ATTACK_IGNORES_DEFENCE_PROBABILITY_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 2) == 2)
                    {
                        TempOption1.Add(string.Format("<color={0}>Tăng tỉ lệ bỏ qua phòng thủ địch 5%</color>", ATTROPT_COLOR));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 4) == 4)
                    {
                        // The HP, mana and command bonuses ignore the packed levels and scale with
                        // ITEM_VALUE_LEVEL instead. Level 9 gives 50 + 45 = 95.
                        TempOption1.Add(string.Format("<color={0}>HP tối đa +{1}</color>", ATTROPT_COLOR, 50 + ITEM_VALUE_LEVEL * 5));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 8) == 8)
                    {
                        TempOption1.Add(string.Format("<color={0}>Mana tối đa +{1}</color>", ATTROPT_COLOR, 50 + ITEM_VALUE_LEVEL * 5));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 16) == 16)
                    {
                        TempOption1.Add(string.Format("<color={0}>Chỉ huy +{1}</color>", ATTROPT_COLOR, 10 + ITEM_VALUE_LEVEL * 5));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 32) == 32)
                    {
                        int[] values = {3, 5, 6, 7};
                        TempOption1.Add(string.Format("<color={0}>Tỉ lệ hồi đầy Mana +{1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.CHANCE_TO_FULLY_RECOVER_MANA_PCT_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 64) == 64)
                    {
                        int[] values = {3, 5, 6, 7};
                        TempOption1.Add(string.Format("<color={0}>Tỉ lệ hồi đầy HP +{1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.CHANCE_OF_FULL_RECOVERY_OF_LIFE_PCT_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 128) == 128)
                    {
                        int[] values = { 3, 5, 6, 7 };
                        TempOption1.Add(string.Format("<color={0}>Tỉ lệ phản đòn +{1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.REBOUND_ATTACK_PCT_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 256) == 256)
                    {
                        int[] values = { 3, 5, 7, 10 };
                        TempOption1.Add(string.Format("<color={0}>Tỉ lệ sát thương Hoàn hảo +{1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.EXCELLENT_HIT_PCT_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 512) == 512)
                    {
                        int[] values = {3, 5, 6, 7};
                        TempOption1.Add(string.Format("<color={0}>Tỉ lệ sát thương gấp đôi +{1}%</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.DOUBLE_DAMAGE_PCT_3)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 1024) == 1024)
                    {
                        int[] values = {5, 7, 9, 12};
                        TempOption1.Add(string.Format("<color={0}>Tốc độ đánh (phép) +{1}</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.ATTACK_SPEED_5)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 2048) == 2048)
                    {
                        int[] values = { 10, 25, 40, 65 };
                        TempOption1.Add(string.Format("<color={0}>Sức mạnh +{1}</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.STR_10)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 4096) == 4096)
                    {
                        int[] values = { 10, 25, 40, 65 };
                        TempOption1.Add(string.Format("<color={0}>Thể lực +{1}</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.VIT_10)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 8192) == 8192)
                    {
                        int[] values = { 10, 25, 40, 65 };
                        TempOption1.Add(string.Format("<color={0}>Năng lượng +{1}</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.ENE_10)]));
                    }
                    if ((ITEM_VALUE_WINGS_OPTION & 16384) == 16384)
                    {
                        int[] values = { 10, 25, 40, 65 };
                        TempOption1.Add(string.Format("<color={0}>Nhanh nhẹn +{1}</color>", ATTROPT_COLOR, values[GetWingsOptLevel(EItemWingsOpt.AGI_10)]));
                    }
                    TempOption1.Add("");
                }
            }

            // The set section starts from the Config_ItemSetInfo row for ITEM_VALUE_SET_ID; a null
            // row skips the whole section.
            Config_ItemSetInfo currConfig = ConfigComponent.Instance.GetItem<Config_ItemSetInfo>(ITEM_VALUE_SET_ID);

            // Local function that maps a piece count from 2 to 10 to the matching OptIds array of
            // currConfig and returns null for other counts. It captures currConfig, and the loop
            // below calls it only inside the non-null branch.
            int[] GetOptIds(int count)
            {
                switch (count)
                {
                    case 2:
                        return currConfig.OptIds2;
                    case 3:
                        return currConfig.OptIds3;
                    case 4:
                        return currConfig.OptIds4;
                    case 5:
                        return currConfig.OptIds5;
                    case 6:
                        return currConfig.OptIds6;
                    case 7:
                        return currConfig.OptIds7;
                    case 8:
                        return currConfig.OptIds8;
                    case 9:
                        return currConfig.OptIds9;
                    case 10:
                        return currConfig.OptIds10;
                    default:
                        return null;
                }
            }

            if (currConfig != null)
            {
                TempOption1.Add("");
                TempOption1.Add("<color=#00FF00>Bộ " + currConfig.Name + "</color>");

                long anyItemConfId = 0;
                // This call must come before the ItemIds loop. It clears and refills the static
                // EquipmentSetConfigIds with the config ids of worn items in the same set, and the
                // loop reads that collection to color each piece.
                int setCount = GetEquipmentItemSetCount(this, EquipmentSetConfigIds, out anyItemConfId);
                bool isOn = IsEquipmentOn(this);
                // When this item is worn and a worn piece matches AnyItemIds, the any-item line
                // names that piece, or shows null(id) if it has no Config_Equipment row. Otherwise
                // the line falls back to AnyName in the inactive color.
                if (currConfig.AnyItemIds.Length != 0)
                {
                    if (anyItemConfId != 0 && isOn)
                    {
                        Config_Equipment anyItemConf = ConfigComponent.Instance.GetItem<Config_Equipment>(anyItemConfId);
                        if (anyItemConf != null)
                        {
                            TempOption1.Add("<color=#00FF00>" + currConfig.Name + " " + anyItemConf.Name + "</color>");
                        }
                        else
                        {
                            TempOption1.Add(
                                String.Format("<color={0}>null({1})</color>", SET_COLOR, anyItemConfId)
                            );
                        }

                    }
                    else
                    {
                        TempOption1.Add("<color=#808A87>" + currConfig.Name + " " + currConfig.AnyName + "</color>");
                    }
                }


                // Each listed piece is active-colored when its config id is among the worn ids and
                // gray otherwise. A null placeholder stands in when the equipment config row is
                // missing.
                foreach (int itemConfigId in currConfig.ItemIds)
                {
                    Config_Equipment eItemConf = ConfigComponent.Instance.GetItem<Config_Equipment>(itemConfigId);
                    if (EquipmentSetConfigIds.Contains(itemConfigId) && EquipmentSetConfigIds.Contains(itemConfigId))
                    {
                        if (eItemConf != null)
                        {
                            TempOption1.Add("<color=#00FF00>" + currConfig.Name + " " + eItemConf.Name + "</color>");
                        }else
                        {
                            TempOption1.Add(
                                String.Format("<color={0}>null</color>", SET_COLOR)
                            );
                        }

                    }
                    else
                    {
                        if (eItemConf != null)
                        {
                            TempOption1.Add("<color=#808A87>" + currConfig.Name + " " + eItemConf.Name + "</color>");
                        }
                        else
                        {
                            TempOption1.Add("<color=#808A87>null</color>");
                        }
   
                    }

                }

                TempOption1.Add("");
                // Each tier from 2 to 10 with a non-empty option list gets a heading. Its options
                // are active-colored only when the worn piece count reaches the tier and this item
                // is worn. With 3 matching pieces, tiers 2 and 3 light up and tier 4 and above
                // stay gray.
                for (int i = 2; i <= 10; ++i)
                {
                    //Get set effect attribution
                    int[] optids = GetOptIds(i);
                    if (optids.Length != 0)
                    {
                        TempOption1.Add(string.Format("<color={0}>Hiệu ứng bộ ({1} món)</color>", SET_COLOR, i));
                        foreach (int optid in optids)
                        {
                            Config_ItemOptionInfo conOption = ConfigComponent.Instance.GetItem<Config_ItemOptionInfo>(optid);
                            string strink;
                            if (conOption != null)
                            {
                                // Set option text formats the config Name with Value0. An unknown
                                // option id gets a placeholder line carrying that id.
                                strink = string.Format(conOption.Name, (object)conOption.Value0);
                            }
                            else
                            {
                                strink = string.Format("Thuộc tính không rõ({0})", optid);
                            }
                            if (setCount >= i && isOn)
                            {
                                TempOption1.Add("<color=#7FB2FF>" + strink + "</color>");
                            } else
                            {
                                TempOption1.Add("<color=#808A87>" + strink + "</color>");
                            }
                        }
                    }
                }
            }

            // Type 25 lists up to three skill names from the pet skill aliases, then a tier marker
            // from the Config_NpcEquipmentRenewal name, then ITEM_VALUE_DUR when it is nonzero.
            if(ITEM_VALUE_TYPE == 25)
            {
                if(ITEM_VALUE_PET2_SKILL1 != 0)
                {
                    Config_Skill conSkill = ConfigComponent.Instance.GetItem<Config_Skill>(ITEM_VALUE_PET2_SKILL1);
                    if (conSkill != null)
                    {
                        TempOption1.Add(conSkill.Name ?? "");
                    }
                }
                if (ITEM_VALUE_PET2_SKILL2 != 0)
                {
                    Config_Skill conSkill = ConfigComponent.Instance.GetItem<Config_Skill>(ITEM_VALUE_PET2_SKILL2);
                    if (conSkill != null)
                    {
                        TempOption1.Add(conSkill.Name ?? "");
                    }
                }
                if (ITEM_VALUE_PET2_SKILL3 != 0)
                {
                    Config_Skill conSkill = ConfigComponent.Instance.GetItem<Config_Skill>(ITEM_VALUE_PET2_SKILL3);
                    if (conSkill != null)
                    {
                        TempOption1.Add(conSkill.Name ?? "");
                    }
                }
                Config_NpcEquipmentRenewal npcEquipConf = ConfigComponent.Instance.GetItem<Config_NpcEquipmentRenewal>(ConfigId);
                if (npcEquipConf != null)
                {
                    TempOption1.Add("");
                    // The name checks run in order and the first match wins, so a name containing
                    // both "1" and "3" is treated as tier 1. "Evolution" is checked last.
                    if (npcEquipConf.Name.Contains("1"))
                    {
                        TempOption1.Add("<color=#3e62ad>(O)</color>");
                        TempOption1.Add("<color=#98d98e>Cấp 1</color>");
                    }else if(npcEquipConf.Name.Contains("2"))
                    {
                        TempOption1.Add("<color=#3e62ad>(OO)</color>");
                        TempOption1.Add("<color=#98d98e>Cấp 2</color>");
                    }else if (npcEquipConf.Name.Contains("3"))
                    {
                        TempOption1.Add("<color=#3e62ad>(OOO)</color>");
                        TempOption1.Add("<color=#98d98e>Cấp 3</color>");
                    }else if (npcEquipConf.Name.Contains("Evolution"))
                    {
                        TempOption1.Add("<color=#3e62ad>(OOO)</color>");
                        TempOption1.Add("<color=#98d98e>Cấp tối đa</color>");
                    }
                }
                TempOption1.Add("Loại chung");
                if (ITEM_VALUE_DUR != 0)
                {
                    TempOption1.Add(string.Format("Sinh lực: {0}", ITEM_VALUE_DUR));
                }
            }

            // One Config_Equipment lookup serves both the prompt and the expiry line below. A
            // missing row skips the prompt.
            Config_Equipment eItem = ConfigComponent.Instance.GetItem<Config_Equipment>(ConfigId);

            if (eItem != null)
            {
                if (!string.IsNullOrEmpty(eItem.Prompt))
                {
                    TempOption1.Add("");
                    TempOption1.Add(eItem.Prompt);
                }
            }

            if(ITEM_VALUE_TILL_TIME != 0)
            {
                // ITEM_VALUE_TILL_TIME is added as seconds to 1 January 1970, after conversion
                // with the machine's current time zone.
                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime lastTime = dtStart.AddSeconds(ITEM_VALUE_TILL_TIME);
                string lastTs = lastTime.ToString("yyyy year MM month dd day HH:mm:ss");
                // Without an equipment config only the expiry time is shown.
                if(eItem != null && eItem.PetPrompt != String.Empty)
                {
                    TempOption1.Add("<color=#dccb18>" + lastTs + " until </color>" + eItem.PetPrompt);
                }
                else
                {
                    TempOption1.Add("<color=#dccb18>" + lastTs + "</color>");
                }
                
            }
            
            // Collapses each run of empty strings to one. Because last starts non-empty, a leading
            // blank survives. Removing at i and decrementing re-checks the element that slid into
            // that index. ["", "", "a", "", ""] becomes ["", "a", ""].
            string last = "string";
            for (int i = 0; i < TempOption1.Count; i++)
            {
                if (last == "" && TempOption1[i] == "")
                {
                    TempOption1.RemoveAt(i);
                    i--;
                    continue;
                }
                last = TempOption1[i];
            }
            return TempOption1;
        }

        // return value is the count of set item of item that specified.
        public int GetEquipmentItemSetCount(KnapsackDataItem item, HashSet<long> confIds, out long anyItemConfId)
        {
            // Counts the worn pieces of item's set. It always clears confIds, then fills it only
            // when item itself is worn, using the ConfigIds of every worn item with the same
            // ITEM_VALUE_SET_ID. The first AnyItemIds match adds 1 and is returned in
            // anyItemConfId, and each ItemIds entry present adds 1. AnyItemIds {A, B}, ItemIds {C,
            // D, E} and worn {B, C, E} give 3 with anyItemConfId B. An unworn item or a missing
            // config returns 0.
            confIds.Clear();

            int setCount = 0;
            anyItemConfId = 0;
            Config_ItemSetInfo currConfig = ConfigComponent.Instance.GetItem<Config_ItemSetInfo>(item.ITEM_VALUE_SET_ID);
            if (currConfig == null)
                return setCount;


            if (IsEquipmentOn(item))
            {
                //Find the equipment worn on the character that is in the same suit （Cross-item set effects)

                foreach (KnapsackDataItem itemInfo in GlobalDataManager.KnapsackEquipmentItemsList)
                {
                    if (itemInfo.ITEM_VALUE_SET_ID != item.ITEM_VALUE_SET_ID)
                        continue;

                    // The HashSet ignores duplicate ConfigIds, so two worn copies of the same
                    // piece count once.
                    confIds.Add(itemInfo.ConfigId);
                }
                
                foreach (int confId in currConfig.AnyItemIds)
                {
                    long lConfId = confId;
                    if (confIds.Contains(lConfId))
                    {
                        anyItemConfId = lConfId;
                        setCount += 1;
                        break;
                    }
                }

                foreach (int confId in currConfig.ItemIds)
                {
                    long lConfId = confId;
                    if (confIds.Contains(lConfId))
                    {
                        setCount += 1;
                    }
                }
            }

            return setCount;
        }

        /// <summary>
        /// Static and shared by every instance. Its contents reflect only the most recent
        /// GetEquipmentItemSetCount call, so callers refill it right before reading it.
        /// </summary>
        public static readonly HashSet<long> EquipmentSetConfigIds = new HashSet<long>();

        /// <summary>
        /// Worn means GlobalDataManager.KnapsackEquipmentItemsList contains this item, as judged by
        /// List.Contains and the item's equality.
        /// </summary>
        public bool IsEquipmentOn(KnapsackDataItem item)
        {
            if (GlobalDataManager.KnapsackEquipmentItemsList.Contains(item))
                return true;

            return false;
        }

        /// <summary>
        /// Returns the set name for ITEM_VALUE_SET_ID, or the literal text "null" when no set row
        /// exists.
        /// </summary>
        public string GetEquitType()
        {
            Config_ItemSetInfo currConfig = ConfigComponent.Instance.GetItem<Config_ItemSetInfo>(ITEM_VALUE_SET_ID);
            if(currConfig != null)
            {
                return currConfig.Name;
            }
            return "null";
        }

        /// <summary>
        /// Lists which classes may use the item, coloring each line by whether the local role
        /// qualifies. Items flagged 1 for all eight classes with type 0 or 22 return an empty list.
        /// Any other item starts with a blank line and adds one line per nonzero class flag.
        /// </summary>
        public List<string> GetUseTypeString()
        {
            RoleEntity local = UnitEntityComponent.Instance.LocalRole;

            List<string> TempOption1 = new List<string>();
            if(ITEM_VALUE_DW == 1 && ITEM_VALUE_DK == 1 &&
                ITEM_VALUE_ELF == 1 && ITEM_VALUE_MG == 1 &&
                ITEM_VALUE_DL == 1 && ITEM_VALUE_SUM == 1
                && ITEM_VALUE_MONK == 1 && ITEM_VALUE_DREAM == 1)
            {
                if(ITEM_VALUE_TYPE == 0 || ITEM_VALUE_TYPE == 22)
                {
                    return TempOption1;
                }
            }
            TempOption1.Add("");
            // Each class block gives the can-use color only for the local role's own class. The
            // flag sets the tier: 1 needs nothing more, 2 needs classLevel above 0, and 3 needs
            // classLevel above 2. A CLASS_DW role with classLevel 1 sees a flag of 2 as usable and
            // a flag of 3 as not usable.
            if (ITEM_VALUE_DW > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_DW)
                    {
                        if (ITEM_VALUE_DW == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DW == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DW == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                //显示可穿戴
                if (ITEM_VALUE_DW == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Phù thủy Hắc ám có thể dùng</color>");
                }
                else if (ITEM_VALUE_DW == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Pháp sư Tinh thần có thể dùng</color>");
                }
                else if (ITEM_VALUE_DW == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Đại pháp sư có thể dùng</color>");
                }
            }
            if (ITEM_VALUE_DK > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_KNIGHT)
                    {
                        if (ITEM_VALUE_DK == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DK == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DK == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_DK == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Hiệp sĩ Hắc ám có thể dùng</color>");
                }
                else if (ITEM_VALUE_DK == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Kiếm sĩ có thể dùng</color>");
                }
                else if (ITEM_VALUE_DK == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Kiếm thánh có thể dùng</color>");
                }
            }
            if (ITEM_VALUE_ELF > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_ELF)
                    {
                        if (ITEM_VALUE_ELF == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_ELF == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_ELF == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_ELF == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Tiên tinh có thể dùng</color>");
                }
                else if (ITEM_VALUE_ELF == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Tiên tinh cao cấp có thể dùng</color>");
                }
                else if (ITEM_VALUE_ELF == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Tiên tinh quý tộc có thể dùng</color>");
                }
            }
            // MG and DL have labels only for flags 1 and 3, so a flag of 2 for these classes adds
            // no line.
            if (ITEM_VALUE_MG > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_MAGUMSA)
                    {
                        if (ITEM_VALUE_MG == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_MG == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_MG == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_MG == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Đấu sĩ Phép thuật có thể dùng</color>");
                }
                else if (ITEM_VALUE_MG == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Song tu có thể dùng</color>");
                }
            }
            if (ITEM_VALUE_DL > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_DARKLORD)
                    {
                        if (ITEM_VALUE_DL == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DL == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DL == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_DL == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Lãnh chúa Hắc ám có thể dùng</color>");
                }
                else if (ITEM_VALUE_DL == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Hoàng đế có thể dùng</color>");
                }
            }
            if (ITEM_VALUE_SUM > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_SUMMONER)
                    {
                        if (ITEM_VALUE_SUM == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_SUM == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_SUM == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_SUM == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Triệu hồi sư có thể dùng</color>");
                }
                else if (ITEM_VALUE_SUM == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Triệu hồi sư Đẫm máu có thể dùng</color>");
                }
                else if (ITEM_VALUE_SUM == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Bậc thầy Không gian có thể dùng</color>");
                }
            }
            // [格斗Start
            if (ITEM_VALUE_MONK > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_MONK)
                    {
                        if (ITEM_VALUE_MONK == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_MONK == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_MONK == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_MONK == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Chiến binh Cuồng nộ có thể dùng</color>");
                }
                else if (ITEM_VALUE_MONK == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Tông sư Quyền có thể dùng</color>");
                }
                else if (ITEM_VALUE_MONK == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Quyền sư Liệt hỏa có thể dùng</color>");
                }
            }
            // ]格斗End

            // [魔战Start
            if (ITEM_VALUE_DREAM > 0)
            {
                string colorStr = CANOT_USE_COLOR;
                {
                    if (local.RoleType == RoleType.CLASS_DREAM)
                    {
                        if (ITEM_VALUE_DREAM == 1)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DREAM == 2 && local.classLevel > 0)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                        else if (ITEM_VALUE_DREAM == 3 && local.classLevel > 2)
                        {
                            colorStr = CAN_USE_COLOR;
                        }
                    }
                }

                if (ITEM_VALUE_DREAM == 1)
                {
                    TempOption1.Add("<color=" + colorStr + ">Thương binh có thể dùng</color>");
                }
                else if (ITEM_VALUE_DREAM == 2)
                {
                    TempOption1.Add("<color=" + colorStr + ">Thương binh Ảo ảnh có thể dùng</color>");
                }
                else if (ITEM_VALUE_DREAM == 3)
                {
                    TempOption1.Add("<color=" + colorStr + ">Thương binh Lấp lánh có thể dùng</color>");
                }
            }
            // ]魔战End

            return TempOption1;
        }

        /// <summary>
        /// Returns false regardless of the item's fields.
        /// </summary>
        public bool CanShowUseTypeString()
        {
            return false;
        }

        /// <summary>
        /// Returns early if already disposed. Otherwise it disposes the base entity and then zeroes
        /// the decoded fields through Clear.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            this.Clear();
        }

        /// <summary>
        /// Builds a new instance and copies UUID, ConfigId, grid position and the fields listed
        /// below. SMOOTH_DUR, REPAIR_MONEY, INVALID, MOUNTS_LEVEL, MOUNTS_EXP, TILL_TIME, IS_IDTE,
        /// DEFAULT_SOCKET_SET, HP_140 and the temp positions are not assigned and start at zero in
        /// the copy. The copy keeps the UUID, so it reads the same EquipmentAttr entry.
        /// </summary>
        public KnapsackDataItem Clone()
        {
            KnapsackDataItem destinationArray = new KnapsackDataItem();
            destinationArray.UUID = UUID;
            destinationArray.ConfigId = ConfigId;
            destinationArray.PosInBackpackX = PosInBackpackX;
            destinationArray.PosInBackpackY = PosInBackpackY;
            destinationArray.ITEM_VALUE_BEGIN = ITEM_VALUE_BEGIN;
            destinationArray.ITEM_VALUE_START = ITEM_VALUE_START;
            destinationArray.ITEM_VALUE_SLOT = ITEM_VALUE_SLOT;
            destinationArray.ITEM_VALUE_SKILL = ITEM_VALUE_SKILL;
            destinationArray.ITEM_VALUE_X = ITEM_VALUE_X;
            destinationArray.ITEM_VALUE_Y = ITEM_VALUE_Y;
            destinationArray.ITEM_VALUE_QUANTITY = ITEM_VALUE_QUANTITY;
            destinationArray.ITEM_VALUE_STACK = ITEM_VALUE_STACK;
            destinationArray.ITEM_VALUE_OPT = ITEM_VALUE_OPT;
            destinationArray.ITEM_VALUE_DROP = ITEM_VALUE_DROP;
            destinationArray.ITEM_VALUE_DROPLVI = ITEM_VALUE_DROPLVI;
            destinationArray.ITEM_VALUE_DMGMIN = ITEM_VALUE_DMGMIN;
            destinationArray.ITEM_VALUE_DMGMAX = ITEM_VALUE_DMGMAX;
            destinationArray.ITEM_VALUE_MOVE_SPEED = ITEM_VALUE_MOVE_SPEED;
            destinationArray.ITEM_VALUE_ATTACK_SPEED = ITEM_VALUE_ATTACK_SPEED;
            destinationArray.ITEM_VALUE_DEF = ITEM_VALUE_DEF;
            destinationArray.ITEM_VALUE_DEF_RATE = ITEM_VALUE_DEF_RATE;
            destinationArray.ITEM_VALUE_DUR = ITEM_VALUE_DUR;
            destinationArray.ITEM_VALUE_DUR_MAX = ITEM_VALUE_DUR_MAX;
            destinationArray.ITEM_VALUE_VALUE = ITEM_VALUE_VALUE;
            destinationArray.ITEM_VALUE_MAGDMG = ITEM_VALUE_MAGDMG;
            destinationArray.ITEM_VALUE_LVI = ITEM_VALUE_LVI;
            destinationArray.ITEM_VALUE_STR = ITEM_VALUE_STR;
            destinationArray.ITEM_VALUE_AGI = ITEM_VALUE_AGI;
            destinationArray.ITEM_VALUE_ENE = ITEM_VALUE_ENE;
            destinationArray.ITEM_VALUE_VIT = ITEM_VALUE_VIT;
            destinationArray.ITEM_VALUE_COM = ITEM_VALUE_COM;
            destinationArray.ITEM_VALUE_TYPE = ITEM_VALUE_TYPE;
            destinationArray.ITEM_VALUE_DW = ITEM_VALUE_DW;
            destinationArray.ITEM_VALUE_DK = ITEM_VALUE_DK;
            destinationArray.ITEM_VALUE_ELF = ITEM_VALUE_ELF;
            destinationArray.ITEM_VALUE_MG = ITEM_VALUE_MG;
            destinationArray.ITEM_VALUE_DL = ITEM_VALUE_DL;
            destinationArray.ITEM_VALUE_SUM = ITEM_VALUE_SUM;
            destinationArray.ITEM_VALUE_MONK = ITEM_VALUE_MONK;
            destinationArray.ITEM_VALUE_DREAM = ITEM_VALUE_DREAM;
            destinationArray.ITEM_VALUE_PRICE = ITEM_VALUE_PRICE;
            destinationArray.ITEM_VALUE_LEVEL = ITEM_VALUE_LEVEL;
            destinationArray.ITEM_VALUE_EXCELLENT = ITEM_VALUE_EXCELLENT;
            destinationArray.ITEM_VALUE_END = ITEM_VALUE_END;
            destinationArray.ITEM_VALUE_SELL_MONEY = ITEM_VALUE_SELL_MONEY;
            destinationArray.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP = ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP;
            destinationArray.ITEM_VALUE_IS_DOUBLE_OWN = ITEM_VALUE_IS_DOUBLE_OWN;
            destinationArray.ITEM_VALUE_IS_380 = ITEM_VALUE_IS_380;
            destinationArray.ITEM_VALUE_OPT_LEVEL = ITEM_VALUE_OPT_LEVEL;
            destinationArray.ITEM_VALUE_LUCKY_ATTRIBUTE = ITEM_VALUE_LUCKY_ATTRIBUTE;
            destinationArray.ITEM_VALUE_SET_ID = ITEM_VALUE_SET_ID;
            destinationArray.ITEM_VALUE_IS_USING = ITEM_VALUE_IS_USING;
            destinationArray.ITEM_VALUE_CAN_SELL = ITEM_VALUE_CAN_SELL;
            destinationArray.ITEM_VALUE_MAGIC_ATTACK_BFB = ITEM_VALUE_MAGIC_ATTACK_BFB;
            destinationArray.ITEM_VALUE_ISBIND = ITEM_VALUE_ISBIND;
            destinationArray.ITEM_VALUE_GENTYPE = ITEM_VALUE_GENTYPE;
            
            
            
            KnapsackDataItem data = destinationArray;
            return data;
        }

        /// <summary>
        /// This resets the decoded fields to zero. UUID and positions are not included.
        /// </summary>
        public void Clear()
        {
            // Called at the start of Set and from Dispose. Every field Set can write is reset
            // here, so no value from an earlier payload survives a new one.
            ITEM_VALUE_BEGIN = 0;
            ITEM_VALUE_START = 0;
            ITEM_VALUE_SLOT = 0;
            ITEM_VALUE_SKILL = 0;
            ITEM_VALUE_X = 0;
            ITEM_VALUE_Y = 0;
            ITEM_VALUE_QUANTITY = 0;
            ITEM_VALUE_STACK = 0;
            ITEM_VALUE_OPT = 0;
            ITEM_VALUE_DROP = 0;
            ITEM_VALUE_DROPLVI = 0;
            ITEM_VALUE_DMGMIN = 0;
            ITEM_VALUE_DMGMAX = 0;
            ITEM_VALUE_MOVE_SPEED = 0;
            ITEM_VALUE_ATTACK_SPEED = 0;
            ITEM_VALUE_DEF = 0;
            ITEM_VALUE_DEF_RATE = 0;
            ITEM_VALUE_DUR = 0;
            ITEM_VALUE_DUR_MAX = 0;
            ITEM_VALUE_VALUE = 0;
            ITEM_VALUE_MAGDMG = 0;
            ITEM_VALUE_LVI = 0;
            ITEM_VALUE_STR = 0;
            ITEM_VALUE_AGI = 0;
            ITEM_VALUE_ENE = 0;
            ITEM_VALUE_VIT = 0;
            ITEM_VALUE_COM = 0;
            ITEM_VALUE_TYPE = 0;
            ITEM_VALUE_DW = 0;
            ITEM_VALUE_DK = 0;
            ITEM_VALUE_ELF = 0;
            ITEM_VALUE_MG = 0;
            ITEM_VALUE_DL = 0;
            ITEM_VALUE_SUM = 0;
            ITEM_VALUE_MONK = 0;
            ITEM_VALUE_PRICE = 0;
            ITEM_VALUE_LEVEL = 0;
            ITEM_VALUE_EXCELLENT = 0;
            ITEM_VALUE_SELL_MONEY = 0;
            ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP = 0;
            ITEM_VALUE_IS_DOUBLE_OWN = 0;
            ITEM_VALUE_IS_380 = 0;
            ITEM_VALUE_OPT_LEVEL = 0;
            ITEM_VALUE_LUCKY_ATTRIBUTE = 0;
            ITEM_VALUE_SET_ID = 0;
            ITEM_VALUE_IS_USING = 0;
            ITEM_VALUE_CAN_SELL = 0;
            ITEM_VALUE_MAGIC_ATTACK_BFB = 0;
            ITEM_VALUE_ISBIND = 0;
            ITEM_VALUE_GENTYPE = 0;
            ITEM_VALUE_TILL_TIME = 0;
            ITEM_VALUE_EXCELLENT = 0;
            ITEM_VALUE_SET_ID = 0;
            ITEM_VALUE_DREAM = 0;
            ITEM_VALUE_END = 0;
            ITEM_VALUE_SMOOTH_DUR = 0;
            ITEM_VALUE_REPAIR_MONEY = 0;
            ITEM_VALUE_INVALID = 0;
            ITEM_VALUE_MOUNTS_LEVEL = 0;
            ITEM_VALUE_MOUNTS_EXP = 0;
            ITEM_VALUE_IS_IDTE = 0;
            ITEM_VALUE_DEFAULT_SOCKET_SET = 0;
            HP_140 = 0;
        }

        /// <summary>
        /// True for the listed EItemType weapon, arrow, armor, jewelry, wing, cape, guard, pet and
        /// flag types, plus ConfigId 30104 whatever its type.
        /// </summary>
        public bool CanUpgradable()
        {
            switch ((EItemType)ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_SWORDS:
                case EItemType.ITEM_TYPE_AXES:
                case EItemType.ITEM_TYPE_MACES:
                case EItemType.ITEM_TYPE_SPEARS:
                case EItemType.ITEM_TYPE_BOWS:
                case EItemType.ITEM_TYPE_CROSSBOWS:
                case EItemType.ITEM_TYPE_BOWARROW:
                case EItemType.ITEM_TYPE_CROSSBOW_ARROW:
                case EItemType.ITEM_TYPE_STAFFS:
                case EItemType.ITEM_TYPE_SHIELDS:
                case EItemType.ITEM_TYPE_HELMS:
                case EItemType.ITEM_TYPE_ARMORS:
                case EItemType.ITEM_TYPE_PANTS:
                case EItemType.ITEM_TYPE_GLOVES:
                case EItemType.ITEM_TYPE_BOOTS:
                case EItemType.ITEM_TYPE_NECKLACE:
                case EItemType.ITEM_TYPE_RINGS:
                case EItemType.ITEM_TYPE_WINGS:
                case EItemType.ITEM_TYPE_CAPE:
                case EItemType.ITEM_TYPE_GUARD:
                case EItemType.ITEM_TYPE_PET:
                case EItemType.ITEM_TYPE_PET_NEW:
                case EItemType.ITEM_TYPE_FLAG:
                    return true;
                default:
                    if (ConfigId == 30104)
                        return true;
                    return false;
            }
        }
        /// <summary>
        /// This and the following wing, weapon and archangel checks classify by fixed ConfigId
        /// lists only and ignore ITEM_VALUE_TYPE. Putting an item into a group means adding its id
        /// to that switch.
        /// </summary>
        public bool IsSecondWings()
        {
            switch (ConfigId)
            {
            case 22003:
            case 22004:
            case 22005:
            case 22006:
            case 22037:
            case 22044:
            case 22125:
            case 23029:
                    return true;
            }
            return false;
        }

        public bool IsThirdWings()
        {
            switch (ConfigId)
            {
            case 22031:
            case 22032:
            case 22033:
            case 22034:
            case 22035:
            case 22038:
            case 22045:
            case 22126:
                    return true;
            }
            return false;
        }

        public bool IsEventWings()
        {
            switch (ConfigId)
            {
            case 22101:
            case 22102:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This check and IsMythicalWeapon send the item to the separate branch in
        /// GetNumericalString's level-requirement block.
        /// </summary>
        public bool IsMythicalWings()
        {
            switch (ConfigId)
            {
                case 22113:
                case 22114:
                case 22115:
                case 22116:
                case 22117:
                    return true;
            }
            return false;
        }

        public bool IsFourWings()
        {
            switch (ConfigId)
            {
            case 22119:
            case 22120:
            case 22121:
            case 22122:
            case 22123:
            case 22124:
                    return true;
            }
            return false;
        }

        public bool IsMythicalWeapon()
        {
            switch (ConfigId)
            {
                case 10043:
                case 10044:
                case 10065:
                case 10066:
                case 12022:
                case 13024:
                case 14030:
                case 15043:
                case 15044:
                case 15045:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Items matched here show the no-level-required line instead of any level requirement.
        /// </summary>
        public bool IsBlessTheArchangel()
        {
            switch (ConfigId)
            {
                case 10039:
                case 10051:
                case 10052:
                case 12020:
                case 13023:
                case 14027:
                case 15039:
                case 15040:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This and the next two checks are true only when the UUID has an EquipmentAttr entry and
        /// the named option list is non-empty. An item with no entry returns false.
        /// </summary>
        public bool HasOptionExcellent()
        {
            Struct_Item_Option value;
            return GlobalDataManager.EquipmentAttr.TryGetValue(UUID, out value) && value.OptionExcellent.count > 0;
        }

        public bool HasOption380()
        {
            Struct_Item_Option value;
            return GlobalDataManager.EquipmentAttr.TryGetValue(UUID, out value) && value.Option380.count > 0;
        }

        public bool HasOptionRebirth()
        {
            Struct_Item_Option value;
            return GlobalDataManager.EquipmentAttr.TryGetValue(UUID, out value) && value.OptionRebirth.count > 0;
        }

        public bool HasLuckyAttribute()
        {
            return ITEM_VALUE_LUCKY_ATTRIBUTE != 0;
        }

        /// <summary>
        /// Returns the entry's OptionRebirthLevel, or 0 when the UUID has no entry.
        /// </summary>
        public int GetOptionRebirthLevel()
        {
            Struct_Item_Option value;
            if (GlobalDataManager.EquipmentAttr.TryGetValue(UUID, out value))
            {
                return value.OptionRebirthLevel;
            }
            return 0;
        }

        /// <summary>
        /// Socketed means the option record exists and has at least one socket. Empty and open
        /// sockets count toward that.
        /// </summary>
        public bool IsInlayItem()
        {
            Struct_Item_Option item_Option = null;
            if (GlobalDataManager.EquipmentAttr.ContainsKey(UUID))
            {
                item_Option = GlobalDataManager.EquipmentAttr[UUID];
            }
            return item_Option != null && item_Option.Socket.count > 0;
        }

        /// <summary>
        /// Needs one of the listed types and at least one excellent option. Wings, cape, guard,
        /// arrows and pets are not in the list, so they always return false.
        /// </summary>
        public bool CanAddRegenerationAttribute()
        {
            switch ((EItemType)ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_SWORDS:
                case EItemType.ITEM_TYPE_AXES:
                case EItemType.ITEM_TYPE_MACES:
                case EItemType.ITEM_TYPE_SPEARS:
                case EItemType.ITEM_TYPE_BOWS:
                case EItemType.ITEM_TYPE_CROSSBOWS:
                case EItemType.ITEM_TYPE_STAFFS:
                case EItemType.ITEM_TYPE_SHIELDS:
                case EItemType.ITEM_TYPE_HELMS:
                case EItemType.ITEM_TYPE_ARMORS:
                case EItemType.ITEM_TYPE_PANTS:
                case EItemType.ITEM_TYPE_GLOVES:
                case EItemType.ITEM_TYPE_BOOTS:
                case EItemType.ITEM_TYPE_NECKLACE:
                case EItemType.ITEM_TYPE_RINGS:
                case EItemType.ITEM_TYPE_FLAG:
                    if (this.HasOptionExcellent())
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// A type-only check. Unlike CanUpgradable it leaves out arrows, guard and pet types and
        /// has no ConfigId exception.
        /// </summary>
        public bool IsEquipment()
        {
            switch ((EItemType)ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_SWORDS:
                case EItemType.ITEM_TYPE_AXES:
                case EItemType.ITEM_TYPE_MACES:
                case EItemType.ITEM_TYPE_SPEARS:
                case EItemType.ITEM_TYPE_BOWS:
                case EItemType.ITEM_TYPE_CROSSBOWS:
                case EItemType.ITEM_TYPE_STAFFS:
                case EItemType.ITEM_TYPE_SHIELDS:
                case EItemType.ITEM_TYPE_HELMS:
                case EItemType.ITEM_TYPE_ARMORS:
                case EItemType.ITEM_TYPE_PANTS:
                case EItemType.ITEM_TYPE_GLOVES:
                case EItemType.ITEM_TYPE_BOOTS:
                case EItemType.ITEM_TYPE_NECKLACE:
                case EItemType.ITEM_TYPE_RINGS:
                case EItemType.ITEM_TYPE_WINGS:
                case EItemType.ITEM_TYPE_CAPE:
                case EItemType.ITEM_TYPE_FLAG:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns the bit index of a single-bit enum value, so 1 &lt;&lt; 5 gives 5. A value with
        /// zero or several bits set finds no match and returns 0, the same as bit 0.
        /// </summary>
        public int GetWingsOptPos(EItemWingsOpt opt)
        {
            int optValue = (int)opt;
            for (int pos = 0; pos < 32; pos++)
            {
                if (optValue == (1 << pos))
                {
                    return pos;
                }
            }
            return 0;
        }

        /// <summary>
        /// Each wing option owns two bits of a level field. Bit positions 0–15 read from
        /// ITEM_VALUE_WINGS_OPTION_LEVEL_A at pos × 2, and positions 16–31 read from _B at (pos %
        /// 16) × 2. Bit 8 gives (A &gt;&gt; 16) &amp; 3 and bit 18 gives (B &gt;&gt; 4) &amp; 3, so
        /// the result is always 0–3.
        /// </summary>
        public int GetWingsOptLevel(EItemWingsOpt opt)
        {
            int level = 0;
            int optPos = GetWingsOptPos(opt);
            if (optPos < 16)
            {
                level = (ITEM_VALUE_WINGS_OPTION_LEVEL_A >> (optPos * 2)) & 0x3;
            }
            else
            {
                level = (ITEM_VALUE_WINGS_OPTION_LEVEL_B >> ((optPos % 16) * 2)) & 0x3;
            }
            return level;
        }


        /// <summary>
        /// Returns 1 for the six armor types, 2 for the seven weapon types and −1 otherwise.
        /// GetInlayOptions uses it to choose the five-socket bonus text.
        /// </summary>
        public int GetInlayItemType()
        {
            int iType = -1;
            switch ((EItemType)ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_SHIELDS: //盾防具类型
                case EItemType.ITEM_TYPE_HELMS: //头盔
                case EItemType.ITEM_TYPE_ARMORS: //盔甲
                case EItemType.ITEM_TYPE_PANTS: //裤子
                case EItemType.ITEM_TYPE_GLOVES: //手套
                case EItemType.ITEM_TYPE_BOOTS: //靴子
                    iType = 1;
                    break;
                case EItemType.ITEM_TYPE_SWORDS:
                case EItemType.ITEM_TYPE_AXES:
                case EItemType.ITEM_TYPE_MACES:
                case EItemType.ITEM_TYPE_SPEARS:
                case EItemType.ITEM_TYPE_BOWS:
                case EItemType.ITEM_TYPE_CROSSBOWS:
                case EItemType.ITEM_TYPE_STAFFS:
                    iType = 2;
                    break;
                default:
                    iType = -1;
                    break;
            }
            return iType;
        }

        /// <summary>
        /// Only staffs count here. This switches the weapon socket bonus wording from physical to
        /// magic.
        /// </summary>
        public bool IsInlayMgcItem()
        {
            switch ((EItemType)ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_STAFFS:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns false regardless of the item's fields.
        /// </summary>
        public bool IsLate()
        {
            return false;
        }

        public bool IsUsing()
        {
            if (ITEM_VALUE_IS_USING == 1)
                return true;

            return false;
        }

        public bool IsBind()
        {
            if(ITEM_VALUE_ISBIND == 1)
                return true;

            return false;
        }

        /// <summary>
        /// CanDiscard, CanConsignment, CanPutInStall and CanTrade share one rule: refused when the
        /// item is in use or bound, allowed otherwise.
        /// </summary>
        public bool CanDiscard()
        {
            if (this.IsUsing())
                return false;

            if (this.IsBind())
                return false;

            return true;
        }

        public bool CanConsignment()
        {
            if (this.IsUsing())
                return false;

            if (this.IsBind())
                return false;

            return true;
        }

        public bool CanPutInStall()
        {
            if (this.IsUsing())
                return false;

            if (IsBind())
                return false;

            return true;
        }

        public bool CanTrade()
        {
            if (IsUsing())
                return false;

            if (IsBind())
                return false;

            return true;
        }
    }
}
