/*
 * Extension methods that answer class-related questions about equipment and skill config rows from
 * their per-class columns (DW, ELF, DK, MG, DL, SUM, MONK, DREAM). IsCanUse maps a RoleType to its
 * column and treats any non-zero value as usable. GetUseTypeString reads the local player's role
 * from UnitEntityComponent.Instance.LocalRole, so that role must already be set before it is
 * called.
 */
namespace ETHotfix
{
    public static class ConfigExtend
    {
        /// <summary>
        /// Only the eight listed roles can pass, and any other RoleType returns false whatever the
        /// row holds. Example: DK = 2 with CLASS_KNIGHT gives true, while DK = 0 gives false.
        /// </summary>
        public static bool IsCanUse(this Config_Equipment self, RoleType roleType)
        {
            switch (roleType)
            {
                case RoleType.CLASS_WIZARD:
                return self.DW != 0;
                case RoleType.CLASS_ELF:
                return self.ELF != 0;
                case RoleType.CLASS_KNIGHT:
                return self.DK != 0;
                case RoleType.CLASS_MAGUMSA:
                return self.MG != 0;
                case RoleType.CLASS_DARKLORD:
                return self.DL != 0;
                case RoleType.CLASS_SUMMONER:
                return self.SUM != 0;
                case RoleType.CLASS_MONK:
                return self.MONK != 0;
                case RoleType.CLASS_DREAM:
                return self.DREAM != 0;
                default:
                return false;    
            }
        }

        /// <summary>
        /// Each branch also requires a different local role, so at most one branch can return and
        /// the check order does not matter. The result is that role's display name when the local
        /// role's own column holds 1, 2 or 3. Example: a knight with DK = 3 gets the knight name,
        /// but a knight with DK = 0 or DK = 4 falls through to the final string even if other
        /// columns hold 1.
        /// </summary>
        public static string GetUseTypeString(this Config_Skill self)
        {
            if(self.DW == 1 || self.DW == 2 || self.DW == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_WIZARD)
                    return "Phù thủy Hắc ám";
            }
            if (self.DK == 1 || self.DK == 2 || self.DK == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_KNIGHT)
                    return "Hiệp sĩ Hắc ám";
            }
            if (self.ELF == 1 || self.ELF == 2 || self.ELF == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_ELF)
                    return "Tiên tinh"; 
            }
            if (self.MG == 1 || self.MG == 2 || self.MG == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_MAGUMSA)
                    return "Đấu sĩ Phép thuật"; 
            }
            if (self.DL == 1 || self.DL == 2 || self.DL == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_DARKLORD)
                    return "Lãnh chúa Hắc ám"; 
            }
            if (self.SUM == 1 || self.SUM == 2 || self.SUM == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_SUMMONER)
                    return "Triệu hồi sư";  
            }
            if (self.MONK == 1 || self.MONK == 2 || self.MONK == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_MONK)
                    return "Chiến binh Cuồng nộ";  
            }
            if (self.DREAM == 1 || self.DREAM == 2 || self.DREAM == 3)
            {
                if(UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_DREAM)
                    return "Thương binh";   
            }
            // Reached when the local role's column is outside 1–3 or the role is none of the eight
            // checked.
            return "Dành cho kiếm sĩ";
        }
    }
}
