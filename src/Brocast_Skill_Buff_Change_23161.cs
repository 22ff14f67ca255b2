/*
 * Protobuf message wrapping one repeated field of Struct_Skill_Buff_Status entries, sent as field
 * 1 with length-delimited wire type (tag 10). Writing, sizing and reading all go through one
 * static codec built from Struct_Skill_Buff_Status.Parser. Before decoding new entries, MergeFrom
 * returns the old ones to MessagePool.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Skill_Buff_Change_23161 : IMessage
    {


        public static MessageParser<Brocast_Skill_Buff_Change_23161> Parser
        {
            get
            {
                return _parser;
            }
        }

        public RepeatedField<Struct_Skill_Buff_Status> AllChangedBuff
        {
            get
            {
                return allChangedBuff_;
            }
            set
            {
                allChangedBuff_ = value;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            // Each element is written as tag 10, its length and its bytes, and an empty list
            // writes nothing.
            allChangedBuff_.WriteTo(output, _repeated_allChangedBuff_codec);
        }

        public int CalculateSize()
        {
            return 0 + allChangedBuff_.CalculateSize(_repeated_allChangedBuff_codec);
        }

        /// <summary>
        /// Elements are recycled before Clear because Clear drops the references to them.
        /// Afterwards the list holds only entries decoded from this stream, and repeated tag 10
        /// records are appended in stream order.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            for (int i = 0; i < allChangedBuff_.Count; i++)
            {
                MessagePool.Instance.Recycle(allChangedBuff_[i]);
            }
            allChangedBuff_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num != 10u)
                {
                    input.SkipLastField();
                }
                else
                {
                    allChangedBuff_.AddEntriesFrom(input, _repeated_allChangedBuff_codec);
                }
            }
        }

        private static readonly MessageParser<Brocast_Skill_Buff_Change_23161> _parser = new MessageParser<Brocast_Skill_Buff_Change_23161>(() => (Brocast_Skill_Buff_Change_23161)MessagePool.Instance.Fetch(typeof(Brocast_Skill_Buff_Change_23161)));

        private RepeatedField<Struct_Skill_Buff_Status> allChangedBuff_ = new RepeatedField<Struct_Skill_Buff_Status>();

        private static readonly FieldCodec<Struct_Skill_Buff_Status> _repeated_allChangedBuff_codec = FieldCodec.ForMessage(10u, Struct_Skill_Buff_Status.Parser);
    }
}
