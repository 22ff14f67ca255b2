/*
 * Protobuf entry of two varint fields, TalentId in field 1 (tag 8) and AddedPoint in field 2 (tag
 * 16). It is the element type of the talent list in the all-talents response. Its static parser
 * fetches instances from MessagePool, and MergeFrom zeroes both fields before reading.
 */
namespace ETHotfix
{
    public class Struct_Role_Master_Talent_Info: Google.Protobuf.IMessage
    {

        private int talentId_;
        private int addedPoint_;

        public static Google.Protobuf.MessageParser<Struct_Role_Master_Talent_Info> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Struct_Role_Master_Talent_Info> _parser = new Google.Protobuf.MessageParser<ETHotfix.Struct_Role_Master_Talent_Info>(() => { return (Struct_Role_Master_Talent_Info)MessagePool.Instance.Fetch(typeof(Struct_Role_Master_Talent_Info)); });
        //板块ID，例如1，2，3
        public int TalentId { get { return talentId_; } set { talentId_ = value; } }
        //板块加点数
        public int AddedPoint { get { return addedPoint_; } set { addedPoint_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Zero fields are skipped, so TalentId 1 with AddedPoint 0 encodes as two bytes: 8,
            // then 1.
            if (TalentId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(TalentId);
            }

            if (AddedPoint != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(AddedPoint);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (TalentId != 0)
            {
                // When the entry is nested in a list, this total is the length prefix the outer
                // message codec writes before it. For the example above it is 2.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TalentId);
            }

            if (AddedPoint != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(AddedPoint);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resetting first means fields omitted from the input read back as 0 rather than
            // whatever the object held before.
            talentId_ = 0;
            addedPoint_ = 0;
            uint num;

            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    // Unknown tags are skipped, so extra fields in an entry do not stop decoding.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            TalentId = input.ReadInt32();
                            break;
                        }

                    case 16:
                        {
                            AddedPoint = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
