/*
 * Protobuf message pairing a target entity ID (int64, field 1) with an Experience amount (int32,
 * field 2). WriteTo and CalculateSize share the same zero checks, so the size matches the output.
 * MergeFrom zeroes both fields before decoding, and Parser obtains instances from
 * MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Notify_Self_Experience_Increase_23200 : IMessage
    {


        public static MessageParser<Notify_Self_Experience_Increase_23200> Parser
        {
            get
            {
                return _parser;
            }
        }

        public long TargetEntityUUID
        {
            get
            {
                return targetEntityUUID_;
            }
            set
            {
                targetEntityUUID_ = value;
            }
        }

        public int Experience
        {
            get
            {
                return experience_;
            }
            set
            {
                experience_ = value;
            }
        }

        /// <summary>
        /// An Experience of 0 is omitted entirely, so a receiver cannot tell 0 from absent.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (TargetEntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(TargetEntityUUID);
            }
            if (Experience != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Experience);
            }
        }

        /// <summary>
        /// Example: TargetEntityUUID 5 and Experience 150 give (1+1) + (1+2) = 5 bytes, since 150
        /// needs two varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (TargetEntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(TargetEntityUUID);
            }
            if (Experience != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Experience);
            }
            return num;
        }

        /// <summary>
        /// Tag 8 reads the ID, tag 16 reads the experience, and anything else is skipped. Because
        /// of the reset, fields absent from the stream stay 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            targetEntityUUID_ = 0L;
            experience_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num == 8u)
                {
                    TargetEntityUUID = input.ReadInt64();
                }
                else if (num != 16u)
                {
                    input.SkipLastField();
                }
                else
                {
                    Experience = input.ReadInt32();
                }
            }
        }

        private static readonly MessageParser<Notify_Self_Experience_Increase_23200> _parser = new MessageParser<Notify_Self_Experience_Increase_23200>(() => (Notify_Self_Experience_Increase_23200)MessagePool.Instance.Fetch(typeof(Notify_Self_Experience_Increase_23200)));

        private long targetEntityUUID_;

        private int experience_;
    }
}
