/*
 * Holds the game option flags as static state that is loaded from local storage and saved back to
 * it. Several setters apply their flag at once: two change bits of the main camera's culling mask,
 * and the transform setting swaps the local role's fashion parts and tells the server.
 * GameSetInfoToolsInit reads the stored config, or makes a fresh one if none is found, and assigns
 * each flag through its property so these side effects run. Save copies the flags back into that
 * same config object and writes it together with a JSON copy.
 */
using ETModel;
using LitJson;

namespace ETHotfix
{
    public static class GameSetInfoTools
    {
        private static bool isCloseMyEffect;
        private static bool isHideOther;
        private static bool isCloseSound;
        private static bool isCloseMusic;
        private static bool isRefuseTeam;
        private static bool isFriendApply;
        private static bool isCloseBianShen;
        private static bool isHidePet;

        /// <summary>
        /// Config object shared by Init and Save; it stays null until GameSetInfoToolsInit runs.
        /// </summary>
        private static GameSetConfigInfo GameSetConfig;

        /// <summary>
        /// 是否关闭特效
        /// </summary>
        public static bool IsCloseMyEffect
        {
            get { return isCloseMyEffect; }
            set
            {
                isCloseMyEffect = value;
            }
        }

        /// <summary>
        /// 是否隐藏玩家
        /// </summary>
        public static bool IsHideOther
        {
            get { return isHideOther; }
            set
            { 
                isHideOther = value;
                // True clears bit 12 of the culling mask so the camera stops drawing layer 12, and
                // false sets the bit again. Example: a mask of -1 becomes -1 & ~4096 = -4097 on
                // true, and -4097 | 4096 = -1 on false; assigning the same value twice leaves the
                // mask unchanged.
                if (value == true)
                    CameraComponent.Instance.MainCamera.cullingMask = CameraComponent.Instance.MainCamera.cullingMask & ~(1 << 12);
                else
                    CameraComponent.Instance.MainCamera.cullingMask = CameraComponent.Instance.MainCamera.cullingMask | 1 << 12;
            }
        }

        /// <summary>
        /// 是否关闭声音
        /// </summary>
        public static bool IsCloseSound
        {
            get { return isCloseSound; }
            set
            {
                isCloseSound = value;
            }
        }

        /// <summary>
        /// 是否关闭音乐
        /// </summary>
        public static bool IsCloseMusic
        {
            get { return isCloseMusic; }
            set
            {
                isCloseMusic = value;
            }
        }

        /// <summary>
        /// 是否拒绝组队
        /// </summary>
        public static bool IsRefuseTeam
        {
            get { return isRefuseTeam; }
            set { isRefuseTeam = value; }
        }

        /// <summary>
        /// 是否拒绝好友申请
        /// </summary>
        public static bool IsFriendApply
        {
            get { return isFriendApply; }
            set { isFriendApply = value; }
        }

        /// <summary>
        /// 是否关闭变身
        /// </summary>
        public static bool IsCloseBianShen
        {
            get { return isCloseBianShen; }
            set
            {
                isCloseBianShen = value;

                // When the flag turns off, each fashion and fashion-weapon item found in the
                // equipped dictionary is reapplied to the local role's body with the now false
                // flag; slots that are missing are skipped.
                if (IsCloseBianShen == false)
                {
                    if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Fashion))
                    {
                        KnapsackDataItem itemData = GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Fashion];
                        UnitEntityComponent.Instance?.LocalRole?.GetComponent<RoleBodyComponent>()?.SetEquipPart(itemData.ConfigId, itemData.ITEM_VALUE_LEVEL, IsCloseBianShen);
                    }

                    if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.FashionWeapon))
                    {
                        KnapsackDataItem itemData = GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.FashionWeapon];
                        UnitEntityComponent.Instance?.LocalRole?.GetComponent<RoleBodyComponent>()?.SetEquipPart(itemData.ConfigId, itemData.ITEM_VALUE_LEVEL, IsCloseBianShen);
                    }
                    
                }
                else
                {
                    // When the flag turns on, the local role's fashion is hidden instead.
                    UnitEntityComponent.Instance?.LocalRole?.GetComponent<RoleBodyComponent>().HideFashion();
                }

                // The server is told only when a local role exists, so a call made before any role
                // is loaded changes local state without sending a message.
                if (UnitEntityComponent.Instance?.LocalRole != null)
                {
                    SessionComponent.Instance?.SendMessage(new C2G_SwitchTransformEffectDisplayed_23122() { NotDisplayed = IsCloseBianShen });
                }
            }
        }
        /// <summary>
        /// 隐藏宠物
        /// </summary>
        public static bool IsHidePet
        {
            get
            {
                return isHidePet;
            }

            set
            {
                isHidePet = value;
                // Uses the same mask scheme as IsHideOther but on bit 8: true removes 256 from the
                // mask, and false adds it back.
                if (value == true)
                    CameraComponent.Instance.MainCamera.cullingMask = CameraComponent.Instance.MainCamera.cullingMask & ~(1 << 8);
                else
                    CameraComponent.Instance.MainCamera.cullingMask = CameraComponent.Instance.MainCamera.cullingMask | 1 << 8;
            }
        }

        public static void GameSetInfoToolsInit()
        {
            // Falls back to a default config when nothing is stored under this key.
            GameSetConfig = LocalDataComponent.Instance.ReadBinaryDataObject<GameSetConfigInfo>("GameSetInfo") ?? new GameSetConfigInfo();
            // Values are assigned through the properties, not the fields, so the camera and
            // fashion side effects fire; the camera component must already exist because those
            // setters use it without a null check. Some config names differ from the property
            // names, for example IsCloseSpecialEffects feeds IsHideOther and IsSound feeds
            // IsCloseSound.
            IsCloseMyEffect = GameSetConfig.IsCloseMySpecialEffects;
            IsHideOther = GameSetConfig.IsCloseSpecialEffects;
            IsCloseSound = GameSetConfig.IsSound;
            IsCloseMusic = GameSetConfig.IsMusic;
            IsRefuseTeam = GameSetConfig.IsRefuseTeam;
            IsFriendApply = GameSetConfig.IsRefuseFriend;
            IsCloseBianShen = GameSetConfig.CloseChange;
            IsHidePet = GameSetConfig.IsHidePet;
        }

        public static void Save()
        {
            // Writes back with the same pairings as Init, in reverse; this needs the GameSetConfig
            // created by an earlier GameSetInfoToolsInit.
            GameSetConfig.IsCloseSpecialEffects = IsHideOther;
            GameSetConfig.IsCloseMySpecialEffects = IsCloseMyEffect;
            GameSetConfig.IsSound = IsCloseSound;
            GameSetConfig.IsMusic = IsCloseMusic;
            GameSetConfig.IsRefuseTeam = IsRefuseTeam;
            GameSetConfig.IsRefuseFriend = IsFriendApply;
            GameSetConfig.CloseChange = IsCloseBianShen;
            GameSetConfig.IsHidePet = IsHidePet;
            // The JSON text is passed to the local writer together with the object, under the same
            // key that Init reads.
            string text = JsonMapper.ToJson(GameSetConfig);
            LocalDataComponent.Instance.WriteBinaryDataObject("GameSetInfo", GameSetConfig, text, true);
        }
    }
}
