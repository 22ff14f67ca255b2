/*
 * Three button identifiers numbered 0 to 2; an unset value reads as LeftBtn.
 */
namespace ETHotfix
{
    enum ChouJiangButtonType
    {
        LeftBtn = 0,
        MiddleBtn = 1,
        RightBtn = 2,        
    }
}
