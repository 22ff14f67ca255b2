/*
 * A value type pairing a slot ID with an item's UID, item ID and FileType.
 */
namespace ETHotfix
{
    public struct RoleArchiveSlotItem
    {
        public int SlotID { get; set; }
        public long ItemUID { get; set; }
        public int ItemID { get; set; }
        public int FileType { get; set; }
    }
}
