/*
 * Protobuf message with an int32 Value (field 1, tag 8) and a string Content (field 2, tag 18).
 * WriteTo and CalculateSize skip a zero Value and an empty Content in the same way. MergeFrom
 * resets both before decoding, and Parser obtains instances from MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Request_DeductGolds_23210 : IMessage
    {


        public static MessageParser<Request_DeductGolds_23210> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Value
        {
            get
            {
                return value_;
            }
            set
            {
                value_ = value;
            }
        }

        public string Content
        {
            get
            {
                return content_;
            }
            // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null. Together with
            // the "" initializer and reset, this keeps Content non-null for the Length checks
            // below.
            set
            {
                content_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (Value != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Value);
            }
            if (Content.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Content);
            }
        }

        /// <summary>
        /// ComputeStringSize counts the length prefix and the UTF-8 bytes. For example, Content
        /// "abc" adds 1 tag + 1 length + 3 = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (Value != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Value);
            }
            if (Content.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(Content);
            }
            return num;
        }

        /// <summary>
        /// Content is reset to an empty string rather than null, which keeps the non-null rule the
        /// setter enforces. Tags other than 8 and 18 are skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            value_ = 0;
            content_ = "";
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num == 8u)
                {
                    Value = input.ReadInt32();
                }
                else if (num != 18u)
                {
                    input.SkipLastField();
                }
                else
                {
                    Content = input.ReadString();
                }
            }
        }

        private static readonly MessageParser<Request_DeductGolds_23210> _parser = new MessageParser<Request_DeductGolds_23210>(() => (Request_DeductGolds_23210)MessagePool.Instance.Fetch(typeof(Request_DeductGolds_23210)));

        private int value_;

        private string content_ = "";
    }
}
