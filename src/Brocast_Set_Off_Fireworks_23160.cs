/*
 * Protobuf message with three int32 fields, PosX, PosY and Value, encoded as fields 1 to 3.
 * WriteTo and CalculateSize apply the same zero checks in the same order. MergeFrom resets all
 * three before decoding, so zero and absent mean the same thing on both ends. Instances are
 * produced by Parser via MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Set_Off_Fireworks_23160 : IMessage
    {


        public static MessageParser<Brocast_Set_Off_Fireworks_23160> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int PosX
        {
            get
            {
                return posX_;
            }
            set
            {
                posX_ = value;
            }
        }

        public int PosY
        {
            get
            {
                return posY_;
            }
            set
            {
                posY_ = value;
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

        /// <summary>
        /// A position of 0 is not written and reads back as 0. Negative coordinates are accepted,
        /// but each costs 10 varint bytes because int32 is sign-extended to 64 bits.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (PosX != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PosX);
            }
            if (PosY != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PosY);
            }
            if (Value != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Value);
            }
        }

        /// <summary>
        /// Example: PosX 10, PosY -1 and Value 0 give (1+1) + (1+10) = 13 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (PosX != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosX);
            }
            if (PosY != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosY);
            }
            if (Value != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Value);
            }
            return num;
        }

        /// <summary>
        /// Tag 24 reaches the final else only after the != 24 test fails, so any tag other than 8,
        /// 16 or 24 is skipped. A repeated tag overwrites the earlier value, so the last one wins.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            posX_ = 0;
            posY_ = 0;
            value_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num == 8u)
                {
                    PosX = input.ReadInt32();
                }
                else if (num == 16u)
                {
                    PosY = input.ReadInt32();
                }
                else if (num != 24u)
                {
                    input.SkipLastField();
                }
                else
                {
                    Value = input.ReadInt32();
                }
            }
        }

        private static readonly MessageParser<Brocast_Set_Off_Fireworks_23160> _parser = new MessageParser<Brocast_Set_Off_Fireworks_23160>(() => (Brocast_Set_Off_Fireworks_23160)MessagePool.Instance.Fetch(typeof(Brocast_Set_Off_Fireworks_23160)));

        private int posX_;

        private int posY_;

        private int value_;
    }
}
