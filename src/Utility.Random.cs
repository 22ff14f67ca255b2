/*
 * Random helpers that share one System.Random created once. The 64-bit methods fill 8 random bytes
 * and reinterpret them, so any value of the type can come out, including negative ones from
 * RandInt64.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 游戏通用辅助函数。
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// 随机数辅助函数。
        /// </summary>
        public static class Random
        {
            private static readonly System.Random random = new System.Random();

            public static ulong RandUInt64()
            {
                var buffer = new byte[8];
                random.NextBytes(buffer);
                return BitConverter.ToUInt64(buffer, 0);
            }

            public static long RandInt64()
            {
                var buffer = new byte[8];
                random.NextBytes(buffer);
                return BitConverter.ToInt64(buffer, 0);
            }

            public static int RandomNumber(int lower, int upper)
            {
                // upper is exclusive, so RandomNumber(1, 4) returns 1, 2 or 3; lower == upper
                // returns lower, and lower > upper throws ArgumentOutOfRangeException.
                return random.Next(lower, upper);
            }
        }
    }
}
