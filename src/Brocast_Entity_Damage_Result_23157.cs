/*
 * Carries one damage event as a protobuf message: the IDs of the target and attacking entities
 * plus three int32 values, DamageValue, DamageType and DamageValueType. WriteTo and CalculateSize
 * visit the same fields in the same order with the same zero checks, so the reported size matches
 * the bytes written, and MergeFrom reverses the encoding. Instances come from the static Parser,
 * whose factory fetches them from MessagePool.Instance instead of constructing them. MergeFrom
 * clears every field before reading, so a reused instance holds only what the stream carries.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Entity_Damage_Result_23157 : IMessage
    {


        public static MessageParser<Brocast_Entity_Damage_Result_23157> Parser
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

        public int DamageValue
        {
            get
            {
                return damageValue_;
            }
            set
            {
                damageValue_ = value;
            }
        }

        public int DamageType
        {
            get
            {
                return damageType_;
            }
            set
            {
                damageType_ = value;
            }
        }

        public int DamageValueType
        {
            get
            {
                return damageValueType_;
            }
            set
            {
                damageValueType_ = value;
            }
        }

        public long AttackEntityUUID
        {
            get
            {
                return attackEntityUUID_;
            }
            set
            {
                attackEntityUUID_ = value;
            }
        }

        /// <summary>
        /// Emits fields in field-number order and skips any that are zero, because proto3 treats
        /// zero as absent. Each tag is (field number &lt;&lt; 3) | wire type, so 8, 16, 24 and 32
        /// are varint fields 1 to 4.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (TargetEntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(TargetEntityUUID);
            }
            if (DamageValue != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(DamageValue);
            }
            if (DamageType != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(DamageType);
            }
            if (DamageValueType != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(DamageValueType);
            }
            // AttackEntityUUID is field 6 (6 << 3 | 0 = 48), and no field 5 is written.
            if (AttackEntityUUID != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(AttackEntityUUID);
            }
        }

        /// <summary>
        /// The total must equal what WriteTo emits, so both methods keep the same checks. Each
        /// present field costs one tag byte plus its varint. For example, DamageValue 300 encodes
        /// as two varint bytes and adds 3. A negative int32 is sign-extended and takes 10 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (TargetEntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(TargetEntityUUID);
            }
            if (DamageValue != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(DamageValue);
            }
            if (DamageType != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(DamageType);
            }
            if (DamageValueType != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(DamageValueType);
            }
            if (AttackEntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(AttackEntityUUID);
            }
            return num;
        }

        /// <summary>
        /// Replaces rather than merges: every field is reset to zero first, then tags are read
        /// until ReadTag returns 0 at the end of input. A field missing from the stream therefore
        /// reads back as 0, matching WriteTo's omission of zeros.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            targetEntityUUID_ = 0L;
            damageValue_ = 0;
            damageType_ = 0;
            damageValueType_ = 0;
            attackEntityUUID_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        TargetEntityUUID = input.ReadInt64();
                        break;
                    case 16u:
                        DamageValue = input.ReadInt32();
                        break;
                    case 24u:
                        DamageType = input.ReadInt32();
                        break;
                    case 32u:
                        DamageValueType = input.ReadInt32();
                        break;
                    case 48u:
                        AttackEntityUUID = input.ReadInt64();
                        break;
                    // Any other tag is skipped rather than failing the parse. This includes a
                    // field 5 (tag 40) and a known field number arriving with a different wire
                    // type.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// The factory casts whatever MessagePool.Instance.Fetch returns, so an object of any other
        /// type from the pool would throw InvalidCastException.
        /// </summary>
        private static readonly MessageParser<Brocast_Entity_Damage_Result_23157> _parser = new MessageParser<Brocast_Entity_Damage_Result_23157>(() => (Brocast_Entity_Damage_Result_23157)MessagePool.Instance.Fetch(typeof(Brocast_Entity_Damage_Result_23157)));

        private long targetEntityUUID_;

        private int damageValue_;

        private int damageType_;

        private int damageValueType_;

        private long attackEntityUUID_;
    }
}
