/*
 * Collects the names of UI canvases as string constants, one per screen or overlay. Each value
 * equals its field name except ConsignmentCanvas; being const, the strings are built into every
 * assembly that uses them, so a changed value needs those assemblies rebuilt.
 */
namespace ETHotfix
{
    /// <summary>
    /// No two constants share a value, so each string stands for one name only.
    /// </summary>
    public static class UIType
    {
        public const string UGUITestCanvas = "UGUITestCanvas";
        public const string ChouJiangCanvas = "ChouJiangCanvas";
        public const string ConfirmCanvas = "ConfirmCanvas";
        public const string AnnouncementCanvas = "AnnouncementCanvas";
        public const string LoginCanvas = "LoginCanvas";
        public const string HintCanvas = "HintCanvas";
        public const string MessageRequestingCanvas = "MessageRequestingCanvas";
        public const string ChooseServerCanvas = "ChooseServerCanvas";
        public const string ChooseRoleCanvas = "ChooseRoleCanvas";
        public const string SceneLoadingCanvas = "SceneLoadingCanvas";
        public const string CreateRoleCanvas = "CreateRoleCanvas";
        public const string MainCanvas = "MainCanvas";
        public const string SkillCanvas = "SkillCanvas";
        public const string KnapsackCanvas = "KnapsackCanvas";
        public const string KnapsackIntroduceCanvas = "KnapsackIntroduceCanvas";
        public const string RoleInfoCanvas = "RoleInfoCanvas";
        public const string TestControlMonsterCanvas = "TestControlMonsterCanvas";
        public const string ChatCanvas = "ChatCanvas";
        public const string FriendCanvas = "FriendCanvas";
        public const string MailCanvas = "MailCanvas";
        public const string NPCShopCanvas = "NPCShopCanvas";
        public const string StallUpCanvas = "StallUpCanvas";
        public const string StallUpOtherPlayerCanvas = "StallUpOtherPlayerCanvas";
        public const string SelectOtherPlayerCanvas = "SelectOtherPlayerCanvas";
        public const string GameSetCanvas = "GameSetCanvas";
        public const string HelperCanvas = "HelperCanvas";
        public const string TaskbarCanvas = "TaskbarCanvas";
        public const string OnHookSettingCanvas = "OnHookSettingCanvas";
        public const string SceneTranslateCanvas = "SceneTranslateCanvas";
        public const string PetCanvas = "PetCanvas";
        public const string TopupShopCanvas = "TopupShopCanvas";
        public const string WareHouseCanvas = "WareHouseCanvas";
        public const string ZuoQiCanvas = "ZuoQiCanvas";
        public const string NPCGemMergeChoseCanvas = "NPCGemMergeChoseCanvas";
        public const string NPCGemCombinCanvas = "NPCGemCombinCanvas";
        public const string NPCGemMergeCanvas = "NPCGemMergeCanvas";
        /// <summary>
        /// FristChargeCanvas keeps that spelling in both its name and its value; changing only one
        /// would make them differ.
        /// </summary>
        public const string FristChargeCanvas = "FristChargeCanvas";
        public const string BanCanvas = "BanCanvas";
        public const string CareerChangeCanvas = "CareerChangeCanvas";
        public const string NPCXunShouShiCanvas = "NPCXunShouShiCanvas";
        public const string JiaZuNPCCanvas = "JiaZuNPCCanvas";
        public const string NPCFuBenCanvas = "NPCFuBenCanvas";
        /// <summary>
        /// DieMask has no Canvas suffix, in either its name or its value.
        /// </summary>
        public const string DieMask = "DieMask";
        public const string NPCSellMedicineCanvas = "NPCSellMedicineCanvas";
        public const string AddRoleAttributeCanvas = "AddRoleAttributeCanvas";
        public const string CameraMoveCanvas = "CameraMoveCanvas";
        /// <summary>
        /// The only constant whose value is not its name: the field holds ConsignmentCanvas_1, so
        /// the string ConsignmentCanvas itself is the value of no constant here.
        /// </summary>
        public const string ConsignmentCanvas = "ConsignmentCanvas_1";
        public const string DialogueCanvas = "DialogueCanvas";
        public const string TopUpGiftPackCanvas = "TopUpGiftPackCanvas";
        public const string NPCReductionCanvas = "NPCReductionCanvas";
        public const string RankCanvas = "RankCanvas";
        public const string InlayCanvas = "InlayCanvas";
        public const string LeadCanvas = "LeadCanvas";
        public const string XinShouTasksCanvas = "XinShouTasksCanvas";
        public const string PetXuFeiCanvas = "PetXuFeiCanvas";
        public const string DaShiCanvas = "DaShiCanvas";
        public const string TipChangeCanvas = "TipChangeCanvas";
        public const string ExchangeCanvas = "ExchangeCanvas";
        /// <summary>
        /// NPCGetBuff, like DieMask, has no Canvas suffix.
        /// </summary>
        public const string NPCGetBuff = "NPCGetBuff";
        public const string ConversionCodeCanvas = "ConversionCodeCanvas";
        public const string WarAllianceCanvas = "WarAllianceCanvas";
        /// <summary>
        /// HUDCanvas and DamageCanvas close the list; the order of the constants has no effect on
        /// their strings.
        /// </summary>
        public const string HUDCanvas = "HUDCanvas";
        /// <summary>
        /// A new screen needs a new const with a value unused above; a reused value would make two
        /// names refer to one string.
        /// </summary>
        public const string DamageCanvas = "DamageCanvas";
    }
}
