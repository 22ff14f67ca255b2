/*
 * Finds the ground height under a point. A ray goes straight down from y = 100 above (x, z) for
 * 1000 units, and of all hits whose collider is tagged "Ground" the highest one is kept, because
 * RaycastAll returns hits in no set order. hOff is then added to y. The two static vectors are
 * shared and overwritten on every call.
 */
using UnityEngine;

namespace ETHotfix {
    /// <summary>
    /// 游戏通用辅助函数。
    /// </summary>
    public static partial class Utility {
        public static class Coordinate {
            public static Vector3 GetGroundPoint(float x, float z, float hOff = 0f) {
                pos.x = x;
                pos.z = z;
                // This is the fallback: if nothing tagged Ground is hit, the result is (x, 1 +
                // hOff, z), so an hOff of 0.5 gives y = 1.5.
                pos.y = 1f;
                ray.x = x;
                ray.z = z;
                var hits = Physics.RaycastAll(ray, Vector3.down, 1000.0f);

                float max = float.NegativeInfinity;

                for (int i = 0; i < hits.Length; i++) {
                    if (hits[i].collider.CompareTag("Ground") && max < hits[i].point.y) {
                        pos = hits[i].point;
                        max = hits[i].point.y;
                    }
                }
                pos.y += hOff;
                return pos;
            }

            private static Vector3 pos = new Vector3(0f, 1f, 0f);
            private static Vector3 ray = new Vector3(0f, 100f, 0f);
        }
    }
}
