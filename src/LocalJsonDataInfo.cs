/*
 * Serializable settings records and the key names for storing them. Each record's parameterless
 * constructor supplies its default values.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
namespace ETHotfix
{
    /// <summary>
    /// 账号信息
    /// </summary>
    [Serializable]
    public class AccountConfigInfo
    {
        public string account;
        public string password;
        public bool IsAllow;

        public AccountConfigInfo()
        {
            this.account = string.Empty;
            this.password = string.Empty;
            this.IsAllow = false;
        }
    }

    /// <summary>
    /// 技能记录信息
    /// </summary>
    [Serializable]
    public class Skillconfiguration
    {
        public Dictionary<string, int> SKilDic;

        /// <summary>
        /// Starts with an empty dictionary, so lookups never hit a null dictionary before any skill
        /// is recorded.
        /// </summary>
        public Skillconfiguration()
        {
            SKilDic = new Dictionary<string, int>();
        }
    }

    /// <summary>
    /// 相机信息
    /// </summary>
    [Serializable]
    public class CameraInfo : Object
    {
        public float curAngleH;
        public float curAngleV;
        public float distance;
        public CameraInfo()
        {
            // The default camera uses a horizontal angle of -130, a vertical angle of 45 and a
            // distance of 30.
            this.curAngleH = -130f;
            this.curAngleV = 45f;
            this.distance = 30f;
        }
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    [Serializable]
    public class GameSetInfo : Object
    {
        public bool CloseEffect;
        public bool CloseSound;
        public bool CloseMusic;
        public bool RefuseTream;
        public bool RefuseFriend;
        public GameSetInfo()
        {
            this.CloseEffect = false;
            this.CloseMusic = false;
            this.CloseSound = false;
            this.RefuseFriend = false;
            this.RefuseTream = false;
        }
    }

    /// <summary>
    /// 数据Key值
    /// </summary>
    public class LocalJsonDataKeys
    {
        /// <summary>
        /// These are key names for the JSON store. They are independent of LocalBinaryDataKeys even
        /// where the names match.
        /// </summary>
        public const string UserAccount = "UserAccount";
        public const string LastLineInfo = "LastLineInfo";
        public const string ActiveSkillConfig = "ActiveSkillConfig";
        public const string PassiveSkillConfig = "PassiveSkillConfig";
        public const string OnHookConfigInfo = "OnHookConfigInfo";
        public const string CameraInfo = "CameraInfo";
        public const string GameSetInfo = "GameSetInfo";
    }
}
