using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>One cell of a backpack, warehouse, shop or trade grid, or an equipment slot.</summary>
    public class KnapsackGrid
    {
        public KnapsackGridData Data = new KnapsackGridData();

        /// <summary>The item shown on this cell, if any.</summary>
        public GameObject GridObj;

        public Image Image;

        public bool isOccupy;

        public bool IsOccupy
        {
            get => this.isOccupy;
            set => this.isOccupy = value;
        }

        /// <summary>The cell's own colour.</summary>
        public void ResetColor() => this.Image.color = Color.white;

        /// <summary>The colour of a cell an item is about to land on.</summary>
        public void ReadyColor() => this.Image.color = Color.green;
    }

    /// <summary>
    /// An area of grid cells from Point1 to Point2 (both included), the item on it, or an equipment slot.
    /// The delete cell is the single point (-1, -1).
    /// </summary>
    public class KnapsackGridData
    {
        public Vector2Int Point1;
        public Vector2Int Point2;
        public long UID;
        public EquipmentPart EquipmentPart;
        public KnapsackDataItem itemData;

        public bool IsSinglePoint => this.Point1 == this.Point2;

        public bool IsDelPoint => this.IsSinglePoint && this.Point1 == new Vector2Int(-1, -1);

        public void SetSinglePoint(Vector2Int point)
        {
            this.Point1 = point;
            this.Point2 = point;
        }
    }

    public static class KnapsackTools
    {
        public static KnapsackGridData CreateGridData(int x1, int y1, int x2, int y2, EquipmentPart part = EquipmentPart.None)
        {
            return new KnapsackGridData { Point1 = new Vector2Int(x1, y1), Point2 = new Vector2Int(x2, y2), EquipmentPart = part };
        }

        /// <summary>The first free top-left cell in the backpack for an area of that size, row by row; null when it is full.</summary>
        public static Vector2Int? GetKnapsackItemUnoccupied(KnapsackGridData area) => GetUnoccupied(area, GlobalDataManager.KnapsackItems.Values);

        /// <summary>The same, in the backpack that is being organised (GlobalDataManager.CacheKnapsackItems).</summary>
        public static Vector2Int? GetCacheKnapsackItemUnoccupied(KnapsackGridData area) => GetUnoccupied(area, GlobalDataManager.CacheKnapsackItems.Values);

        private static Vector2Int? GetUnoccupied(KnapsackGridData area, IEnumerable<KnapsackDataItem> items)
        {
            bool[,] occupied = new bool[HKnapsackCanvasComponent.LEGNTH_X, HKnapsackCanvasComponent.LEGNTH_Y];
            foreach (KnapsackDataItem item in items)
            {
                for (int x = item.PosInBackpackX; x < item.PosInBackpackX + item.ITEM_VALUE_X; x++)
                {
                    for (int y = item.PosInBackpackY; y < item.PosInBackpackY + item.ITEM_VALUE_Y; y++)
                    {
                        if (x >= 0 && y >= 0 && x < HKnapsackCanvasComponent.LEGNTH_X && y < HKnapsackCanvasComponent.LEGNTH_Y)
                        {
                            occupied[x, y] = true;
                        }
                    }
                }
            }
            int width = area.Point2.x - area.Point1.x + 1;
            int height = area.Point2.y - area.Point1.y + 1;
            for (int y = 0; y + height <= HKnapsackCanvasComponent.LEGNTH_Y; y++)
            {
                for (int x = 0; x + width <= HKnapsackCanvasComponent.LEGNTH_X; x++)
                {
                    if (IsFree(occupied, x, y, width, height))
                    {
                        return new Vector2Int(x, y);
                    }
                }
            }
            return null;
        }

        private static bool IsFree(bool[,] occupied, int left, int top, int width, int height)
        {
            for (int x = left; x < left + width; x++)
            {
                for (int y = top; y < top + height; y++)
                {
                    if (occupied[x, y])
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
