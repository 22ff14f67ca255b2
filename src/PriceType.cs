/*
 * PriceType and PageType declare the same two names, both numbered 0 and 1.
 */
namespace ETHotfix
{
    /// <summary>
    /// 消耗货币类型
    /// </summary>
    public enum PriceType
    {
        SYCEE,
        INTEGRAL,
    }

    public enum PageType
    {
        SYCEE,
        INTEGRAL,
    }
}
