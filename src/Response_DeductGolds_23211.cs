/*
 * Protobuf message holding an int32 Error and a string Message, numbered 5 and 6 rather than 1 and
 * 2. Their tags are therefore 40 (5 << 3, varint) and 50 (6 << 3 | 2, length-delimited). Writer,
 * sizer and reader check the same two fields the same way, and Parser sources instances from
 * MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Response_DeductGolds_23211 : IMessage
    {


        public static MessageParser<Response_DeductGolds_23211> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
            }
        }

        /// <summary>
        /// An Error of 0 and an empty Message are both left out, so a reader sees them as 0 and an
        /// empty string.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Example: Error 3 and Message "ok" give (1+1) + (1+1+2) = 6 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (Error != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(Message);
            }
            return num;
        }

        /// <summary>
        /// Both fields are reset first. Tags 40 and 50 are read, any other tag (including 8 or 18)
        /// is skipped, and Message is set through the non-null setter.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            error_ = 0;
            message_ = "";
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num == 40u)
                {
                    Error = input.ReadInt32();
                }
                else if (num != 50u)
                {
                    input.SkipLastField();
                }
                else
                {
                    Message = input.ReadString();
                }
            }
        }

        private static readonly MessageParser<Response_DeductGolds_23211> _parser = new MessageParser<Response_DeductGolds_23211>(() => (Response_DeductGolds_23211)MessagePool.Instance.Fetch(typeof(Response_DeductGolds_23211)));

        private int error_;

        private string message_ = "";
    }
}
