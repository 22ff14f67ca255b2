using UnityEngine;
using ETModel;

namespace ETHotfix
{
    /// <summary>Distances on the ground plane, in world units or in grid cells.</summary>
    public static class PositionHelper
    {
        /// <summary>The grid cell of a world position (the cell of AstarComponent.GetNodeVector).</summary>
        public static Vector2Int Vector3ToVector2Int(Vector3 position)
        {
            return new Vector2Int((int)System.Math.Floor(position.x / AstarComponent.CellSize), (int)System.Math.Floor(position.z / AstarComponent.CellSize));
        }

        public static float Distance(Vector2Int a, Vector2Int b) => Distance((Vector2)a, (Vector2)b);

        public static float Distance(Vector2 a, Vector2 b) => Vector2.Distance(a, b);

        public static float Distance(AstarNode a, AstarNode b) => Distance(new Vector2Int(a.x, a.z), new Vector2Int(b.x, b.z));

        /// <summary>The distance between two points, leaving out their height.</summary>
        public static float Distance2D(Vector3 a, Vector3 b) => Vector2.Distance(new Vector2(a.x, a.z), new Vector2(b.x, b.z));

        public static float Distance2D(UnitEntity a, UnitEntity b) => Distance2D(a.Transfrom.position, b.Transfrom.position);
    }

    /// <summary>Texts by their numeric id, from the text table that ships with the Model; an id it lacks reads as itself.</summary>
    public static class NumericHelper
    {
        private static System.Collections.Generic.Dictionary<int, string> texts;

        public static string GetTextValue(int id)
        {
            if (texts == null)
            {
                texts = new System.Collections.Generic.Dictionary<int, string>();
                foreach (string line in ConfigHelper.GetText("TextValue").Split('\n'))
                {
                    if (line.Trim().Length > 0)
                    {
                        LitJson.JsonData row = LitJson.JsonMapper.ToObject(line);
                        texts[(int)row["Id"]] = (string)row["Value"];
                    }
                }
            }
            return texts.TryGetValue(id, out string text) ? text : id.ToString();
        }
    }

    /// <summary>The sensitive-word filter of names and chat, over the word list that ships with the Model.</summary>
    public static class SystemUtil
    {
        private static WordGroup words;

        private static WordGroup Words
        {
            get
            {
                if (words == null)
                {
                    words = new WordGroup();
                    foreach (string line in ConfigHelper.GetText("SensitiveWords").Split('\n'))
                    {
                        if (line.Trim().Length > 0)
                        {
                            words.Add(line.Trim());
                        }
                    }
                }
                return words;
            }
        }

        /// <summary>True when the text holds a sensitive word (in any case).</summary>
        public static bool IsInvaild(string text)
        {
            for (int i = 0; i < Words.Count(); i++)
            {
                if (text.IndexOf(Words.GetWord(i), System.StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The text with each sensitive word replaced by as many '*'.</summary>
        public static string ReplaceStr(string text)
        {
            for (int i = 0; i < Words.Count(); i++)
            {
                string word = Words.GetWord(i);
                text = System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(word), new string('*', word.Length),
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            return text;
        }
    }

    /// <summary>Shared asset groups (icons, animators, ...), loaded once by their CommonAssetsKeys key.</summary>
    public static class CommonAssets
    {
        private static readonly System.Collections.Generic.Dictionary<string, MonoReference> references = new System.Collections.Generic.Dictionary<string, MonoReference>();

        public static void LoadAssetAsync(string key)
        {
            GetMonoReference(key);
        }

        public static MonoReference GetMonoReference(string key)
        {
            if (!references.TryGetValue(key, out MonoReference reference))
            {
                reference = ResourcesComponent.Instance.LoadGameObject(key.ToABExtension(), key).GetMonoReference();
                references.Add(key, reference);
            }
            return reference;
        }
    }

    /// <summary>The prefab of a UI that isn't named as its UI key.</summary>
    public enum SceneEnum
    {
        ConsignmentCanvas,
        ConversionCodeCanvas,
        CreateRoleCanvas,
        DamageCanvas,
        ExchangeCanvas,
    }

    public static class UGUIHelper
    {
        public static string ConvertToPrefabName(SceneEnum prefab) => prefab.ToString();
    }

    public static class UIButtonKeys
    {
        public const string Button1 = "Button1";
        public const string Button2 = "Button2";
        public const string CloseBtn = "CloseBtn";
    }

    /// <summary>The kind of a hit in Brocast_Entity_Damage_Result_23157.</summary>
    public enum EDamageType
    {
        Normal = 0,
        Method = 1,
        Dodge = 2,
    }

    /// <summary>What a skill-bar slot holds when it holds no skill.</summary>
    public enum SkillSortIndex
    {
        NoSkill = 0,
    }

    /// <summary>The RetCode of Response_Create_Family_28404.</summary>
    public enum CreateFamilyReturnCode
    {
        Succeed = 0,
        Invalid_item = 1,
        Not_Gold = 2,
        Family_Max = 3,
        Not_In_Family = 4,
    }

    /// <summary>Item positions as Config_Equipment.Slot numbers them (the EquipmentPart numbers where they agree).</summary>
    public enum ItemPosType
    {
        IPT_WEAPON = 0,
        IPT_WING = 7,
        IPT_GUARD = 8,
        IPT_NECKLACE = 9,
        IPT_RING = 10,
        IPT_MOUNT = 13,
        IPT_BELT = 14,
        IPT_ORNAMENTS = 15,
    }

    /// <summary>The battle modes of GlobalDataManager.BattleModel and Request_Switch_Battle_Mode_23120.</summary>
    public static class BattleMode
    {
        public const int PEACE = 0;
        public const int ALL = 1;
        public const int SOCIETY = 2;
    }
}
