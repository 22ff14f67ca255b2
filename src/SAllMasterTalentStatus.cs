/*
 * Defines a request carrying one role id, and a response carrying that id, a point count and a
 * list of per-talent entries, all as protobuf messages. Both static parsers take instances from
 * MessagePool. The response's MergeFrom returns the Struct_Role_Master_Talent_Info entries it
 * holds to MessagePool before decoding new ones, while its scalar fields are simply reset to 0. In
 * each class, CalculateSize tests the same non-zero conditions as WriteTo, so it gives the exact
 * byte count WriteTo emits.
 */
namespace ETHotfix
{
    public class Request_All_Master_Talent_Status_28501: Google.Protobuf.IMessage
    {

        private long roleUuid_;

        public static Google.Protobuf.MessageParser<Request_All_Master_Talent_Status_28501> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Request_All_Master_Talent_Status_28501> _parser = new Google.Protobuf.MessageParser<ETHotfix.Request_All_Master_Talent_Status_28501>(() => { return (Request_All_Master_Talent_Status_28501)MessagePool.Instance.Fetch(typeof(Request_All_Master_Talent_Status_28501)); });

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // A RoleUuid of 0 is omitted, so a request with no id set encodes to zero bytes.
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                // A negative id is sign-extended to 10 varint bytes, so this adds 11. A value of 1
                // adds 2.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            roleUuid_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                // Only tag 8 (field 1, varint) is read. Any other tag is skipped, including field
                // 1 with another wire type. If tag 8 repeats, the last value is kept.
                if (num != 8)
                {
                    input.SkipLastField();
                    continue;
                }

                RoleUuid = input.ReadInt64();
            }
        }
    }
    public class Response_All_Master_Talent_Status_28502: Google.Protobuf.IMessage
    {

        private long roleUuid_;
        private int freePoint_;

        private Google.Protobuf.Collections.RepeatedField<Struct_Role_Master_Talent_Info> talentInfos_ = new Google.Protobuf.Collections.RepeatedField<Struct_Role_Master_Talent_Info>();

        public static Google.Protobuf.MessageParser<Response_All_Master_Talent_Status_28502> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Response_All_Master_Talent_Status_28502> _parser = new Google.Protobuf.MessageParser<ETHotfix.Response_All_Master_Talent_Status_28502>(() => { return (Response_All_Master_Talent_Status_28502)MessagePool.Instance.Fetch(typeof(Response_All_Master_Talent_Status_28502)); });

        /// <summary>
        /// Tag 26 is field 3, length-delimited. Each entry is its own embedded message, decoded by
        /// Struct_Role_Master_Talent_Info.Parser, which also draws from MessagePool.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ETHotfix.Struct_Role_Master_Talent_Info> _repeated_talentInfos_codec = Google.Protobuf.FieldCodec.ForMessage(26u, Struct_Role_Master_Talent_Info.Parser);

        public long RoleUuid { get { return roleUuid_; } set { roleUuid_ = value; } }
        //玩家可加点数
        public int FreePoint { get { return freePoint_; } set { freePoint_ = value; } }
        //各板块加点情况
        public Google.Protobuf.Collections.RepeatedField<Struct_Role_Master_Talent_Info> TalentInfos { get { return talentInfos_; } set { talentInfos_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleUuid);
            }

            if (FreePoint != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(FreePoint);
            }

            // Entries follow the scalars in field order. An empty list writes nothing.
            talentInfos_.WriteTo(output, _repeated_talentInfos_codec);
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RoleUuid != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleUuid);
            }

            if (FreePoint != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FreePoint);
            }

            // The list term is added after the scalar checks and counts every entry's tag, length
            // prefix and body.
            return num + talentInfos_.CalculateSize(_repeated_talentInfos_codec);
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            roleUuid_ = 0L;
            freePoint_ = 0;
            uint num;
            // Recycling must come before Clear, since Clear drops the only references this object
            // holds to the old entries.
            for (int i = 0; i < talentInfos_.Count; i++)
            {
                MessagePool.Instance.Recycle(talentInfos_[i]);
            }

            talentInfos_.Clear();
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
                            FreePoint = input.ReadInt32();
                            break;
                        }

                    case 26:
                        {
                            // Each occurrence of tag 26 appends one entry, so entries keep their
                            // input order.
                            talentInfos_.AddEntriesFrom(input, _repeated_talentInfos_codec);
                            break;
                        }
                }
            }
        }
    }
}
