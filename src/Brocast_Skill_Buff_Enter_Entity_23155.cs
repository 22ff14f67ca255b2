/*
 * Protobuf message carrying AllEnteredBuff, a repeated Struct_Skill_Buff_Status field numbered 1
 * and sent length-delimited under tag 10. A single static codec drives WriteTo, CalculateSize and
 * MergeFrom, so changing its tag changes all three together. MergeFrom hands the current entries
 * back to MessagePool.Instance before it refills the list.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Skill_Buff_Enter_Entity_23155 : IMessage
    {


        public static MessageParser<Brocast_Skill_Buff_Enter_Entity_23155> Parser
        {
            get
            {
                return _parser;
            }
        }

        public RepeatedField<Struct_Skill_Buff_Status> AllEnteredBuff
        {
            get
            {
                return allEnteredBuff_;
            }
            set
            {
                allEnteredBuff_ = value;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            allEnteredBuff_.WriteTo(output, _repeated_allEnteredBuff_codec);
        }

        /// <summary>
        /// Sums the tag, length prefix and body of each element, and returns 0 when the list is
        /// empty.
        /// </summary>
        public int CalculateSize()
        {
            return 0 + allEnteredBuff_.CalculateSize(_repeated_allEnteredBuff_codec);
        }

        /// <summary>
        /// Recycling has to happen before Clear, which empties the list. Entries a caller still
        /// holds from AllEnteredBuff are recycled as well. Each tag 10 record adds one element, and
        /// other tags are skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            for (int i = 0; i < allEnteredBuff_.Count; i++)
            {
                MessagePool.Instance.Recycle(allEnteredBuff_[i]);
            }
            allEnteredBuff_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num != 10u)
                {
                    input.SkipLastField();
                }
                else
                {
                    allEnteredBuff_.AddEntriesFrom(input, _repeated_allEnteredBuff_codec);
                }
            }
        }

        private static readonly MessageParser<Brocast_Skill_Buff_Enter_Entity_23155> _parser = new MessageParser<Brocast_Skill_Buff_Enter_Entity_23155>(() => (Brocast_Skill_Buff_Enter_Entity_23155)MessagePool.Instance.Fetch(typeof(Brocast_Skill_Buff_Enter_Entity_23155)));

        private RepeatedField<Struct_Skill_Buff_Status> allEnteredBuff_ = new RepeatedField<Struct_Skill_Buff_Status>();

        private static readonly FieldCodec<Struct_Skill_Buff_Status> _repeated_allEnteredBuff_codec = FieldCodec.ForMessage(10u, Struct_Skill_Buff_Status.Parser);
    }
}
