/*
 * Describes one listed item: its item id, an index value, the seller role's id and name, a price
 * and an added-time value. These six values are protobuf fields 1 to 6; the name is
 * length-delimited and the rest are varints. WriteTo and CalculateSize both skip zero numbers and
 * an empty name, and MergeFrom resets every field before reading so omitted fields decode as 0 or
 * "". The two response messages nest this type as repeated field 1 and parse it through its
 * Parser.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行物品结构体
	public class Struct_Item_Status : IMessage
	{
		private long itemUUID_;
		private int itemIndex_;
		private long roleUUID_;
		/// <summary>
		/// Initialised to "" so the Length checks in WriteTo and CalculateSize never see null.
		/// </summary>
		private string roleName_ = "";
		private int price_;
		private long addedTime_;

		/// <summary>
		/// Parsed elements come from MessagePool.Instance.Fetch, and the responses recycle them
		/// there before a new decode.
		/// </summary>
		public static MessageParser<Struct_Item_Status> Parser { get; } = new MessageParser<Struct_Item_Status>(() => (Struct_Item_Status) MessagePool.Instance.Fetch(typeof(Struct_Item_Status)));

	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }
	    public int ItemIndex
	    {
	        get { return itemIndex_; }
	        set { itemIndex_ = value; }
	    }
	    public long RoleUUID
	    {
	        get { return roleUUID_; }
	        set { roleUUID_ = value; }
	    }
	    public string RoleName 
	    {
	        get { return roleName_; }
	        // CheckNotNull throws ArgumentNullException on null, keeping the name non-null.
	        set { roleName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
	    }
	    public int Price
	    {
	        get { return price_; }
	        set { price_ = value; }
	    }
	    public long AddedTime
	    {
	        get { return addedTime_; }
	        set { addedTime_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (ItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(ItemUUID);
            }
            if (ItemIndex != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ItemIndex);
            }
            if (RoleUUID != 0L)
            {
                // Tag 24 is field 3, a varint; the role id is int64 and may take up to 10 bytes.
                output.WriteRawTag(24);
                output.WriteInt64(RoleUUID);
            }
            if (RoleName.Length != 0)
            {
                // Tag 34 is field 4 with wire type 2, length-delimited, for the name string.
                output.WriteRawTag(34);
                output.WriteString(RoleName);
            }
            if (Price != 0)
            {
                // Tag 40 is field 5 and tag 48 below is field 6, both varints.
                output.WriteRawTag(40);
                output.WriteInt32(Price);
            }
            if (AddedTime != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(AddedTime);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            if (ItemIndex != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ItemIndex);
            }
            if (RoleUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(RoleUUID);
            }
            if (RoleName.Length != 0)
            {
                // Adds the tag, a length prefix and the UTF-8 bytes; a 3-byte name adds 1 + 1 + 3
                // = 5.
                num += 1 + CodedOutputStream.ComputeStringSize(RoleName);
            }
            if (Price != 0)
            {
                // A negative price would be sign-extended to 10 varint bytes, giving 11 here.
                num += 1 + CodedOutputStream.ComputeInt32Size(Price);
            }
            if (AddedTime != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(AddedTime);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Without these resets a pooled instance could keep values for fields that the new
            // input omits.
            itemUUID_ = 0L;
            itemIndex_ = 0;
            roleUUID_ = 0L;
            roleName_ = "";
            price_ = 0;
            addedTime_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        ItemUUID = input.ReadInt64();
                        continue;
                    case 16u:
                        ItemIndex = input.ReadInt32();
                        continue;
                    case 24u:
                        RoleUUID = input.ReadInt64();
                        continue;
                    case 34u:
                        RoleName = input.ReadString();
                        continue;
                    case 40u:
                        Price = input.ReadInt32();
                        continue;
                    case 48u:
                        AddedTime = input.ReadInt64();
                        continue;
                    default:
                        // Tags for fields this type does not know are skipped so the parse can
                        // continue.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
