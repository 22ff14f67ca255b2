/*
 * Protobuf message with a target entity ID and a repeated list of int32 skill IDs. The static
 * codec writes the list packed under tag 18 (field 2, length-delimited). MergeFrom accepts both
 * that packed form and one-value-per-tag records under tag 16. Parser builds instances from
 * MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Notify_Self_Skill_Enter_The_Entity_23158 : IMessage
    {


        public static MessageParser<Notify_Self_Skill_Enter_The_Entity_23158> Parser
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

        public RepeatedField<int> EnteredAllSkillID
        {
            get
            {
                return enteredAllSkillID_;
            }
            set
            {
                enteredAllSkillID_ = value;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (TargetEntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(TargetEntityUUID);
            }
            // Packed output is one tag, one length and all the varints together, and an empty list
            // writes nothing.
            enteredAllSkillID_.WriteTo(output, _repeated_enteredAllSkillID_codec);
        }

        public int CalculateSize()
        {
            int num = 0;
            if (TargetEntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(TargetEntityUUID);
            }
            // Example: skill IDs 5 and 300 make a 3-byte payload, and with one tag byte and one
            // length byte this adds 5.
            num += enteredAllSkillID_.CalculateSize(_repeated_enteredAllSkillID_codec);
            return num;
        }

        /// <summary>
        /// The ID is zeroed and the list cleared before reading. Plain ints need no recycling,
        /// unlike the message lists elsewhere.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            targetEntityUUID_ = 0L;
            enteredAllSkillID_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        TargetEntityUUID = input.ReadInt64();
                        break;
                    // AddEntriesFrom reads either encoding: a single varint under tag 16, or a
                    // length-prefixed run of varints under tag 18.
                    case 16u:
                    case 18u:
                        enteredAllSkillID_.AddEntriesFrom(input, _repeated_enteredAllSkillID_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        private static readonly MessageParser<Notify_Self_Skill_Enter_The_Entity_23158> _parser = new MessageParser<Notify_Self_Skill_Enter_The_Entity_23158>(() => (Notify_Self_Skill_Enter_The_Entity_23158)MessagePool.Instance.Fetch(typeof(Notify_Self_Skill_Enter_The_Entity_23158)));

        private long targetEntityUUID_;

        private RepeatedField<int> enteredAllSkillID_ = new RepeatedField<int>();

        private static readonly FieldCodec<int> _repeated_enteredAllSkillID_codec = FieldCodec.ForInt32(18u);
    }
}
