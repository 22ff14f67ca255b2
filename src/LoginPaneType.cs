namespace ETHotfix
{
    public enum LoginPaneType
    {
        /// <summary>
        /// Only Login has an explicit 0; the later entries count up from it in order.
        /// </summary>
        Login=0,       //登录界面
        Register,      //注册界面
        ResetPassWorld,//重置密码界面
        RealName,      //实名制界面
    }
}
