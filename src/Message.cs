/*
 * Plain data types for family members and family info, with enums for family titles and family
 * panel kinds.
 */
namespace ETHotfix
{
    public struct MemberData
    {
        public string Name;
        public long Lev;
        public int Post;
        public int Banggong;
        public long uuid;
    }

    public enum FamilyTitle
    {
        /// <summary>
        /// Titles are declared highest first and 6 to 9 have no name, so casting one of those gives
        /// an unnamed value.
        /// </summary>
        BANG_ZHU = 10, //帮主
        ZHANG_LAO = 5, //长老
        HU_FA = 4, //护法
        TANG_ZHU = 3, //堂主
        XIANG_ZHU = 2, //香主
        XIAO_BING = 1, //小兵
    }

    public enum FamilyPaneType
    {
        /// <summary>
        /// Starts at 1, so default(FamilyPaneType), which is 0, matches no member.
        /// </summary>
        CHOOSE_SCENE = 1,
        CREAT_FAMILY = 2,
        JOIN_FAMILY = 3,
        INITFAMILY_PANEL = 4,
        MEMBER_PANEL = 5,
        OFFERHELP_PANEL = 6,
        AGREE_PANEL = 7,
        FAMILY_INFO = 8,
    }

    public struct FamilyData
    {
        public int FamilyID;
        public string FamilyName;
        public int FanmilyType;
        public string FamilyProfile;
    }
}
