/*
 * Holds a request to take a listed item back by its id, with a backpack cell X and Y as the
 * destination. Each value is a protobuf varint in fields 1 to 3, omitted from the output and from
 * the size count when zero. MergeFrom sets all three to zero before reading, so any field missing
 * from the input ends up as 0.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行移除物品请求 玩家将物品从交易行移除
	public class Request_Remove_Items_On_Consignment_34006 : IMessage
	{
		private long itemUUID_;
		private int posInBackpackX_;
		private int posInBackpackY_;

		/// <summary>
		/// The parser's factory draws instances from MessagePool.Instance, so a reused object must
		/// be cleared by MergeFrom.
		/// </summary>
		public static MessageParser<Request_Remove_Items_On_Consignment_34006> Parser { get; } = new MessageParser<Request_Remove_Items_On_Consignment_34006>(() => (Request_Remove_Items_On_Consignment_34006) MessagePool.Instance.Fetch(typeof(Request_Remove_Items_On_Consignment_34006)));

	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }
	    public int PosInBackpackX
	    {
	        get { return posInBackpackX_; }
	        set { posInBackpackX_ = value; }
	    }
	    public int PosInBackpackY
	    {
	        get { return posInBackpackY_; }
	        set { posInBackpackY_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (ItemUUID != 0L)
            {
                // Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type, matching the
                // cases in MergeFrom.
                output.WriteRawTag(8);
                output.WriteInt64(ItemUUID);
            }
            if (PosInBackpackX != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PosInBackpackY);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemUUID != 0L)
            {
                // Each present field costs one tag byte plus its varint length; X = 127 fits in 1
                // byte, X = 128 needs 2.
                num += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            if (PosInBackpackX != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Resets make this a full replace: without them a field absent from the new input
            // would keep its old value.
            itemUUID_ = 0L;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        ItemUUID = input.ReadInt64();
                        continue;
                    case 16u:
                        PosInBackpackX = input.ReadInt32();
                        continue;
                    case 24u:
                        PosInBackpackY = input.ReadInt32();
                        continue;
                    default:
                        // Unrecognised tags are consumed and discarded rather than failing the
                        // parse.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
