/*
 * Defines four protobuf messages about one talent: a status query keyed by role id and talent id,
 * its reply with the added point count, an add request carrying the points to add, and its reply
 * carrying a return code. Every field is a varint numbered 1 to 3, with tags 8, 16 and 24, and
 * each static parser obtains its instance from MessagePool. Each class follows the same cycle.
 * WriteTo skips fields equal to 0. CalculateSize adds a tag byte plus the varint length for
 * exactly those fields. MergeFrom resets every field to 0 before reading, so the decoded object
 * reflects only the input.
 */
namespace ETHotfix
{
    /// <summary>
    /// Two varint fields: RoleUuid in field 1 (tag 8) and TalentId in field 2 (tag 16).
    /// </summary>
    public class Request_Master_Talent_Status_28503: Google.Protobuf.IMessage
    {

        private long roleUuid_;
        private int talentId_;

        public static Google.Protobuf.MessageParser<Request_Master_Talent_Status_28503> Parser { get { return _parser; } }

        /// <summary>
        /// Instances are taken from MessagePool, so MergeFrom's reset, not the constructor, is what
        /// leaves the fields at 0 before decoding.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ETHotfix.Request_Master_Talent_Status_28503> _parser = new Google.Protobuf.MessageParser<ETHotfix.Request_Master_Talent_Status_28503>(() => { return (Request_Master_Talent_Status_28503)MessagePool.Instance.Fetch(typeof(Request_Master_Talent_Status_28503)); });

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }
        //板块ID，例如1，2，3
        public int TalentId { get { return talentId_; } set { talentId_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Zero fields are left out entirely. RoleUuid 0 with TalentId 2 therefore encodes to
            // just two bytes: tag 16, then the value 2.
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }

            if (TalentId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TalentId);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                // Each term is a tag byte plus the varint length. For the example above, the total
                // is 0 + (1 + 1) = 2.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            if (TalentId != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TalentId);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resetting first makes a field absent from the input read back as 0 rather than as a
            // previous value.
            roleUuid_ = 0L;
            talentId_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    // Unknown tags, and known fields arriving with an unexpected wire type, are
                    // skipped instead of failing.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RoleUuid = input.ReadInt64();
                            break;
                        }

                    case 16:
                        {
                            TalentId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Reply for one talent. Field 3 (tag 24) adds the point count to the role id and talent id.
    /// </summary>
    public class Response_Master_Talent_Status_28504: Google.Protobuf.IMessage
    {

        private long roleUuid_;
        private int talentId_;
        private int addedPoint_;

        public static Google.Protobuf.MessageParser<Response_Master_Talent_Status_28504> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Response_Master_Talent_Status_28504> _parser = new Google.Protobuf.MessageParser<ETHotfix.Response_Master_Talent_Status_28504>(() => { return (Response_Master_Talent_Status_28504)MessagePool.Instance.Fetch(typeof(Response_Master_Talent_Status_28504)); });

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }
        //板块ID，例如1，2，3
        public int TalentId { get { return talentId_; } set { talentId_ = value; } }
        //板块加点数
        public int AddedPoint { get { return addedPoint_; } set { addedPoint_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }

            if (TalentId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TalentId);
            }

            // An AddedPoint of 0 is not sent, so a reader sees the same 0 whether the count was
            // zero or the field was absent.
            if (AddedPoint != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(AddedPoint);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            if (TalentId != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TalentId);
            }

            if (AddedPoint != 0)
            {
                // WriteInt32 writes a negative count as a 10-byte varint, which makes this term
                // 11.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(AddedPoint);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            roleUuid_ = 0L;
            talentId_ = 0;
            // All three fields are zeroed before the loop, so a reply carrying only some tags
            // decodes with the others at 0.
            addedPoint_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RoleUuid = input.ReadInt64();
                            break;
                        }

                    case 16:
                        {
                            TalentId = input.ReadInt32();
                            break;
                        }

                    // Tag 24 = 3 << 3 | 0, which is field 3 as a varint.
                    case 24:
                        {
                            AddedPoint = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Same layout as the status reply, but the third field holds the points to add instead of the
    /// points already added.
    /// </summary>
    public class Request_Add_Master_Talent_28505: Google.Protobuf.IMessage
    {

        private long roleUuid_;
        private int talentId_;
        private int pointToAdd_;

        public static Google.Protobuf.MessageParser<Request_Add_Master_Talent_28505> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Request_Add_Master_Talent_28505> _parser = new Google.Protobuf.MessageParser<ETHotfix.Request_Add_Master_Talent_28505>(() => { return (Request_Add_Master_Talent_28505)MessagePool.Instance.Fetch(typeof(Request_Add_Master_Talent_28505)); });

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }
        //板块ID，例如1，2，3
        public int TalentId { get { return talentId_; } set { talentId_ = value; } }
        //板块加点数
        public int PointToAdd { get { return pointToAdd_; } set { pointToAdd_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }

            if (TalentId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TalentId);
            }

            // A PointToAdd of 0 is omitted, so a request with 0 is indistinguishable from one that
            // never set the field.
            if (PointToAdd != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PointToAdd);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            if (TalentId != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TalentId);
            }

            if (PointToAdd != 0)
            {
                // PointToAdd 5 adds 1 + 1 = 2, while 200 adds 1 + 2 = 3, since a varint carries 7
                // bits per byte.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PointToAdd);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            roleUuid_ = 0L;
            talentId_ = 0;
            pointToAdd_ = 0;
            uint num;
            // The loop ends when ReadTag returns 0 at end of input. A repeated tag overwrites the
            // earlier value.
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RoleUuid = input.ReadInt64();
                            break;
                        }

                    case 16:
                        {
                            TalentId = input.ReadInt32();
                            break;
                        }

                    case 24:
                        {
                            PointToAdd = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Reply to the add request, with role id, talent id and RetCode in fields 1 to 3.
    /// </summary>
    public class Response_Add_Master_Talent_28506: Google.Protobuf.IMessage
    {

        private long roleUuid_;
        private int talentId_;
        private int retCode_;

        public static Google.Protobuf.MessageParser<Response_Add_Master_Talent_28506> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Response_Add_Master_Talent_28506> _parser = new Google.Protobuf.MessageParser<ETHotfix.Response_Add_Master_Talent_28506>(() => { return (Response_Add_Master_Talent_28506)MessagePool.Instance.Fetch(typeof(Response_Add_Master_Talent_28506)); });

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }
        //板块ID，例如1，2，3
        public int TalentId { get { return talentId_; } set { talentId_ = value; } }

        public int RetCode { get { return retCode_; } set { retCode_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }

            if (TalentId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TalentId);
            }

            // A RetCode of 0 produces no bytes, and MergeFrom leaves it 0 when the field is
            // missing, so a reader gets 0 either way.
            if (RetCode != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RetCode);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            if (TalentId != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TalentId);
            }

            if (RetCode != 0)
            {
                // RetCode is counted under the same non-zero condition WriteTo uses, keeping the
                // size equal to the bytes written.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RetCode);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            roleUuid_ = 0L;
            talentId_ = 0;
            // All three resets happen before the loop, so a reply carrying only tag 24 decodes
            // with RoleUuid and TalentId at 0.
            retCode_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RoleUuid = input.ReadInt64();
                            break;
                        }

                    case 16:
                        {
                            TalentId = input.ReadInt32();
                            break;
                        }

                    case 24:
                        {
                            RetCode = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
