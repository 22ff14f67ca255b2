/*
 * Defines an empty message: WriteTo writes nothing, CalculateSize returns 0, and MergeFrom skips
 * every field it finds, so any input decodes to an empty message.
 */
namespace ETHotfix
{
    //登录Gate成功请求发送心跳包
    public class Login_HeartBeat_Request_30 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Instances come from MessagePool.Instance.Fetch. With no fields, there is nothing to
        /// reset before reading.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Login_HeartBeat_Request_30> _parser = new Google.Protobuf.MessageParser<Login_HeartBeat_Request_30>(() => (Login_HeartBeat_Request_30)MessagePool.Instance.Fetch(typeof(Login_HeartBeat_Request_30)));
        public static Google.Protobuf.MessageParser<Login_HeartBeat_Request_30> Parser
        {
            get
            {
                return _parser;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Every tag lands here and is skipped until ReadTag returns 0.
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
}
