/*
 * Marks a unit as an NPC and holds the config id used to find its NPC data.
 */
using UnityEngine;

namespace ETHotfix
{
    public class NPCEntity : UnitEntity
    {
        public long ConfigId { get; set; }
    }
}
