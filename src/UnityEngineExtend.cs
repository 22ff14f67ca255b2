/*
 * Helpers for Unity objects: switching an object between its "Back", "World" and "UI" child views,
 * setting layers through a hierarchy, and resizing layout-group containers to fit their active
 * children. The Sub methods expect those children directly under the object. A missing World or UI
 * child throws inside the try block and is logged with the object's name instead of propagating.
 */
using ETModel;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public static class UnityEngineExtend
    {
        public static void Set(this Struct_Position_In_Scene self,int x,int y,int r)
        {
            self.PositionX = x;
            self.PositionY = y;
             self.Direction = r;
        }
        public static void SubBack(this GameObject self, bool isMobileFastShadow = false)
        {
            try
            {
                GameObject behind = null;
                // Back is optional, and without it the object falls back to showing World through
                // SubWorld.
                behind = self.transform.Find("Back")?.gameObject;
                if (object.Equals(behind, null))
                {
                    SubWorld(self, isMobileFastShadow);
                    return;
                }
                behind.SetActive(true);
                self.transform.Find("World").gameObject.SetActive(false);
                self.transform.Find("UI").gameObject.SetActive(false);
            }
            catch (Exception e)
            {
                // When self itself is null, the whole exception is logged, since self.name cannot
                // be read.
                if (self == null)
                {
                    Debug.LogError(e.ToString());
                    return;
                }
                Log.Error("Failed to set Back : " + self.name);
            }

        }
        public static void SubWorld(this GameObject self, bool isMobileFastShadow = false)
        {
            try
            {
                GameObject world = null;
                // World and UI are required here, while Back is optional because of the
                // null-conditional operator.
                world = self.transform.Find("World").gameObject;
                world.SetActive(true);
                self.transform.Find("UI").gameObject.SetActive(false);
                self.transform.Find("Back")?.gameObject.SetActive(false);
            }
            catch (Exception e)
            {
                if (self == null)
                {
                    Debug.LogError(e.ToString());
                    return;
                }
                Log.Error("Failed to set World UI : " + self.name);
            }
        }

        public static void SubUI(this GameObject self)
        {
            try
            {
                self.transform.Find("Back")?.gameObject.SetActive(false);
                self.transform.Find("World").gameObject.SetActive(false);
                self.transform.Find("UI").gameObject.SetActive(true);
                // Moves the UI child and its descendants onto the "UI" layer, subject to
                // SetLayer's name filter.
                self.transform.Find("UI").gameObject.SetLayer("UI");
            }
            catch (Exception e)
            {
                if (self == null)
                {
                    Debug.LogError(e.ToString());
                    return;
                }
                Log.Error("Failed to set World UI : " + self.name);
            }
        }

        /// <summary>
        /// Sets the layer on self, then on each direct child whose name does not contain
        /// "TopPoint"; a matching child and its whole subtree keep their layers. Grandchildren are
        /// passed back into SetLayer, which sets their own layer unconditionally, so the name
        /// filter only skips children of the object each call is made on.
        /// </summary>
        public static void SetLayer(this GameObject self,string LayerName)
        {
            self.layer = LayerMask.NameToLayer(LayerName);
            for (int i = 0; i < self.transform.childCount; i++)
            {
                if (self.transform.GetChild(i).name.Contains("TopPoint"))
                    continue;
                self.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer(LayerName);
                for (int j = 0; j < self.transform.GetChild(i).childCount; j++)
                {
                    self.transform.GetChild(i).GetChild(j).gameObject.SetLayer(LayerName);
                }
            }
        }

        public static void RefreshSizeDelta(this VerticalLayoutGroup self)
        {
            // Container height = (first child's height + spacing) × active children + padding.top.
            // Example: a first child 40 high, spacing 10, 3 active children and top padding 5 give
            // 155. The first child must exist and sets the height for every row, even when it is
            // itself inactive.
            RectTransform rect_list = (self.transform as RectTransform);
            Vector2 temp = rect_list.sizeDelta;
            int count = 0;
            for (int i = 0; i < rect_list.childCount; i++)
            {
                if ((rect_list.GetChild(i) as RectTransform).gameObject.activeSelf)
                {
                    count++;
                }
            }
            temp.y = (((rect_list.GetChild(0) as RectTransform).sizeDelta.y + self.spacing) * count + self.padding.top);
            rect_list.sizeDelta = temp;

        }

        public static void RefreshSizeDeltaWidth(this GridLayoutGroup self, int childOfffset = 1)
        {
            RectTransform rect_list = (self.transform as RectTransform);
            Vector2 temp = rect_list.sizeDelta;
            int count = 0;
            for (int i = 0; i < rect_list.childCount; i++)
            {
                if ((rect_list.GetChild(i) as RectTransform).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // With childOfffset above 1, the active count is divided by childOfffset with integer
            // division and one is added. Example: 7 active children with childOfffset 3 give 7 / 3
            // + 1 = 3, and 6 active also give 3.
            if (childOfffset > 1)
            {
                count /= childOfffset;
                count += 1;
            }
            // Width = (cell width + horizontal spacing) × count + padding.left. Example: a count
            // of 3, cell width 100, spacing 10 and left padding 5 give 335.
            temp.x = (self.cellSize.x + self.spacing.x) * count + self.padding.left;
            rect_list.sizeDelta = temp;
        }
    }
}
