/*
 * Holds auto-play options: attacking, skill use, returning to origin, auto-treat thresholds,
 * item-pickup categories, repair, auto-accepting team invites, a check distance and a pickup name.
 */
using System;

namespace ETHotfix
{
    public class OnHookConfigInfo
    {
        public OnHookConfigInfo()
        {
            IsAttack = true;
            IsSkill = true;
            IsReturnOrigin = false;
            IsAutoTreat = false;

            IsAutoTreat50 = true;
            IsAutoTreat80 = false;
            IsPickUpProp = false;
            IsPickWeaponOrGem = false;
            IsPickUpTaoZhuang = false;
            IsPickUpZuoQiItem = false;
            IsPickFireOrCang = false;
            IsPickYuMao = false;
            IsAutoRepair = false;
            IsRepairPet = false;
            IsAutoAccepetFriendTeam = false;
            IsAutoAccepetTeam = false;

            CheckDis = 20;
            pickName = String.Empty;
        }
        /// <summary>
        /// Field initializers set IsAttack, IsSkill and CheckDis, and the constructor then sets
        /// them again to the same values, so changing one of these defaults means changing both
        /// places.
        /// </summary>
        public bool IsAttack = true;
        public bool IsSkill = true;
        public bool IsReturnOrigin;
        public bool IsAutoTreat;
        public int CheckDis = 20;
        public bool IsAutoTreat50;
        public bool IsAutoTreat80;
        public bool IsPickUpProp;
        public bool IsPickWeaponOrGem;
        public bool IsPickUpTaoZhuang;
        public bool IsPickUpZuoQiItem;
        public bool IsPickFireOrCang;
        public bool IsPickYuMao;
        public bool IsAutoRepair;
        public bool IsRepairPet;
        public bool IsAutoAccepetFriendTeam;
        public bool IsAutoAccepetTeam;
        public string pickName;

    }
}
