/*
 * Maps world x and z onto a 512 by 512 grid of 2-unit cells and searches it with A*, returning the
 * cells to walk through. AstarComponent owns the grid and publishes itself through Instance in
 * Awake, and AstarNode.ToVector3 goes back through that instance. Positions enter through
 * GetNodeVector, which floors them to cell indices and yields null off the grid. Every search
 * reads the shared isWalkable flags, so blocking a cell affects all later searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ETModel
{
    /// <summary>One cell of the path-finding grid: cell (x, z) is 2 world units wide, centred on world point (2x + 1, 0, 2z + 1).</summary>
    public class AstarNode
    {
        public AstarNode(int x, int z)
        {
            this.x = x;
            this.z = z;
        }

        public int x { get; }
        public int z { get; }
        public bool isWalkable = true;

        /// <summary>
        /// Equality by coordinates; the search itself compares and hashes nodes by reference, which
        /// works because the grid holds one node per cell.
        /// </summary>
        public bool Compare(AstarNode other) => other != null && other.x == this.x && other.z == this.z;

        public Vector3 ToVector3() => AstarComponent.Instance.GetVectory3(this.x, this.z);
    }

    /// <summary>The path-finding grid of the current scene and an A* search over it, 8 neighbours to a cell.</summary>
    public class AstarComponent : Component
    {
        public const int Size = 512;
        public const int CellSize = 2;

        /// <summary>The eight steps to a neighbour, in turning order.</summary>
        private static readonly (int x, int z)[] steps = { (1, 0), (1, 1), (0, 1), (-1, 1), (-1, 0), (-1, -1), (0, -1), (1, -1) };

        public static AstarComponent Instance { get; private set; }

        private AstarNode[,] nodes;

        public override void Awake()
        {
            Instance = this;
            this.LoadSceneNodes("");
        }

        /// <summary>Starts the grid of a scene: every cell walkable until the code blocks it.</summary>
        public void LoadSceneNodes(string sceneName)
        {
            this.nodes = new AstarNode[Size, Size];
            for (int x = 0; x < Size; x++)
            {
                for (int z = 0; z < Size; z++)
                {
                    this.nodes[x, z] = new AstarNode(x, z);
                }
            }
        }

        public AstarNode GetNode(int x, int z) => x >= 0 && z >= 0 && x < Size && z < Size ? this.nodes[x, z] : null;

        /// <summary>
        /// Floor, not a cast: world x -0.5 gives index -1 and so null, where truncation would give
        /// cell 0; world 7.9 gives cell 3.
        /// </summary>
        public AstarNode GetNodeVector(float x, float z) => this.GetNode((int)Math.Floor(x / CellSize), (int)Math.Floor(z / CellSize));

        public Vector3 GetVectory3(int x, int z) => new Vector3(x * CellSize + 1, 0, z * CellSize + 1);

        public Vector2 GetVectory2(int x, int z) => new Vector2(x * CellSize + 1, z * CellSize + 1);

        public bool IsWalkable(float x, float z) => this.GetNodeVector(x, z)?.isWalkable ?? false;

        /// <summary>A walkable neighbour of lastNode, turned as little as possible from the way to targetNode.</summary>
        public AstarNode GetCanMoveAstarNode(AstarNode lastNode, AstarNode targetNode)
        {
            // Index in steps of the sign vector toward the target: from (5, 5) to (9, 2) the signs
            // (1, -1) give 7. A target in the same cell gives (0, 0), which is not in steps, so
            // -1.
            int direction = Array.IndexOf(steps, (Math.Sign(targetNode.x - lastNode.x), Math.Sign(targetNode.z - lastNode.z)));
            if (direction < 0)
            {
                return null;
            }
            // Tries 45 degrees either side of that direction, then 90 degrees, never the direction
            // itself; adding 8 keeps the index non-negative, so direction 0 with turn -2 gives 6.
            foreach (int turn in new[] { 1, -1, 2, -2 })
            {
                (int x, int z) step = steps[(direction + turn + 8) % 8];
                AstarNode node = this.GetNode(lastNode.x + step.x, lastNode.z + step.z);
                if (node != null && node.isWalkable)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>Finds a path and calls back with its cells after the start, or with none if there is no way.</summary>
        public void FindPath(Vector3 from, Vector3 to, Action<List<AstarNode>> callback)
        {
            // The callback runs before this method returns, with an empty list for an off-grid
            // point, a blocked goal, no route, or both points in one cell.
            callback(this.FindPath(this.GetNodeVector(from.x, from.z), this.GetNodeVector(to.x, to.z)));
        }

        private List<AstarNode> FindPath(AstarNode start, AstarNode goal)
        {
            List<AstarNode> path = new List<AstarNode>();
            if (start == null || goal == null || !goal.isWalkable)
            {
                return path;
            }
            Dictionary<AstarNode, AstarNode> cameFrom = new Dictionary<AstarNode, AstarNode>();
            Dictionary<AstarNode, float> cost = new Dictionary<AstarNode, float> { [start] = 0 };
            // Ordered by cost plus estimate; the order counter breaks ties first in, first out and
            // keeps entries distinct, since SortedSet drops entries that compare equal.
            SortedSet<(float priority, int order, AstarNode node)> open = new SortedSet<(float, int, AstarNode)>(
                    Comparer<(float priority, int order, AstarNode node)>.Create((a, b) => a.priority != b.priority ? a.priority.CompareTo(b.priority) : a.order.CompareTo(b.order)));
            int order = 0;
            open.Add((0, order++, start));
            while (open.Count > 0)
            {
                AstarNode current = open.Min.node;
                open.Remove(open.Min);
                if (current == goal)
                {
                    for (AstarNode n = goal; n != start; n = cameFrom[n])
                    {
                        path.Add(n);
                    }
                    path.Reverse();
                    return path;
                }
                foreach ((int x, int z) step in steps)
                {
                    AstarNode next = this.GetNode(current.x + step.x, current.z + step.z);
                    if (next == null || !next.isWalkable)
                    {
                        continue;
                    }
                    float newCost = cost[current] + (step.x != 0 && step.z != 0 ? 1.4142135f : 1);
                    // A cheaper route adds the node to open again; the older entry stays and, when
                    // popped, finds no improvement for its neighbours.
                    if (cost.TryGetValue(next, out float known) && known <= newCost)
                    {
                        continue;
                    }
                    cost[next] = newCost;
                    cameFrom[next] = current;
                    float dx = Math.Abs(goal.x - next.x), dz = Math.Abs(goal.z - next.z);
                    // Octile distance: dx = 3, dz = 1 gives 3.414, one diagonal plus two straight
                    // steps, so the estimate never exceeds the true cost.
                    open.Add((newCost + Math.Max(dx, dz) + 0.4142135f * Math.Min(dx, dz), order++, next));
                }
            }
            return path;
        }
    }
}
