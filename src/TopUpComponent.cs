/*
 * Starts a third-party top-up: it logs the requested type through SDKManager, then sends a
 * C2G_ThreeWayTopUpRequest carrying that type.
 */
namespace ETHotfix
{
    /// <summary> 服务器三方充值数据 </summary>
    public class TopUpComponent : Component
    {
        public static TopUpComponent Instance { get; private set; }

        /// <summary> 发起充值请求 </summary>
        /// <param name="topType">充值类型</param>
        public void TopUp(int topType)
        {

            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Requesting SDK payment", topType + "");

            // The type is sent as given, and nothing here checks it.
            SessionComponent.Instance.SendMessage(new C2G_ThreeWayTopUpRequest()
            {
                Type = topType
            });
        }
    }
}
