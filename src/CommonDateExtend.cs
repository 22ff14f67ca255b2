/*
 * Static extension methods that translate game enum values into the strings, indices and config
 * fields the client looks up elsewhere. Most methods switch over the eight RoleType cases and fall
 * back to a sentinel (-1, an empty string, false or 0) for any other value instead of throwing, so
 * callers have to test for that sentinel. RoleType display names come from two methods that read
 * the class level differently: one as a level compared with thresholds, one as a small step
 * number. Separate helpers parse a string into MapNames, format a Unity Color as RGBA hex and map
 * a MonsterType to its resource name.
 */
using ETModel;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{   
    /// <summary>
    /// Holds no fields, so no method depends on call order or on earlier calls; the only side
    /// effect anywhere is the error logging in the two GetResName overloads.
    /// </summary>
    public static  class CommonDateExtend
    {
       
        /// <summary>
        /// Returns a dense index from 0 to 7, one per handled class, usable as a position in an
        /// array or animator list built in this same order.
        /// </summary>
        public static int GetAnimatorRoleIndex(this RoleType self)
        {
            // The order of the cases here sets the index, so adding or reordering a class changes
            // every index after it for any consumer that stores these numbers.
            switch (self)
            {
                case RoleType.CLASS_KNIGHT:
                    return 0;
                case RoleType.CLASS_ELF:
                    return 1;
                case RoleType.CLASS_WIZARD:
                    return 2;
                case RoleType.CLASS_MAGUMSA:
                    return 3;
                case RoleType.CLASS_DARKLORD:
                    return 4;
                case RoleType.CLASS_SUMMONER:
                    return 5;
                case RoleType.CLASS_MONK:
                    return 6;
                case RoleType.CLASS_DREAM:
                    return 7;
                // Any unhandled RoleType yields -1, which is out of range for any zero-based
                // array, so callers must check for it before indexing.
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Picks the one column of a Config_FashionEquipment row that belongs to this class, so a
        /// single config row can describe the same fashion item for all eight classes.
        /// </summary>
        public static string GetFashionAssetName(this RoleType self, Config_FashionEquipment config)
        {
            // The config is only dereferenced inside a matching case, so a null config throws
            // NullReferenceException for a handled class but returns an empty string for an
            // unhandled one.
            switch (self)
            {
                case RoleType.CLASS_KNIGHT:
                    return config.DK;
                case RoleType.CLASS_ELF:
                    return config.ELF;
                case RoleType.CLASS_WIZARD:
                    return config.DW;
                case RoleType.CLASS_MAGUMSA:
                    return config.MG;
                case RoleType.CLASS_DARKLORD:
                    return config.DL;
                case RoleType.CLASS_SUMMONER:
                    return config.SUM;
                case RoleType.CLASS_MONK:
                    return config.MONK;
                case RoleType.CLASS_DREAM:
                    return config.DREAM;
                // An empty string here means no column applies to this role; callers that load an
                // asset by this name should skip loading when it is empty.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Classifies each handled class into one of two groups by listing them case by case rather
        /// than by any numeric range, so a new RoleType must be added to one of the lists
        /// explicitly.
        /// </summary>
        public static bool IsMan(this RoleType self)
        {
            switch (self)
            {
                case RoleType.CLASS_WIZARD:
                case RoleType.CLASS_KNIGHT:
                case RoleType.CLASS_MAGUMSA:
                case RoleType.CLASS_DARKLORD:
                case RoleType.CLASS_MONK:
                    return true;
                case RoleType.CLASS_ELF:
                case RoleType.CLASS_SUMMONER:
                case RoleType.CLASS_DREAM:
                    return false;
                // Unknown values fall into the same false result as the explicitly listed classes,
                // so false alone does not tell the caller whether the role was recognised.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Derives a display name from a raw class level by comparing it with the fixed thresholds
        /// 150, 400 and 800; the default of 0 gives the base name for every handled class.
        /// </summary>
        public static string GetRoleTypeName(this RoleType self, long classLevel = 0)
        {
            switch (self)
            {
                // Four tiers: below 150 the base name, 150 to 399 the second, 400 to 799 the
                // third, 800 and above the last. For example classLevel 500 passes the 150 and 400
                // checks but fails 800, giving the third-tier name.
                case RoleType.CLASS_WIZARD:
                    {
                        // The checks are nested from lowest to highest threshold, so each inner
                        // return is reached only when all outer thresholds hold; negative levels
                        // fail the first check and give the base name.
                        if (classLevel >= 150)
                        {
                            if (classLevel >= 400)
                            {
                                if (classLevel >= 800)
                                {
                                    return "Soul Wizard";// "灵魂术士";
                                }
                                return "Grand Master";// "大魔导士";
                            }
                            return "Soul Master";// "灵魂魔导";
                        }
                        return "Dark Wizard";// "暗黑术士";
                    }
                case RoleType.CLASS_KNIGHT:
                    {
                        if (classLevel >= 150)
                        {
                            if (classLevel >= 400)
                            {
                                if (classLevel >= 800)
                                {
                                    return "Dragon Knight";// "龙骑战";
                                }
                                return "Blade Master";// "剑刃武师";
                            }
                            return "Blade Knight";// "剑刃战士";
                        }
                        return "Dark Knight";// "暗黑战士";
                    }
                case RoleType.CLASS_ELF:
                    {
                        if (classLevel >= 150)
                        {
                            if (classLevel >= 400)
                            {
                                if (classLevel >= 800)
                                {
                                    return "Noble Elf";// "崇高精灵";
                                }
                                return "High Elf";// "高阶精灵";
                            }
                            return "Muse Elf";// "缪斯精灵";
                        }
                        return "Fairy Elf";// "仙女精灵";
                    }
                // This class has no 150 threshold, so it has only three names: below 400, 400 to
                // 799, and 800 or more. A level of 300 therefore still returns the base name here.
                case RoleType.CLASS_MAGUMSA:
                    {
                        if (classLevel >= 400)
                        {
                            if (classLevel >= 800)
                            {
                                return "Magic Knight";// "魔双剑士";
                            }
                            return "Dual Master";// "双剑斗魔";
                        }
                        return "Magic Gladiator";// "魔双斗士";
                    }
                // Same three-tier layout as the previous case, with 400 and 800 as the only
                // thresholds.
                case RoleType.CLASS_DARKLORD:
                    {
                        if (classLevel >= 400)
                        {
                            if (classLevel >= 800)
                            {
                                return "Empire Lord";// "帝国领主";
                            }
                            return "Lord Emperor";// "领主统帅";
                        }
                        return "Dark Lord";// "暗黑领主";
                    }
                // Uses the full four-tier layout with thresholds 150, 400 and 800, like the first
                // three classes.
                case RoleType.CLASS_SUMMONER:
                    {
                        if (classLevel >= 150)
                        {
                            if (classLevel >= 400)
                            {
                                if (classLevel >= 800)
                                {
                                    return "Dimension Summoner";// "异次元召唤师";
                                }
                                return "Dimension Master";// "异次元术师";
                            }
                            return "Bloody Summoner";//"血腥召唤师";
                        }
                        return "Summoner";//"召唤师";
                    }
                // Three tiers only, split at 400 and 800.
                case RoleType.CLASS_MONK:
                    {
                        if (classLevel >= 400)
                        {
                            if (classLevel >= 800)
                            {
                                return "Fist Blazer";// "体术精英";
                            }
                            return "Fist Master";// "格斗宗师";
                        }
                        return "Rage Fighter";// "怒气格斗家";
                    }
                // Three tiers only, split at 400 and 800; the last case that maps a handled class.
                case RoleType.CLASS_DREAM:
                    {
                        if (classLevel >= 400)
                        {
                            if (classLevel >= 800)
                            {
                                return "Shining Lancer";// "景耀枪骑";
                            }
                            return "Mirage Lancer";// "幻影枪骑";
                        }
                        return "Grow Lancer";// "成长枪骑";
                    }

                // An unhandled role has no name at any level, so an empty string comes back
                // regardless of classLevel.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the same set of names as GetRoleTypeName but treats classLevel as a step number
        /// compared by equality rather than as a level compared with thresholds, so the two methods
        /// must not be passed the same value.
        /// </summary>
        public static string GetRoleTypeNameByClassLevel(this RoleType self, long classLevel = 0)
        {
            switch (self)
            {
                // Mapping for the four-name classes: 0 gives the base name, 1 and 2 share the
                // second name, 3 gives the third, and any other value gives the last name.
                case RoleType.CLASS_WIZARD:
                    {
                        // Because the final branch is a plain else, any value not equal to 0 to 3,
                        // including negatives such as -1 or large values such as 10, returns the
                        // highest-tier name.
                        if (classLevel == 0)
                        {
                            return "Dark Wizard";// "暗黑术士";
                        }
                        else if (classLevel == 1 || classLevel == 2)
                        {
                            return "Soul Master";// "灵魂魔导";
                        }
                        else if (classLevel == 3)
                        {
                            return "Grand Master";// "大魔导师";
                        }
                        else
                            return "Soul Wizard";// "灵魂术师";
                    }
                // Same 0, 1 or 2, 3, otherwise layout as the previous case.
                case RoleType.CLASS_KNIGHT:
                    {
                        if (classLevel == 0)
                        {
                            return "Dark Knight";// "暗黑战士";
                        }
                        else if (classLevel == 1 || classLevel == 2)
                        {
                            return "Blade Knight";// "剑刃战士";
                        }
                        else if (classLevel == 3)
                        {
                            return "Blade Master";// "剑刃武师";
                        }
                        else
                            return "Dragon Knight";// "龙骑战";
                    }
                // Same four-name layout keyed on 0, 1 or 2, 3 and everything else.
                case RoleType.CLASS_ELF:
                    {
                        if (classLevel == 0)
                        {
                            return "Fairy Elf";// "仙女精灵";
                        }
                        else if (classLevel == 1 || classLevel == 2)
                        {
                            return "Muse Elf";// "缪斯精灵";
                        }
                        else if (classLevel == 3)
                        {
                            return "High Elf";// "高阶精灵";
                        }
                        else
                            return "Noble Elf";// "崇高精灵";
                    }
                // Three-name classes fold steps 0, 1 and 2 into the base name; 3 gives the second
                // name and every other value the last. For example step 2 returns the base name
                // here but the second name for a four-name class.
                case RoleType.CLASS_MAGUMSA:
                    {
                        // Listing 0, 1 and 2 explicitly means negative steps skip this branch and
                        // reach the final else, returning the top name.
                        if (classLevel == 0 || classLevel == 1 || classLevel == 2)
                        {
                            return "Magic Gladiator";// "魔双斗士";
                        }
                        else if (classLevel == 3)
                        {
                            return "Dual Master";// "双剑斗魔";
                        }
                        else
                            return "Magic Knight";// "魔双剑士";
                    }
                // Same three-name layout as the previous case.
                case RoleType.CLASS_DARKLORD:
                    {
                        if (classLevel == 0 || classLevel == 1 || classLevel == 2)
                        {
                            return "Dark Lord";// "暗黑领主";
                        }
                        else if (classLevel == 3)
                        {
                            return "Lord Emperor";// "领主帝统";
                        }
                        else
                            return "Empire Lord";// "帝国领主";
                    }
                // Four-name layout, matching the 0, 1 or 2, 3, otherwise split used by the first
                // three classes.
                case RoleType.CLASS_SUMMONER:
                    {
                        if (classLevel == 0)
                        {
                            return "Summoner";// "召唤师";
                        }
                        else if (classLevel == 1 || classLevel == 2)
                        {
                            return "Bloody Summoner";// "血腥召唤师";
                        }
                        else if (classLevel == 3)
                        {
                            return "Dimension Master";// "异次元术师";
                        }
                        else
                            return "Dimension Summoner";// "异次元召唤师";
                    }
                // Three-name layout: 0 to 2 base, 3 second, everything else last.
                case RoleType.CLASS_MONK:
                    {
                        if (classLevel == 0 || classLevel == 1 || classLevel == 2)
                        {
                            return "Rage Fighter";// "怒气格斗家";
                        }
                        else if (classLevel == 3)
                        {
                            return "Fist Master";// "格斗宗师";
                        }
                        else
                            return "Fist Blazer";// "体术精英";
                    }
                // Three-name layout, identical in structure to the two cases before it.
                case RoleType.CLASS_DREAM:
                    {
                        if (classLevel == 0 || classLevel == 1 || classLevel == 2)
                        {
                            return "Grow Lancer";// "成长枪骑";
                        }
                        else if (classLevel == 3)
                        {
                            return "Mirage Lancer";// "幻影枪骑";
                        }
                        else
                            return "Shining Lancer";// "景耀枪骑";
                    }
                // Unhandled roles return an empty string for any step value.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns a resource key string for a handled class; the returned key is used as-is, so it
        /// must match the actual resource name exactly.
        /// </summary>
        public static string GetResName(this RoleType self)
        {
            switch (self)
            {
                case RoleType.CLASS_DARKLORD:
                    return "ROLE_DARKLORD";
                case RoleType.CLASS_ELF:
                    return "ROLE_ELF";
                case RoleType.CLASS_KNIGHT:
                    return "ROLE_KNIGHT";
                case RoleType.CLASS_MAGUMSA:
                    return "ROLE_MAGUMSA";
                case RoleType.CLASS_SUMMONER:
                    return "ROLE_SUMMONER";
                case RoleType.CLASS_WIZARD:
                    return "ROLE_WIZARD";
                // These two keys start with CLASS_ rather than ROLE_, so code that builds or
                // parses keys by prefix has to allow for both forms.
                case RoleType.CLASS_MONK:
                    return "CLASS_MONK";
                case RoleType.CLASS_DREAM:
                    return "CLASS_DREAM";
                // An unhandled role is logged as an error and an empty string is returned, so the
                // caller continues without a resource rather than stopping on an exception.
                default:
                    Log.Error($"RoleType : {self}  No corresponding resource exists");
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads the class-specific next-task column from a career-changing task config row, so one
        /// row can chain different follow-up tasks for each class.
        /// </summary>
        public static int GetNextCareerTask(this RoleType self, Config_CareerChangingTask config)
        {
            // A null config skips the switch entirely and falls through to return 0, so the method
            // never throws on a missing row.
            if (config != null)
            {
                // There is no default case; unhandled roles leave the switch without returning and
                // also reach the final return 0.
                switch (self)
                {
                    case RoleType.CLASS_WIZARD:
                        {
                            return config.DW_NextTask;
                        }
                    case RoleType.CLASS_KNIGHT:
                        {
                            return config.DK_NextTask;
                        }
                    case RoleType.CLASS_ELF:
                        {
                            return config.ELF_NextTask;
                        }
                    case RoleType.CLASS_MAGUMSA:
                        {
                            return config.MG_NextTask;
                        }
                    case RoleType.CLASS_DARKLORD:
                        {
                            return config.DL_NextTask;
                        }
                    case RoleType.CLASS_SUMMONER:
                        {
                            return config.SUM_NextTask;
                        }
                    case RoleType.CLASS_MONK:
                        {
                            return config.MONK_NextTask;
                        }
                    case RoleType.CLASS_DREAM:
                        {
                            return config.DREAM_NextTask;
                        }
                }
            }
            // 0 is the shared result for a null config and an unhandled role, so callers cannot
            // tell those two situations apart from the return value.
            return 0;
        }

        /// <summary>
        /// Converts a string to the MapNames member whose identifier matches it exactly, returning
        /// MapNames.Error when none does.
        /// </summary>
        public static MapNames GetMapNames(this string self)
        {
            // Enum.GetNames and Enum.GetValues return their entries in the same order, which is
            // what lets index i in the loop below pair a name with its value.
            var keys = Enum.GetNames(typeof(MapNames));
            Array values = Enum.GetValues(typeof(MapNames));
            // A linear scan over all members per call; the comparison is ordinal and case
            // sensitive, so leading or trailing spaces or different casing do not match.
            for (int i = 0; i < keys.Length; i++)
            {
                // String equality with a null self is simply false for every key, so null input
                // falls through to MapNames.Error without throwing.
                if (keys[i] == self)
                {
                    // The boxed value at the same index is cast back to MapNames; the first
                    // matching name wins.
                    return (MapNames)values.GetValue(i);
                }
            }
            // Error is the sentinel for no match, so a caller cannot distinguish an unknown name
            // from the literal string naming the Error member itself.
            return MapNames.Error;
        }


        /// <summary>
        /// Formats a Unity Color as an eight-digit hex string in red, green, blue, alpha order,
        /// with a leading #.
        /// </summary>
        public static string GetHexText(this Color self)
        {
            // Each channel in the 0 to 1 range is scaled to 0 to 255 and rounded to the nearest
            // integer. For example a channel of 0.5 gives 127.5, which Mathf.RoundToInt rounds to
            // 128.
            int r = Mathf.RoundToInt(self.r * 255);
            int g = Mathf.RoundToInt(self.g * 255);
            int b = Mathf.RoundToInt(self.b * 255);
            // Alpha is emitted too, so a fully opaque Color(1, 0.5, 0, 1) produces #FF8000FF
            // rather than a six-digit string.
            int x = Mathf.RoundToInt(self.a * 255);

            // X2 formats as uppercase hex padded to at least two digits; a channel value outside 0
            // to 1 yields more than two digits for that channel, so the result is only eight
            // digits long for in-range colors.
            return $"#{r:X2}{g:X2}{b:X2}{x:X2}";
        }

        /// <summary>
        /// Maps each handled MonsterType to the resource name string used to load it; unlike the
        /// RoleType overload it assigns into a local and checks once after the switch.
        /// </summary>
        public static string GetResName(this MonsterType self)
        {
            // Starts as the empty string, so any MonsterType without a case keeps this value and
            // is caught by the check after the switch.
            string name = "";
            // The switch has no default; every case only assigns and breaks, so adding a monster
            // means adding one case here and nothing else.
            switch (self)
            {
                case MonsterType.CLASS_ShadowKnight:
                    name = "anyingqishi";
                    break;
                case MonsterType.CLASS_ShadowWizard:
                    name = "anyingwushi";
                    break;
                case MonsterType.CLASS_ShadowDryad:
                    name = "anyingzhuaya";
                    break;
                case MonsterType.CLASS_CruelDryad:
                    name = "canrendeshuyao";
                    break;
                case MonsterType.CLASS_PoisonDryad:
                    name = "dushuyao";
                    break;
                case MonsterType.CLASS_IceGiant:
                    name = "hanbingjuren";
                    break;
                case MonsterType.CLASS_LightningGiant:
                    name = "shandianjuren";
                    break;
                case MonsterType.CLASS_Dryad:
                    name = "shuyao";
                    break;
                case MonsterType.CLASS_GhostGiant:
                    name = "youlingjuren";
                    break;
                case MonsterType.CLASS_Assassin:
                    name = "anshazhe";
                    break;
                case MonsterType.CLASS_Soldier:
                    name = "binghou";
                    break;
                case MonsterType.CLASS_IceDevil:
                    name = "hanbingmo";
                    break;
                case MonsterType.CLASS_BlueMonster:
                    name = "lanmoguai";
                    break;
                case MonsterType.CLASS_SnowWorm:
                    name = "xuechong";
                    break;
                case MonsterType.CLASS_SnowMan:
                    name = "xueren";
                    break;
                case MonsterType.CLASS_SnowManKing:
                    name = "xuerenwang";
                    break;
                case MonsterType.CLASS_IceSwordDevil:
                    name = "bingtiejianpo";
                    break;
                case MonsterType.CLASS_IceTroll:
                    name = "bingzhijumo";
                    break;
                case MonsterType.CLASS_IceDog:
                    name = "bingzhimoquan";
                    break;
                case MonsterType.CLASS_IceElephant:
                    name = "bingzhimoxiang";
                    break;
                case MonsterType.CLASS_IceSpider:
                    name = "bingzhimozhu";
                    break;
                case MonsterType.CLASS_HellSpider:
                    name = "diyuzhizhu";
                    break;
                case MonsterType.CLASS_PoisonWorm:
                    name = "duchong";
                    break;
                case MonsterType.CLASS_CattleMonster:
                    name = "duniuguai";
                    break;
                case MonsterType.CLASS_CyclopiaGiant:
                    name = "duyanjuren";
                    break;
                case MonsterType.CLASS_DevilGordon:
                    name = "moguigedeng";
                    break;
                case MonsterType.CLASS_Ghost:
                    name = "youling";
                    break;
                case MonsterType.CLASS_CrueltyBear:
                    name = "canbaodehuixiong";
                    break;
                case MonsterType.CLASS_MadRabbit:
                    name = "fengkuangdetuzi";
                    break;
                case MonsterType.CLASS_WeirdRabbit:
                    name = "guaiyidetuzi";
                    break;
                case MonsterType.CLASS_Bear:
                    name = "huixiong";
                    break;
                case MonsterType.CLASS_Werewolf:
                    name = "langren";
                    break;
                case MonsterType.CLASS_TotemTreeMan:
                    name = "tutengshuren";
                    break;
                case MonsterType.CLASS_PolluteButterFly:
                    name = "wuranzhidie";
                    break;
                case MonsterType.CLASS_CurseWizard:
                    name = "zuzhouwushi";
                    break;
                case MonsterType.CLASS_Ork:
                    name = "banshouren";
                    break;
                case MonsterType.CLASS_IslanderHunter:
                    name = "daorenlieshou";
                    break;
                case MonsterType.CLASS_WindDevil:
                    name = "fengmo";
                    break;
                case MonsterType.CLASS_IceAssassin:
                    name = "hanbingcike";
                    break;
                case MonsterType.CLASS_ArmorBeast:
                    name = "jinjiashou";
                    break;
                case MonsterType.CLASS_CrazyGiant:
                    name = "kuangjuren";
                    break;
                case MonsterType.CLASS_Coyote:
                    name = "liejiaolang";
                    break;
                case MonsterType.CLASS_Butcher:
                    name = "tushazhe";
                    break;
                case MonsterType.CLASS_SingleStepGoblin:
                    name = "dubuyao";
                    break;
                case MonsterType.CLASS_MaskWizard:
                    name = "jiamianwu";
                    break;
                case MonsterType.CLASS_HorrorAngle:
                    name = "kongbutianshi";
                    break;
                case MonsterType.CLASS_MayaHand:
                    name = "mayazhishou";
                    break;
                case MonsterType.CLASS_MayaHandH:
                    name = "mayazhishouH";
                    break;
                case MonsterType.CLASS_CurseDevil:
                    name = "zhouyuanmowang";
                    break;
                case MonsterType.CLASS_Guard:
                    name = "menwei";
                    break;
                case MonsterType.CLASS_Devil:
                    name = "emo";
                    break;
                case MonsterType.CLASS_Ghosts:
                    name = "guimei";
                    break;
                case MonsterType.CLASS_Baroque:
                    name = "mowangbaluoke";
                    break;
                case MonsterType.CLASS_KingOfCattle:
                    name = "niumowang";
                    break;
                case MonsterType.CLASS_BlackDevil:
                    name = "heiyanmo";
                    break;
                case MonsterType.CLASS_MegaToothBeast:
                    name = "juchishou";
                    break;
                case MonsterType.CLASS_BurstKnight:
                    name = "pohuaiqishi";
                    break;
                case MonsterType.CLASS_IronChickenMonster:
                    name = "tiejiguai";
                    break;
                case MonsterType.CLASS_IronWheelWarrior:
                    name = "tielunzhanshi";
                    break;
                case MonsterType.CLASS_Alquamos:
                    name = "akamosi";
                    break;
                case MonsterType.CLASS_Zaphie:
                    name = "eling";
                    break;
                case MonsterType.CLASS_QueenBee:
                    name = "fenghou";
                    break;
                case MonsterType.CLASS_PhantomRider:
                    name = "huanyingqishi";
                    break;
                case MonsterType.CLASS_BlueDragon:
                    name = "lanmolong";
                    break;
                case MonsterType.CLASS_FirzenFinis:
                    name = "tianmofeinisi";
                    break;
                case MonsterType.CLASS_Scorpion:
                    name = "gouweixie";
                    break;
                case MonsterType.CLASS_LadybugMonster:
                    name = "piaochongguai";
                    break;
                case MonsterType.CLASS_StoneGiant:
                    name = "shijuren";
                    break;
                // This case assigns the same string as CLASS_Dryad, so both monster types load the
                // same resource.
                case MonsterType.CLASS_SeniorDryad:
                    name = "shuyao";
                    break;
                case MonsterType.CLASS_Poachers:
                    name = "touliezhe";
                    break;
                case MonsterType.CLASS_YaKun:
                    name = "yakun";
                    break;
                case MonsterType.CLASS_DeHitler:
                    name = "haimoxitela";
                    break;
                case MonsterType.CLASS_BlueWingedSeaMonster:
                    name = "lanyihaiguai";
                    break;
                case MonsterType.CLASS_DeadMermaid:
                    name = "siwangmeirenyu";
                    break;
                case MonsterType.CLASS_WizardKing:
                    name = "wushiwang";
                    break;
                case MonsterType.CLASS_LittleBahamut:
                    name = "xiaobahamute";
                    break;
                case MonsterType.CLASS_JungleAssassin:
                    name = "conglinanshazhe";
                    break;
                case MonsterType.CLASS_JungleBrute:
                    name = "conglincanbaozhe";
                    break;
                case MonsterType.CLASS_JungleWitch:
                    name = "conglinnvwushi";
                    break;
                case MonsterType.CLASS_JungleLife:
                    name = "conglinshengmingti";
                    break;
                case MonsterType.CLASS_JungleTreeSpirit:
                    name = "conglinshujingling";
                    break;
                case MonsterType.CLASS_JungleSummoner:
                    name = "conglinzhaohuanzhe";
                    break;
            }
            // The empty name is the signal that no case matched.
            if (name == "")
            {
                // The logged text names RoleType even though the value is a MonsterType, so search
                // logs for this message text when looking for unmapped monsters.
                Log.Error($"RoleType : {self}  No corresponding resource exists");
                return string.Empty;
            }
            // Only non-empty names from a matched case reach this return.
            return name;
        }
    }
}
