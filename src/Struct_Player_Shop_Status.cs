/*
 * Carries an entity id and a shop name as a protobuf message with two fields; zero or empty values
 * are not written, MergeFrom resets both before reading, and instances come from MessagePool.
 */
using Google.Protobuf;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	//摆摊
	public class Struct_Player_Shop_Status : Google.Protobuf.IMessage {
	  private long entityUUID_;
		/// <summary>Field number for the "EntityUUID" field.</summary>

	  public long EntityUUID {
	    get { return entityUUID_; }
	    set {
	      entityUUID_ = value;
	    }
	  }
	  private string shopName_ = "";
		/// <summary>Field number for the "shopName" field.</summary>

	  public string ShopName {
	    get { return shopName_; }
	    set {
	      // The setter throws on null, so ShopName is never null and its Length can be read in
	      // WriteTo and CalculateSize.
	      shopName_ = ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }

	  public void WriteTo(CodedOutputStream output) {
	    if (EntityUUID != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(EntityUUID);
	    }
	    if (ShopName.Length != 0) {
	      // Tag 18 is field 2 as a length-delimited UTF-8 string; ComputeStringSize counts the
	      // UTF-8 bytes plus the length prefix, so a five-letter ASCII name costs 1 + 1 + 5 = 7
	      // bytes.
	      output.WriteRawTag(18);
	      output.WriteString(ShopName);
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (EntityUUID != 0L) {
	      size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
	    }
	    if (ShopName.Length != 0) {
	      size += 1 + CodedOutputStream.ComputeStringSize(ShopName);
	    }
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    EntityUUID = 0L;
	    ShopName = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          EntityUUID = input.ReadInt64();
	          break;
	        }
	        case 18: {
	          ShopName = input.ReadString();
	          break;
	        }
	      }
	    }
	  }
	  private static readonly MessageParser<Struct_Player_Shop_Status> _parser = new MessageParser<Struct_Player_Shop_Status>(() => (Struct_Player_Shop_Status)MessagePool.Instance.Fetch(typeof(Struct_Player_Shop_Status)));
	  public static MessageParser<Struct_Player_Shop_Status> Parser { get { return _parser; } }
	}
}
