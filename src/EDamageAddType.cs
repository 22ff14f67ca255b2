/*
 * Bit flags for added damage effects, one bit each from 0x1000 up, so one value can hold several;
 * the helper tests bits on EDamageValueType.
 */
using System;

namespace ETHotfix
{
    [Flags]
    public enum EDamageAddType
    {
        NormalDamAdd = 0x1000,
        ExcDamAdd = 0x2000,
        DefenceIgnoreAdd = 0x4000,
        CritMinusDamage = 0x8000,
        DoubleWaveDamAdd = 0x10000,
        TalentSkillDamAdd = 0x20000,
        CritCutDefDamAdd = 0x80000,
        SkDamAdd = 0x100000,
        SameHitAdd = 0x200000,
        AddSkillDamAdd = 0x400000,
        ByHideSkillDamAdd = 0x800000,
        TypeDamAdd = 0x1000000,
        SkddBuffAdd = 0x4000000,
        SkmdBuffAdd = 0x8000000,
        Invincible = 0x10000000,
        IgnoreValueAdd = 0x20000000,
        MagickDdImmune = 0x40000000,
        /// <summary>
        /// 0x80000000 is above int.MaxValue, so unchecked turns it into the sign bit and the value
        /// is negative.
        /// </summary>
        BurnDamAdd = unchecked((int)0x80000000),
    }

    public static class EDamageValueTypeHelper
    {
        public static bool Contain(this EDamageValueType self, EDamageValueType val)
        {
            // True only when every bit of val is set in self: 0x3000 holds 0x1000.
            return ((self & val) == val);
        }
    }
}
