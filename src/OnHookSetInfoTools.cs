/*
 * Holds the auto-battle settings as static properties that the rest of the game reads and sets.
 * Init loads an OnHookConfigInfo from local binary data and copies its fields into the properties.
 * Save copies them back into that same object and writes it under the same key. Two setters do
 * more than store: IsReturnOrigin fires the show or hide action, and DiyPickUpName rebuilds
 * DIYPickList, so both also run during Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace ETHotfix
{
    /// <summary>
    /// Static store for the auto-battle settings, the twin of GameSetInfoTools: Init reads them from
    /// local storage ("OnHookInfo"), Save writes them back. The ranges, the in-place mode and zen pickup
    /// have no field in OnHookConfigInfo and last until the program ends.
    /// </summary>
    public static class OnHookSetInfoTools
    {
        /// <summary>
        /// Kept from Init to Save, so fields of OnHookConfigInfo that no property covers are
        /// written back as they were read.
        /// </summary>
        private static OnHookConfigInfo OnHookConfig = new OnHookConfigInfo();
        private static bool isReturnOrigin;
        private static string diyPickUpName = "";

        /// <summary>
        /// Called by IsReturnOrigin's setter; an action that is null at the time of a change is
        /// skipped.
        /// </summary>
        public static Action ShowEffectAction;
        public static Action HideEffectAction;

        /// <summary>The auto-battle range (OnHookConfigInfo.CheckDis).</summary>
        public static int Range { get; set; } = 20;
        public static int PickUpRange { get; set; } = 10;
        public static int OriginRange { get; set; } = 10;
        public static bool InSituOnHook { get; set; }
        public static bool IsUseAttack { get; set; } = true;
        public static bool IsUseSkill { get; set; } = true;
        public static bool IsAuto_30 { get; set; }
        /// <summary>
        /// On by default, but Init overwrites all three treat flags, so this default only lasts
        /// until Init runs.
        /// </summary>
        public static bool IsAuto_50 { get; set; } = true;
        public static bool IsAuto_80 { get; set; }
        public static bool IsAutoRepair { get; set; }
        public static bool IsPickUpAllEquip { get; set; }
        public static bool IsPickUpGems { get; set; }
        public static bool IsPickUpSuitEquip { get; set; }
        public static bool IsPickUpMountMat { get; set; }
        public static bool IsPickUpHuoZhong { get; set; }
        public static bool IsPickUpYuMao { get; set; }
        public static bool IsPickUpZen { get; set; }
        public static bool IsAutoAccpet { get; set; }
        public static bool IsAutoAccpetTeam { get; set; }

        /// <summary>The names of the custom pickup list, from DiyPickUpName split at commas.</summary>
        public static List<string> DIYPickList { get; } = new List<string>();

        /// <summary>Returning to the starting point shows its circle; turning it off hides it.</summary>
        public static bool IsReturnOrigin
        {
            get => isReturnOrigin;
            // Every assignment fires an action, even one to the same value, so Init also fires
            // Show or Hide once.
            set
            {
                isReturnOrigin = value;
                (value ? ShowEffectAction : HideEffectAction)?.Invoke();
            }
        }

        public static string DiyPickUpName
        {
            get => diyPickUpName;
            set
            {
                diyPickUpName = value ?? "";
                // Cleared first, so each assignment replaces the list instead of adding to it.
                DIYPickList.Clear();
                // Splits at both the ASCII and the full-width comma, trims each name and drops
                // empty ones: "a, ,b，c" gives a, b and c.
                DIYPickList.AddRange(diyPickUpName.Split(',', '，').Select(s => s.Trim()).Where(s => s.Length > 0));
            }
        }

        /// <summary>Only zen is picked up: zen pickup is on and every other pickup is off.</summary>
        public static bool IsZenOnlyPickupMode()
        {
            // Any name on the custom list counts as another pickup and makes this false.
            return IsPickUpZen && !IsPickUpAllEquip && !IsPickUpGems && !IsPickUpSuitEquip && !IsPickUpMountMat && !IsPickUpHuoZhong && !IsPickUpYuMao
                    && DIYPickList.Count == 0;
        }

        public static void Init()
        {
            // With no stored record, a new OnHookConfigInfo is used, and its own defaults then
            // fill every property below.
            OnHookConfig = LocalDataComponent.Instance.ReadBinaryDataObject<OnHookConfigInfo>(LocalBinaryDataKeys.OnHookConfigInfo) ?? new OnHookConfigInfo();
            Range = OnHookConfig.CheckDis;
            IsUseAttack = OnHookConfig.IsAttack;
            IsUseSkill = OnHookConfig.IsSkill;
            // Set through the property, so hooks assigned before Init see the loaded state.
            IsReturnOrigin = OnHookConfig.IsReturnOrigin;
            IsAuto_30 = OnHookConfig.IsAutoTreat;
            IsAuto_50 = OnHookConfig.IsAutoTreat50;
            IsAuto_80 = OnHookConfig.IsAutoTreat80;
            IsPickUpAllEquip = OnHookConfig.IsPickUpProp;
            IsPickUpGems = OnHookConfig.IsPickWeaponOrGem;
            IsPickUpSuitEquip = OnHookConfig.IsPickUpTaoZhuang;
            IsPickUpMountMat = OnHookConfig.IsPickUpZuoQiItem;
            IsPickUpHuoZhong = OnHookConfig.IsPickFireOrCang;
            IsPickUpYuMao = OnHookConfig.IsPickYuMao;
            IsAutoRepair = OnHookConfig.IsAutoRepair;
            IsAutoAccpet = OnHookConfig.IsAutoAccepetFriendTeam;
            IsAutoAccpetTeam = OnHookConfig.IsAutoAccepetTeam;
            // Goes through the setter, so DIYPickList is rebuilt and a null pickName becomes
            // empty.
            DiyPickUpName = OnHookConfig.pickName;
        }

        /// <summary>
        /// The mirror of Init, field by field; a setting added to one but not the other is either
        /// never saved or never restored.
        /// </summary>
        public static void Save()
        {
            OnHookConfig.CheckDis = Range;
            OnHookConfig.IsAttack = IsUseAttack;
            OnHookConfig.IsSkill = IsUseSkill;
            OnHookConfig.IsReturnOrigin = IsReturnOrigin;
            OnHookConfig.IsAutoTreat = IsAuto_30;
            OnHookConfig.IsAutoTreat50 = IsAuto_50;
            OnHookConfig.IsAutoTreat80 = IsAuto_80;
            OnHookConfig.IsPickUpProp = IsPickUpAllEquip;
            OnHookConfig.IsPickWeaponOrGem = IsPickUpGems;
            OnHookConfig.IsPickUpTaoZhuang = IsPickUpSuitEquip;
            OnHookConfig.IsPickUpZuoQiItem = IsPickUpMountMat;
            OnHookConfig.IsPickFireOrCang = IsPickUpHuoZhong;
            OnHookConfig.IsPickYuMao = IsPickUpYuMao;
            OnHookConfig.IsAutoRepair = IsAutoRepair;
            OnHookConfig.IsAutoAccepetFriendTeam = IsAutoAccpet;
            OnHookConfig.IsAutoAccepetTeam = IsAutoAccpetTeam;
            OnHookConfig.pickName = DiyPickUpName;
            // Stores the object under the key Init reads, together with its JSON form from
            // LitJson.
            LocalDataComponent.Instance.WriteBinaryDataObject(LocalBinaryDataKeys.OnHookConfigInfo, OnHookConfig, JsonMapper.ToJson(OnHookConfig), true);
        }
    }
}
