/*
 * Layers per-cell walkability overrides over AstarComponent's grid and picks a sideways step when
 * a direct move is blocked. Awake publishes the static Instance. LoadSceneNodes drops all
 * overrides before AstarComponent loads the new scene's nodes, so no override carries over between
 * scenes. SetNode records an override in isWalk, and GetNode copies the recorded value onto the
 * underlying node each time that node is read. The walkability checks and GetCanMoveAstarNode all
 * read nodes through GetNode, so overrides apply to every query made here.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
#pragma warning disable CS8625

namespace ETHotfix
{
    public class AstarProxyComponent : Component, IAwake
    {
        public static AstarProxyComponent Instance;


        /// <summary>
        /// Override table keyed by grid coordinates (x, z) as a Vector2; it gets an entry only for
        /// a cell whose node existed when SetNode first touched it.
        /// </summary>
        private Dictionary<Vector2, bool> isWalk = new Dictionary<Vector2, bool>();
        public void Awake()
        {
            // Static handle used by other code; the most recent Awake wins.
            Instance = this;
        }

        public void LoadSceneNodes(string sceneName)
        {
            // Cleared before loading, so overrides from the previous scene cannot be applied to
            // the new scene's nodes.
            isWalk.Clear();
            AstarComponent.Instance.LoadSceneNodes(sceneName);
        }

        /// <summary>
        /// A cell with no node, such as one off the grid, counts as blocked.
        /// </summary>
        public bool IsWalkableByGrid(int x, int z)
        {
            AstarNode node = GetNode(x, z);
            if (node == null)
            {
                return false;
            }
            return node.isWalkable;
        }
        
        /// <summary>
        /// Turns world coordinates into a grid node through GetNodeVector, then reads it again by
        /// grid coordinates so any recorded override is applied.
        /// </summary>
        public bool IsWalkable(float x, float z)
        {
            AstarNode node = AstarComponent.Instance.GetNodeVector(x, z);
            if (node == null)
            {
                return false;
            }
            return IsWalkableByGrid(node.x, node.z);
        }

        public AstarNode GetNode(int x, int y)
        {
            Vector2 position = new Vector2(x, y);
            if (isWalk.ContainsKey(position))
            {
                // Writes the recorded value onto the live node before returning, so the caller
                // sees the override rather than the node's current flag.
                AstarComponent.Instance.GetNode(x, y).isWalkable = isWalk[position];
            }

            return AstarComponent.Instance.GetNode(x, y);
        }

        public void SetNode(int x, int y, bool isWalkable)
        {
            Vector2 position = new Vector2(x, y);
            // For a cell already recorded, only the table is updated here; the node itself takes
            // the new value the next time GetNode reads it.
            if (isWalk.ContainsKey(position))
            {
                isWalk[position] = isWalkable;
            }
            else
            {
                // For a new cell, the node is changed at once and the value recorded; coordinates
                // with no node are ignored and nothing is recorded.
                AstarNode node = AstarComponent.Instance.GetNode(x, y);
                if (node != null)
                {
                    node.isWalkable = isWalkable;
                    isWalk[position] = isWalkable;
                }
            }
        }


        /// <summary>
        /// Picks a walkable neighbour of lastNode roughly toward targetNode when the direct step is
        /// blocked, trying four candidates per direction in a fixed order. Returns null if lastNode
        /// equals targetNode or every candidate is blocked or off the grid.
        /// </summary>
        public AstarNode GetCanMoveAstarNode(AstarNode lastNode, AstarNode targetNode)
        {
            // Only the signs of the two deltas choose a branch; their sizes are ignored. For
            // example, lastNode (3,3) and target (5,4) give x=2 and z=1, so the first branch tries
            // (4,3), (3,4), (4,2) and (2,4) in that order.
            int x = targetNode.x - lastNode.x;
            int z = targetNode.z - lastNode.z;
            // The direct step toward the target is never one of the candidates; every branch tries
            // only its neighbours.
            AstarNode node = null;
            // Diagonal branches try the two axis-aligned steps toward the target first, then the
            // two diagonals perpendicular to the direction of travel.
            if (x > 0 && z > 0)
            {
                node = GetNode(lastNode.x + 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x == 0 && z > 0)
            {
                node = GetNode(lastNode.x + 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x < 0 && z > 0)
            {
                node = GetNode(lastNode.x, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x < 0 && z == 0)
            {
                node = GetNode(lastNode.x - 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x < 0 && z < 0)
            {
                node = GetNode(lastNode.x, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x == 0 && z < 0)
            {
                node = GetNode(lastNode.x - 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x > 0 && z < 0)
            {
                node = GetNode(lastNode.x + 1, lastNode.z);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x - 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
            }
            else if (x > 0 && z == 0)
            {
                node = GetNode(lastNode.x + 1, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x + 1, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z + 1);
                if (node != null && node.isWalkable)
                    return node;
                node = GetNode(lastNode.x, lastNode.z - 1);
                if (node != null && node.isWalkable)
                    return node;
            }

            return null;
        }
    }
}
