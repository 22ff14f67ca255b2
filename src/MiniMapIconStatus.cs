/*
 * Records a minimap icon's ID, map config ID and integer position.
 */
using UnityEngine;

namespace ETHotfix
{
    public class MiniMapIconStatus
    {
        public int Id;
        public int MapConfigId;
        public int PosX;
        public int PosY;
    }
}
