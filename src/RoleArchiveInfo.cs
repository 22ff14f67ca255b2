/*
 * One role save slot: its box number, identity, level, title, family and a per-equipment-part slot
 * map, which each instance creates empty.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public class RoleArchiveInfo
    {
        public int BoxID;
        public string Name;
        public long RoleUID;
        public RoleType Type;
        public long Level;
        public long ClassLevel;
        public string TitleName;
        public string FamiliyName;
        public int HuizhangIndex;
        public Dictionary<EquipmentPart, Struct_SlotItem> Slot = new Dictionary<EquipmentPart, Struct_SlotItem>();
    }
}
