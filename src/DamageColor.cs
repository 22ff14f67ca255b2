/*
 * Static, non-readonly Color values named for kinds of hit, so assigning one changes it
 * everywhere. NormalHit and SdDef share the RGB (1, 0.6, 0), and Self and Poison reuse Unity's red
 * and green.
 */
using UnityEngine;

namespace ETHotfix
{
    public static class DamageColor
    {
        public static Color NormalHit = new Color(1, 0.6f, 0);
        public static Color LuckyHit = new Color(0, 0.6f, 1);
        public static Color ExcHit = new Color(0, 1, 0.6f);
        public static Color CounterDmg = new Color(1, 0, 1);
        public static Color IgnoreDef = new Color(0, 1, 1);
        public static Color SdDef = new Color(1, 0.6f, 0);
        public static Color DoubleDmg = new Color(0.87058824f, 0.42352942f, 0.84313726f);
        public static Color Self = Color.red;
        public static Color Poison = Color.green;
    }
}
