/*
 * Three battle modes numbered 0 to 2; PVE is the 0 default.
 */
namespace ETHotfix
{
    public enum E_BattaleMode
    {
        PVE=0,
        PVP=1,
        Friend=2
    }
}
