/*
 * Protobuf message naming a target entity by int64 ID and one LeavedSkillID as an int32, in fields
 * 1 and 2. The writer and the size calculation both skip zero values. MergeFrom resets both fields
 * before reading, so omitted values come back as 0. Instances are made by Parser through
 * MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Notify_Self_Skill_Leave_The_Entity_23159 : IMessage
    {


        public static MessageParser<Notify_Self_Skill_Leave_The_Entity_23159> Parser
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

        public int LeavedSkillID
        {
            get
            {
                return leavedSkillID_;
            }
            set
            {
                leavedSkillID_ = value;
            }
        }

        /// <summary>
        /// Only a single skill ID is sent, as a plain varint under tag 16, rather than the packed
        /// list used in Notify_Self_Skill_Enter_The_Entity_23158.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (TargetEntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(TargetEntityUUID);
            }
            if (LeavedSkillID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(LeavedSkillID);
            }
        }

        /// <summary>
        /// Example: TargetEntityUUID 0 and LeavedSkillID 7 give 1 + 1 = 2 bytes, and the zero ID
        /// adds nothing.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (TargetEntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(TargetEntityUUID);
            }
            if (LeavedSkillID != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(LeavedSkillID);
            }
            return num;
        }

        /// <summary>
        /// A repeated tag 16 overwrites the previous value, so the last occurrence wins. Tags other
        /// than 8 and 16 are skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            targetEntityUUID_ = 0L;
            leavedSkillID_ = 0;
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
                    LeavedSkillID = input.ReadInt32();
                }
            }
        }

        private static readonly MessageParser<Notify_Self_Skill_Leave_The_Entity_23159> _parser = new MessageParser<Notify_Self_Skill_Leave_The_Entity_23159>(() => (Notify_Self_Skill_Leave_The_Entity_23159)MessagePool.Instance.Fetch(typeof(Notify_Self_Skill_Leave_The_Entity_23159)));

        private long targetEntityUUID_;

        private int leavedSkillID_;
    }
}
