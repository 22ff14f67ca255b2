/*
 * Five button positions numbered 0 to 4; Mid is 0, so an unset value reads as Mid.
 */
namespace ETHotfix
{
    enum BtnType
    {
        Mid = 0,
        LeftUp = 1,
        RightUp = 2,
        RightDown = 3,
        LeftDown = 4,
    }
}
