/*
 * Holds the string ids of events as compile-time constants, one per event, each spelled exactly
 * like its own field name. The ids cover start-up steps (hotfix init, preload), the start and
 * completion of a scene load, and one LoadScene_ id per map.
 */
namespace ETHotfix
{
    /// <summary>
    /// Being const, these strings are copied into every assembly that reads them when it is
    /// compiled, so a changed value needs those assemblies rebuilt.
    /// </summary>
    public static class EventSystemIdType
    {
        /// <summary>
        /// No two values here are equal, so no two events share an id; a new constant needs a value
        /// not used above.
        /// </summary>
        public const string InitHotfix = "InitHotfix";
        public const string Preload = "Preload";
        public const string StartLoadScene = "StartLoadScene";
        public const string SceneLoadCompleted = "SceneLoadCompleted";
        /// <summary>
        /// Each LoadScene_ id except LoadScene_EMGCmap is LoadScene_ followed exactly by a MapNames
        /// member name, e.g. MapNames.Canton gives LoadScene_Canton; MapNames.Error has no id here.
        /// </summary>
        public  const string LoadScene_ChooseRole = "LoadScene_ChooseRole";
        public  const string LoadScene_Lorencia_MainMap = "LoadScene_Lorencia_MainMap";
        public  const string LoadScene_AnNingChi = "LoadScene_AnNingChi";
        public  const string LoadScene_Atlantis = "LoadScene_Atlantis";
        public  const string LoadScene_CanteruSite = "LoadScene_CanteruSite";
        public  const string LoadScene_Canton = "LoadScene_Canton";
        public  const string LoadScene_CityOfFrost = "LoadScene_CityOfFrost";
        public  const string LoadScene_CityOfSky = "LoadScene_CityOfSky";
        public  const string LoadScene_DarkForest = "LoadScene_DarkForest";
        public  const string LoadScene_DeathDesert = "LoadScene_DeathDesert";
        public  const string LoadScene_IceWindValley = "LoadScene_IceWindValley";
        public  const string LoadScene_LostTower = "LoadScene_LostTower";
        public  const string LoadScene_MagicGarden = "LoadScene_MagicGarden";
        public  const string LoadScene_Noria = "LoadScene_Noria";
        public  const string LoadScene_Dungeons = "LoadScene_Dungeons";
        public  const string LoadScene_LangHunYaoSai = "LoadScene_LangHunYaoSai";
        public  const string LoadScene_XueSeChengBao = "LoadScene_XueSeChengBao";
        public  const string LoadScene_EMGCmap = "LoadScene_EMGCmap";
        public const string LoadScene_Feiliya = "LoadScene_Feiliya";
        public const string LoadScene_Water = "LoadScene_Water";
        public const string LoadScene_NiKeSiHu = "LoadScene_NiKeSiHu";
        public const string LoadScene_JiaZuDiTu = "LoadScene_JiaZuDiTu";
        public const string LoadScene_LuoLanXiaGu = "LoadScene_LuoLanXiaGu";
        public const string LoadScene_RowlandCity = "LoadScene_RowlandCity";
    }
}
