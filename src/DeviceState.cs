/*
 * Two device states; Normal is 0 and is therefore the default of an unset field.
 */
namespace ETHotfix
{
    public enum DeviceState
    {
        Normal=0,
        BanQuitGame = 1,
    }
}
