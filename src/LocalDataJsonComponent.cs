/*
 * Saves and loads whole objects as JSON files named LocalJsonData_<fileName>.json under
 * Application.persistentDataPath, through a shared instance created on first access. JsonType
 * picks between Unity's JsonUtility and JsonHelper, and a file must be loaded with the same
 * JsonType it was saved with.
 */
using System;
using System.IO;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// C# JSON数据存储组件
    /// </summary>
    public class LocalDataJsonComponent
    {
        static LocalDataJsonComponent instance;
        public static LocalDataJsonComponent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalDataJsonComponent();
                }
                return instance;
            }
        }
        #region 通用接口
        /// <summary>
        /// 保存数据（支持泛型集合和单个对象）
        /// </summary>
        public void SavaData(object data, string fileName, JsonType type = JsonType.ListJson)
        {
            // Overwrites any existing file, and a JsonType matching neither case writes an empty
            // file.
            string path = Path.Combine(
                 UnityEngine.Application.persistentDataPath,
                 "LocalJsonData_" + fileName + ".json");
            string json = "";
            switch (type)
            {
                case JsonType.JsonUtlity:
                    json = UnityEngine.JsonUtility.ToJson(data);
                    break;
                case JsonType.ListJson:
                    json = JsonHelper.ToJson(data);
                    break;
                default:
                    break;
            }

            File.WriteAllText(path, json);
        }

        /// <summary>
        /// 读取数据（需指定类型）
        /// </summary>
        public T LoadData<T>(string fileName, JsonType type = JsonType.ListJson) where T : new()
        {
            string path = Path.Combine(Application.persistentDataPath, "LocalJsonData_" + fileName + ".json");
            // A missing file yields a new T from its parameterless constructor instead of null.
            if (!File.Exists(path))
            {
                return Activator.CreateInstance<T>();
            }
            string json = File.ReadAllText(path);
            T t = default(T);
            // A JsonType matching neither case returns default(T), which is null for class types.
            switch (type)
            {
                case JsonType.JsonUtlity:
                    t = JsonUtility.FromJson<T>(json);
                    break;
                case JsonType.ListJson:
                    t = JsonHelper.FromJson<T>(json);
                    break;
                default:
                    break;
            }
            return t;
        }

        #endregion
    }
}
