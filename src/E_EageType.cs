/*
 * Four values with NONE at 3, not 0, so an unset field reads as HEIWANGMA.
 */
namespace ETHotfix
{
    public enum E_EageType
    {
        HEIWANGMA=0,
        HUOQILIN=1,
        FLYHUOQILIN=2,
        NONE=3
    }
}
