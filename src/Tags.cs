/*
 * Tag names kept as string constants, each value spelled like its field name.
 */
namespace ETHotfix
{
    public static class Tags
    {
        public const string Ground = "Ground";
        public const string NPC = "NPC";
        public const string Role = "Role";
        public const string LocaRole = "LocaRole";
        public const string Monster = "Monster";
    }
}
