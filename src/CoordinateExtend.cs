/*
 * Converts scene positions from messages into A* grid nodes, MessagePosition values and
 * world-space Vector3s, using AstarComponent.Instance for the grid lookups.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public struct MessagePosition
    {
        public int PositionX { get; set; }
        public int PositionY { get; set; }
        public int PositionZ { get; set; }
        public int Direction { get; set; }
    }
    public static class Struct_Position_In_SceneExtend
    {
        /// <summary>
        /// These are shared static scratch values. Because both are structs, each return hands back
        /// a copy. PositionZ in resultPos is never assigned, so it stays 0.
        /// </summary>
        private static MessagePosition resultPos;
        private static Vector3 resultVer;
        public static AstarNode ToAstarNode(this Struct_Position_In_Scene self)
        {
            return AstarComponent.Instance.GetNode(self.PositionX, self.PositionY);
        }

        public static MessagePosition ToMessagePosition(this Struct_Position_In_Scene self)
        {
            resultPos.PositionX = self.PositionX;
            resultPos.PositionY = self.PositionY;
            resultPos.Direction = self.Direction;
            return resultPos;
        }

        public static Vector3 ToVector3(this Struct_Position_In_Scene self, float y = 0.0f)
        {
            resultVer = AstarComponent.Instance.GetVectory3(self.PositionX, self.PositionY);
            // A y of 0 keeps the grid's height, so an explicit height of exactly 0 cannot be
            // forced.
            if (y != 0.0f)
                resultVer.y = y;
            return resultVer;
        }
    }
}
