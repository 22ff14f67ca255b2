/*
 * Delegate type for handlers that take one Unity EventSystems BaseEventData argument.
 */
using UnityEngine.EventSystems;

namespace ETHotfix
{
    public delegate void AddEventCallBack(BaseEventData data);
}
