/*
 * Persists small key-value settings for the local player in one file under
 * Application.persistentDataPath. LocalDataComponent keeps one LocalBinaryData in memory and loads
 * it once in Awake. After every write it serializes the whole object to JSON with LitJson,
 * Base64-encodes the UTF-8 bytes and overwrites the file. Object entries are strings that are
 * Base64-encoded a second time inside that JSON, and LocalBinaryDataKeys supplies key names.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using LitJson;
using System.Text;
using System.IO;
using UnityEngine.UI;
using ETModel;
namespace ETHotfix
{
    [Serializable]
    public class AstarNodeBin
    {
        public int x;
        public int z;
    }
    [Serializable]
    public class LocalBinaryObject_SkillSort
    {
        public int[] List1;
        public int[] List2;
        public int[] Current;
    }

    public class LocalBinaryDataKeys
    {
        public const string UserAccount = "UserAccount";
        public const string UserPasswrod = "UserPasswrod";
        public const string LeavePosition = "LeavePosition";
        public const string AgreeTCP_1 = "AgreeTCP_1";
        public const string AgreeTCP_2 = "AgreeTCP_2";
        public const string AgreeTCP_3 = "AgreeTCP_3";
        public const string FamilySceneName = "FamilySceneName";
        public const string OnHookConfigInfo = "OnHookInfo";
        public const string GameSetConfigInfo = "GameSetInfo";
        public const string LotteryEnergy = "LotteryEnergy";
        /// <summary>
        /// Returns GlobalDataManager.skillSortStr when it is non-empty, otherwise a key built from
        /// the role UID. For example, a LocalRoleUID of 1001 gives "SkillSort1001", so different
        /// roles get different keys.
        /// </summary>
        public static string SkillSort
        {
            get
            {
                if (GlobalDataManager.skillSortStr != string.Empty)
                {
                    return GlobalDataManager.skillSortStr;
                }
                else
                {
                    return "SkillSort" + GlobalDataManager.LocalRoleUID.ToString();
                }
            }
        }
    }
    /// <summary>
    /// This is the serialized shape of the save file. Any dictionary absent from the JSON comes
    /// back null and is replaced with an empty one after loading.
    /// </summary>
    [Serializable]
    public class LocalBinaryData
    {
        public Dictionary<string, string> Strings;
        public Dictionary<string, int> Ints;
        public Dictionary<string, bool> Bools;
        public Dictionary<string, float> Floats;
        public Dictionary<string, string> Objects;
    }

    public class LocalDataComponent : Component, IAwake
    {
        private LocalBinaryData localBinaryData;
        
        /// <summary>
        /// The path is built once per run and includes Application.companyName, so a different
        /// company name points the component at a different file.
        /// </summary>
        private static string binaryDataPath = Path.Combine(Application.persistentDataPath, "LocalBinaryData" + Application.companyName+".bin");
        public static LocalDataComponent Instance { get; private set; }
        /// <summary>
        /// Only the first instance becomes Instance and loads the file. A later instance logs and
        /// returns early without loading, so its own localBinaryData stays null.
        /// </summary>
        public void Awake()
        {
            if (Instance != null)
            {
                Debug.LogError("DUPLICATE LocalDataComponent created! This will wipe save data!");
                Debug.LogError($"Existing instance: {Instance.GetHashCode()}, New instance: {this.GetHashCode()}");
                return;
            }

            Instance = this;
            this.LoadBinaryData();
        }


        /// <summary>
        /// Reverses the save steps when the file exists: Base64 text, then UTF-8 JSON, then
        /// LocalBinaryData. A read or decode failure is logged and leaves a fresh empty object in
        /// place, so startup continues with empty settings instead of throwing.
        /// </summary>
        private void LoadBinaryData()
        {
            Debug.Log("LOADING DATA FROM: " + binaryDataPath);

            // Проверяем файл
            try
            {
                // This check only logs, and the load below repeats it.
                bool exists = File.Exists(binaryDataPath);
                Debug.Log($"File exists: {exists}");
            }
            catch (Exception ex)
            {
                Debug.LogError("Error checking file existence: " + ex.Message);
            }

            // Создаем новые данные
            this.localBinaryData = new LocalBinaryData();

            // Загружаем с проверкой
            try
            {
                // localBinaryData is replaced only by a non-null result, so a failed or null
                // decode keeps the empty object created just before.
                if (File.Exists(binaryDataPath))
                {
                    string encodedData = File.ReadAllText(binaryDataPath);
                    var data = JsonMapper.ToObject<LocalBinaryData>(Encoding.UTF8.GetString(Convert.FromBase64String(encodedData)));
                    if (data != null)
                    {
                        this.localBinaryData = data;
                        Debug.Log("Data loaded successfully!");

                        // Проверяем содержимое
                        Debug.Log($"Objects count: {data.Objects?.Count ?? 0}");
                    }
                    else
                    {
                        Debug.LogWarning("Deserialized data was null");
                    }
                }
                else
                {
                    Debug.Log("File doesn't exist - using empty data");
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Error loading data: " + e.Message);
                Log.Error(e);
            }

            // Гарантируем что словари инициализированы
            if (this.localBinaryData.Strings == null)
                this.localBinaryData.Strings = new Dictionary<string, string>();
            // Like the Strings check above, these run whether or not the load succeeded. A fresh
            // LocalBinaryData and a file lacking a given dictionary both leave that field null.
            if (this.localBinaryData.Ints == null)
                this.localBinaryData.Ints = new Dictionary<string, int>();
            if (this.localBinaryData.Bools == null)
                this.localBinaryData.Bools = new Dictionary<string, bool>();
            if (this.localBinaryData.Floats == null)
                this.localBinaryData.Floats = new Dictionary<string, float>();
            if (this.localBinaryData.Objects == null)
                this.localBinaryData.Objects = new Dictionary<string, string>();
        }

        #region 储存字符串
        /// <summary>
        /// 储存字符串
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void WriteBinaryDataString(string key, string value, bool isSave = true)
        {
            // Inserts or overwrites the value for key, then immediately rewrites the whole store
            // to disk, so every call costs a full file write.
            if (this.localBinaryData.Strings == null)
                this.localBinaryData.Strings = new Dictionary<string, string>();

            if (this.localBinaryData.Strings.ContainsKey(key))
            {
                this.localBinaryData.Strings[key] = value;
            }
            else
            {
                this.localBinaryData.Strings.Add(key, value);
            }
            this.SaveBinaryData();
        }
        /// <summary>
        /// 读取字符串
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string ReadBinaryDataString(string key)
        {
            // A missing dictionary and a missing key both return string.Empty, so an absent key
            // reads the same as a stored empty value.
            if (this.localBinaryData.Strings == null)
                return string.Empty;

            string value;
            if (this.localBinaryData.Strings.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }
        #endregion

        #region 储存对象



        /// <summary>
        /// 储存对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void WriteBinaryDataObject(string key, object value, string strval, bool isSave = true)
        {
            if (this.localBinaryData.Objects == null)
                this.localBinaryData.Objects = new Dictionary<string, string>();

            // strval is Base64-encoded from UTF-8 here, and the whole store is encoded again on
            // save. ReadBinaryDataObject must therefore undo this inner layer before parsing.
            string encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(strval));
            if (this.localBinaryData.Objects.ContainsKey(key))
            {
                this.localBinaryData.Objects[key] = encodedData;
            }
            else
            {
                this.localBinaryData.Objects.Add(key, encodedData);
            }
            this.SaveBinaryData();
        }
        /// <summary>
        /// 读取对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public T ReadBinaryDataObject<T>(string key) where T : class
        {
            Debug.Log($"Reading object with key: {key}");

            // Returns null when the dictionary or the key is missing. Otherwise it undoes the
            // inner Base64 layer added by WriteBinaryDataObject and parses the text into T with
            // LitJson, so the stored strval must be JSON that fits T.
            if (this.localBinaryData.Objects == null)
            {
                Debug.LogWarning("Objects dictionary is null");
                return null;
            }

            Debug.Log($"Objects dictionary has {this.localBinaryData.Objects.Count} items");

            // Выводим все ключи для отладки
            foreach (var k in this.localBinaryData.Objects.Keys)
            {
                Debug.Log($"Available key: {k}");
            }

            string value;
            if (this.localBinaryData.Objects.TryGetValue(key, out value))
            {
                Debug.Log($"Found object for key: {key}");
                string encodedData = Encoding.UTF8.GetString(Convert.FromBase64String(value));

                return JsonMapper.ToObject<T>(encodedData);
            }

            Debug.LogWarning($"Key not found: {key}");
            return null;
        }
        #endregion

        /// <summary>
        /// Rewrites the entire file from the in-memory store: JSON, then UTF-8 bytes, then Base64
        /// text. The directory is created first if it is missing. Any exception is logged and
        /// swallowed, so callers are not told a save failed, and the in-memory values stay changed
        /// either way.
        /// </summary>
        private void SaveBinaryData()
        {
            try
            {
                Debug.Log("SAVING DATA TO: " + binaryDataPath);

                // Проверяем каталог
                string dir = Path.GetDirectoryName(binaryDataPath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                    Debug.Log("Created directory: " + dir);
                }

                // Пробуем сохранить и проверяем результат
                string json = JsonMapper.ToJson(localBinaryData);
                string encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
                File.WriteAllText(binaryDataPath, encodedData);

                Debug.Log($"SAVE SUCCESSFUL - File size: {new FileInfo(binaryDataPath).Length} bytes");
            }
            catch (Exception ex)
            {
                Debug.LogError("SAVE FAILED: " + ex.Message);
                Debug.LogError(ex.StackTrace);
            }
        }
    }
}
