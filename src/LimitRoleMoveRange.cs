/*
 * Fences the pathfinding grid. Start marks each walkable node on the border of the rectangle
 * between the static min and max coordinates as unwalkable and records it. Dispose makes only the
 * recorded nodes walkable again, so nodes that were already blocked stay blocked.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;


namespace ETHotfix
{
    public class LimitRoleMoveRange : Component, IStart
    {
        /// <summary>
        /// Shared by all instances and must be set before Start. The border includes both min and
        /// max rows and columns, and a corner is recorded only once because the second visit finds
        /// it unwalkable. Example: 0..2 by 0..2 records the 8 nodes around (1,1).
        /// </summary>
        public static int minNode_X, minNode_Y;
        public static int maxNode_X, maxNode_Y;

        private List<AstarNode> limitNode = new List<AstarNode>();

        public void Start()
        {
            limitNode.Clear();
            for (int i = minNode_X; i <= maxNode_X; i++)
            {
                AstarNode node2 = AstarComponent.Instance.GetNode(i, minNode_Y);
                if (node2 != null && node2.isWalkable)
                {
                    node2.isWalkable = false;
                    limitNode.Add(node2);
                }

                node2 = AstarComponent.Instance.GetNode(i, maxNode_Y);
                if (node2 != null && node2.isWalkable)
                {
                    node2.isWalkable = false;
                    limitNode.Add(node2);
                }
            }

            for (int i = minNode_Y; i <= maxNode_Y; i++)
            {
                AstarNode node2 = AstarComponent.Instance.GetNode(minNode_X, i);
                if (node2 != null && node2.isWalkable)
                {
                    node2.isWalkable = false;
                    limitNode.Add(node2);
                }

                node2 = AstarComponent.Instance.GetNode(maxNode_X, i);
                if (node2 != null && node2.isWalkable)
                {
                    node2.isWalkable = false;
                    limitNode.Add(node2);
                }
            }
        }


        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            foreach (var node in limitNode)
            {
                node.isWalkable = true;
            }
        }
    }
}
