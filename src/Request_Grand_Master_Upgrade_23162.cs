/*
 * Encodes and decodes a two-field protobuf message: EntityUUID as a 64-bit varint in field 1 and
 * GrandMasterID as a 32-bit varint in field 2. Instances come from MessagePool through the static
 * parser.
 */
namespace ETHotfix
{
    public class Request_Grand_Master_Upgrade_23162: Google.Protobuf.IMessage
    {

        private long entityUUID_;
        private int grandMasterID_;

        public static Google.Protobuf.MessageParser<Request_Grand_Master_Upgrade_23162> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Request_Grand_Master_Upgrade_23162> _parser = new Google.Protobuf.MessageParser<ETHotfix.Request_Grand_Master_Upgrade_23162>(() => { return (Request_Grand_Master_Upgrade_23162)MessagePool.Instance.Fetch(typeof(Request_Grand_Master_Upgrade_23162)); });

        public long EntityUUID { get { return entityUUID_; } set { entityUUID_ = value; } }

        public int GrandMasterID { get { return grandMasterID_; } set { grandMasterID_ = value; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // A zero value is not written at all, so a receiver cannot tell 0 from absent.
            // MergeFrom resets both fields to 0 for the same reason.
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }

            if (GrandMasterID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(GrandMasterID);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (EntityUUID != 0L)
            {
                // The 1 is the single tag byte, since 8 and 16 each fit in one byte. For example,
                // EntityUUID 300 adds 1 + 2 = 3. These tests must match WriteTo's, or the size
                // will differ from the bytes written.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
            }

            if (GrandMasterID != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GrandMasterID);
            }

            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resetting first means a field missing from the input reads back as 0, not as the
            // object's earlier value.
            entityUUID_ = 0L;
            grandMasterID_ = 0;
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
                            // If tag 8 appears twice, the later value wins.
                            EntityUUID = input.ReadInt64();
                            break;
                        }

                    case 16:
                        {
                            GrandMasterID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
