/*
 * Protobuf message describing one server line: an int32 LineID, a string Name, and int32 Status,
 * PlayerCountMax and PlayerCount as fields 1 to 5. WriteTo and CalculateSize walk the five fields
 * in field order with matching zero and empty checks, so the size equals the encoded length.
 * MergeFrom clears all five and decodes them back through a tag switch. The code never compares
 * PlayerCount with PlayerCountMax. Instances come from MessagePool.Instance via Parser.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Struct_Server_Line_Status : IMessage
    {


        public static MessageParser<Struct_Server_Line_Status> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int LineID
        {
            get
            {
                return lineID_;
            }
            set
            {
                lineID_ = value;
            }
        }

        public string Name
        {
            get
            {
                return name_;
            }
            // CheckNotNull rejects null with ArgumentNullException, keeping Name non-null for the
            // Length checks in WriteTo and CalculateSize.
            set
            {
                name_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
            }
        }

        public int Status
        {
            get
            {
                return status_;
            }
            set
            {
                status_ = value;
            }
        }

        public int PlayerCountMax
        {
            get
            {
                return playerCountMax_;
            }
            set
            {
                playerCountMax_ = value;
            }
        }

        public int PlayerCount
        {
            get
            {
                return playerCount_;
            }
            set
            {
                playerCount_ = value;
            }
        }

        /// <summary>
        /// Name uses tag 18, field 2 length-delimited. The other four fields are varints under tags
        /// 8, 24, 32 and 40.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (LineID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(LineID);
            }
            if (Name.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Name);
            }
            if (Status != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Status);
            }
            if (PlayerCountMax != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(PlayerCountMax);
            }
            if (PlayerCount != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(PlayerCount);
            }
        }

        /// <summary>
        /// Example: LineID 1, Name "L1", Status 0, PlayerCountMax 200 and PlayerCount 50 give (1+1)
        /// + (1+1+2) + 0 + (1+2) + (1+1) = 11 bytes, since 200 needs two varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (LineID != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(LineID);
            }
            if (Name.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (Status != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Status);
            }
            if (PlayerCountMax != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PlayerCountMax);
            }
            if (PlayerCount != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PlayerCount);
            }
            return num;
        }

        /// <summary>
        /// Resetting all five fields first means a reused instance never carries a stale Name or
        /// count. The loop ends when ReadTag returns 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            lineID_ = 0;
            name_ = "";
            status_ = 0;
            playerCountMax_ = 0;
            playerCount_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        LineID = input.ReadInt32();
                        break;
                    case 18u:
                        Name = input.ReadString();
                        break;
                    case 24u:
                        Status = input.ReadInt32();
                        break;
                    case 32u:
                        PlayerCountMax = input.ReadInt32();
                        break;
                    case 40u:
                        PlayerCount = input.ReadInt32();
                        break;
                    // Unknown field numbers are skipped, and so is a known field number arriving
                    // with another wire type, since that yields a different tag.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// The factory casts the pooled object to this type, so anything else from the pool throws
        /// InvalidCastException.
        /// </summary>
        private static readonly MessageParser<Struct_Server_Line_Status> _parser = new MessageParser<Struct_Server_Line_Status>(() => (Struct_Server_Line_Status)MessagePool.Instance.Fetch(typeof(Struct_Server_Line_Status)));

        private int lineID_;

        private string name_ = "";

        private int status_;

        private int playerCountMax_;

        private int playerCount_;
    }
}
