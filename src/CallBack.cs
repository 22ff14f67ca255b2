/*
 * Delegate type for callbacks that take no arguments and return nothing.
 */
namespace ETHotfix
{
    public delegate void CallBack();
}
