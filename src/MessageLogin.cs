/*
 * Enums for server line status, connection kind and JSON parsing mode.
 */
namespace ETHotfix
{
    /// <summary>
    /// 服务器状态
    /// </summary>
    public enum LineStatus
    {
        NORMAL = 0,
        IN_MAINTENANCE = 1,
        HOT = 10,
        NONE = 200
    }

    /// <summary>
    /// 连接的类型
    /// </summary>
    public enum SessionType : byte
    {
        Login = 0,
        ChooseRole = 1,
        List = 2,
        Game = 3
    }

    /// <summary>
    /// Json解析的类型
    /// </summary>
    public enum JsonType : int
    {
        JsonUtlity = 0,
        ListJson = 1,
    }
}
