/*
 * Protobuf message whose only field, AllLeavedBuff, is a repeated Struct_Skill_Buff_Status list
 * under field 1, tag 10. WriteTo and CalculateSize delegate to the list with the shared static
 * codec. MergeFrom empties the list, recycling its entries through MessagePool.Instance, then
 * decodes fresh entries until the input ends.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Skill_Buff_Leave_Entity_23156 : IMessage
    {


        public static MessageParser<Brocast_Skill_Buff_Leave_Entity_23156> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// The setter swaps in another list object, and a later MergeFrom recycles and clears that
        /// list rather than the earlier one.
        /// </summary>
        public RepeatedField<Struct_Skill_Buff_Status> AllLeavedBuff
        {
            get
            {
                return allLeavedBuff_;
            }
            set
            {
                allLeavedBuff_ = value;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            allLeavedBuff_.WriteTo(output, _repeated_allLeavedBuff_codec);
        }

        public int CalculateSize()
        {
            return 0 + allLeavedBuff_.CalculateSize(_repeated_allLeavedBuff_codec);
        }

        /// <summary>
        /// Tags other than 10 are skipped. Each tag 10 record is parsed by
        /// Struct_Skill_Buff_Status.Parser and appended to the list.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            for (int i = 0; i < allLeavedBuff_.Count; i++)
            {
                MessagePool.Instance.Recycle(allLeavedBuff_[i]);
            }
            allLeavedBuff_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num != 10u)
                {
                    input.SkipLastField();
                }
                else
                {
                    allLeavedBuff_.AddEntriesFrom(input, _repeated_allLeavedBuff_codec);
                }
            }
        }

        private static readonly MessageParser<Brocast_Skill_Buff_Leave_Entity_23156> _parser = new MessageParser<Brocast_Skill_Buff_Leave_Entity_23156>(() => (Brocast_Skill_Buff_Leave_Entity_23156)MessagePool.Instance.Fetch(typeof(Brocast_Skill_Buff_Leave_Entity_23156)));

        private RepeatedField<Struct_Skill_Buff_Status> allLeavedBuff_ = new RepeatedField<Struct_Skill_Buff_Status>();

        private static readonly FieldCodec<Struct_Skill_Buff_Status> _repeated_allLeavedBuff_codec = FieldCodec.ForMessage(10u, Struct_Skill_Buff_Status.Parser);
    }
}
