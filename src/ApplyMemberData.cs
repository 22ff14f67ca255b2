/*
 * Value type grouping Name, Lev, uuid and familyid; assigning it copies all four fields.
 */
namespace ETHotfix
{
    public struct ApplyMemberData
    {
        public string Name;
        public int Lev;
        public long uuid;
        public int familyid;
    }
}
