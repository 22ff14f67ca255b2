/*
 * Deep-copies an object graph by serializing it with BinaryFormatter into a MemoryStream and
 * reading it back, so every type in the graph must be serializable or Serialize throws.
 */
using System;
using System.IO;

namespace ETHotfix
{
    /// <summary>
    /// 游戏通用辅助函数。
    /// </summary>
    public static partial class Utility {
        /// <summary>
        /// 对象辅助函数。
        /// </summary>
        public static class Object
        {
            public static T DeepClone<T>(object obj) where T : class
            {
                // If the copy is not a T, this cast throws InvalidCastException.
                return (T)DeepClone(obj);
            }

            public static object DeepClone(object obj)
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                MemoryStream stream = new MemoryStream();
                bf.Serialize(stream, obj);
                // Rewinds to the start; without this, Deserialize would begin at the end of the
                // written data and fail.
                stream.Position = 0;
                object result = bf.Deserialize(stream);
                return result;
            }
        }
    }
}
