/*
 * Equipment slots stored in a byte, so every value must lie between 0 and 255. 0 to 18 run without
 * gaps, 100 and 101 form a separate pair, and None is 200.
 */
namespace ETHotfix
{
    //装备的部位
    public enum EquipmentPart : byte
    {
        Weapon = 0,
        Shield = 1,
        Helmet = 2,
        Armor = 3,
        Leggings = 4,
        HandGuard = 5,
        Boots = 6,
        Wing = 7,
        Guard = 8,
        Necklace = 9,
        LeftRing = 10,
        RightRing = 11,
        Flag = 12,
        Pet = 13,
        Fashion = 14,
        FashionWeapon = 15,
        LeftRing2 = 16,
        RightRing2 = 17,
        ZEN = 18,
        /// <summary>
        /// shoe shares value 6 with Boots, so the two compare equal.
        /// </summary>
        shoe = Boots,
        BackWeapon = 100,
        BackShield = 101,
        None = 200
    }
}
