/*
 * Defines three protobuf messages describing an item: a UUID with an opaque byte blob, a socket
 * entry of config id, level and float value, and an option record holding four lists of
 * Struct_Property, a level and a list of socket entries. Each class skips zero or empty fields
 * when writing, sizes them the same way, resets every field at the start of MergeFrom and builds
 * instances through MessagePool. Struct_Item_Option nests Struct_Itme_Socket_Prop through a codec
 * that uses that class's Parser, so its sockets are read by the MergeFrom defined above it.
 */
using Google.Protobuf;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	//物品属性
	public class Struct_Items_Properties : Google.Protobuf.IMessage {
	  private long itemUUID_;
		/// <summary>Field number for the "ItemUUID" field.</summary>

	  public long ItemUUID {
	    get { return itemUUID_; }
	    set {
	      itemUUID_ = value;
	    }
	  }
	  /// <summary>
	  /// Starts as ByteString.Empty and the setter rejects null, so Properties.Length can always be
	  /// read; the bytes are written as they are, with no interpretation here.
	  /// </summary>
	  private Google.Protobuf.ByteString properties_ = Google.Protobuf.ByteString.Empty;
	  public Google.Protobuf.ByteString Properties {
	    get { return properties_; }
	    set {
	      properties_ = ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }

	  public void WriteTo(CodedOutputStream output) {
	    if (ItemUUID != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(ItemUUID);
	    }
	    // Tag 18 is field 2 with wire type 2, length-delimited, so the bytes go out with a length
	    // prefix; an empty blob writes nothing.
	    if (Properties.Length != 0) {
	      output.WriteRawTag(18);
	      output.WriteBytes(Properties);
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (ItemUUID != 0L) {
	      size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
	    }
	    if (Properties.Length != 0) {
	      // ComputeBytesSize covers the length prefix and the bytes, so a 3-byte blob costs 1 + 1
	      // + 3 = 5 bytes.
	      size += 1 + CodedOutputStream.ComputeBytesSize(Properties);
	    }
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    ItemUUID = 0L;
	    Properties = Google.Protobuf.ByteString.Empty;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          ItemUUID = input.ReadInt64();
	          break;
	        }
	        case 18: {
	          // A later tag-18 entry replaces an earlier one rather than appending, as each
	          // ReadBytes call returns a new value that is assigned over the old.
	          Properties = input.ReadBytes();
	          break;
	        }
	      }
	    }
	  }
	  /// <summary>
	  /// Instances come from MessagePool, which is why MergeFrom resets both fields first.
	  /// </summary>
	  private static readonly MessageParser<Struct_Items_Properties> _parser = new MessageParser<Struct_Items_Properties>(() => (Struct_Items_Properties)MessagePool.Instance.Fetch(typeof(Struct_Items_Properties)));
	  public static MessageParser<Struct_Items_Properties> Parser { get { return _parser; } }
	}

	//物品属性槽
	public class Struct_Itme_Socket_Prop : Google.Protobuf.IMessage {
	  private int configId_;
		/// <summary>Field number for the "ConfigId" field.</summary>

	  public int ConfigId {
	    get { return configId_; }
	    set {
	      configId_ = value;
	    }
	  }
	  private int level_;
		/// <summary>Field number for the "Level" field.</summary>

	  public int Level {
	    get { return level_; }
	    set {
	      level_ = value;
	    }
	  }
	  private float value_;
	  /// <summary>Field number for the "Value" field.</summary>
	  public float Value {
	    get { return value_; }
	    set {
	      value_ = value;
	    }
	  }

	  public void WriteTo(CodedOutputStream output) {
	    if (ConfigId != 0) {
	      output.WriteRawTag(8);
	      output.WriteInt32(ConfigId);
	    }
	    if (Level != 0) {
	      output.WriteRawTag(16);
	      output.WriteInt32(Level);
	    }
	    // Tag 29 is field 3 with wire type 5, a fixed 32-bit float; -0F compares equal to 0F so it
	    // is skipped too, while NaN is written.
	    if (Value != 0F) {
	      output.WriteRawTag(29);
	      output.WriteFloat(Value);
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (ConfigId != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
	    }
	    if (Level != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(Level);
	    }
	    if (Value != 0F) {
	      // A float always takes four bytes on the wire, so the size is the one-byte tag plus 4
	      // without calling a compute helper.
	      size += 1 + 4;
	    }
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    ConfigId = 0;
	    Level = 0;
	    Value = 0F;
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          ConfigId = input.ReadInt32();
	          break;
	        }
	        case 16: {
	          Level = input.ReadInt32();
	          break;
	        }
	        case 29: {
	          Value = input.ReadFloat();
	          break;
	        }
	      }
	    }
	  }
	  private static readonly MessageParser<Struct_Itme_Socket_Prop> _parser = new MessageParser<Struct_Itme_Socket_Prop>(() => (Struct_Itme_Socket_Prop)MessagePool.Instance.Fetch(typeof(Struct_Itme_Socket_Prop)));
	  public static MessageParser<Struct_Itme_Socket_Prop> Parser { get { return _parser; } }
	}

	//物品属性数据
	public class Struct_Item_Option : Google.Protobuf.IMessage {
	  private long itemUUID_;
		/// <summary>Field number for the "ItemUUID" field.</summary>

	  public long ItemUUID {
	    get { return itemUUID_; }
	    set {
	      itemUUID_ = value;
	    }
	  }
	  
	  /// <summary>
	  /// Each repeated field starts as an empty list; the public setters replace the list object
	  /// itself, so the new list is what WriteTo and MergeFrom then use.
	  /// </summary>
	  private Google.Protobuf.Collections.RepeatedField<Struct_Property> optionExcellent_ = new Google.Protobuf.Collections.RepeatedField<Struct_Property>();
	  /// <summary>Field number for the "OptionExcellent" field.</summary>
	  public Google.Protobuf.Collections.RepeatedField<Struct_Property> OptionExcellent {
	    get { return optionExcellent_; }
	    set {
	      optionExcellent_ = value;
	    }
	  }
	  private Google.Protobuf.Collections.RepeatedField<Struct_Property> option380_ = new Google.Protobuf.Collections.RepeatedField<Struct_Property>();
	  /// <summary>Field number for the "Option380" field.</summary>
	  public Google.Protobuf.Collections.RepeatedField<Struct_Property> Option380 {
	    get { return option380_; }
	    set {
	      option380_ = value;
	    }
	  }
	  private Google.Protobuf.Collections.RepeatedField<Struct_Property> optionRebirth_ = new Google.Protobuf.Collections.RepeatedField<Struct_Property>();
	  /// <summary>Field number for the "OptionRebirth" field.</summary>
	  public Google.Protobuf.Collections.RepeatedField<Struct_Property> OptionRebirth {
	    get { return optionRebirth_; }
	    set {
	      optionRebirth_ = value;
	    }
	  }
	  private Google.Protobuf.Collections.RepeatedField<Struct_Property> optionBase_ = new Google.Protobuf.Collections.RepeatedField<Struct_Property>();
	  /// <summary>Field number for the "OptionBase" field.</summary>
	  public Google.Protobuf.Collections.RepeatedField<Struct_Property> OptionBase {
	    get { return optionBase_; }
	    set {
	      optionBase_ = value;
	    }
	  }
	  private int optionRebirthLevel_;
		/// <summary>Field number for the "OptionRebirthLevel" field.</summary>

	  public int OptionRebirthLevel {
	    get { return optionRebirthLevel_; }
	    set {
	      optionRebirthLevel_ = value;
	    }
	  }
	  private Google.Protobuf.Collections.RepeatedField<Struct_Itme_Socket_Prop> socket_ = new Google.Protobuf.Collections.RepeatedField<Struct_Itme_Socket_Prop>();
		/// <summary>Field number for the "Socket" field.</summary>
	  public Google.Protobuf.Collections.RepeatedField<Struct_Itme_Socket_Prop> Socket {
	    get { return socket_; }
	    set {
	      socket_ = value;
	    }
	  }

	  public void WriteTo(CodedOutputStream output) {
	    if (ItemUUID != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(ItemUUID);
	    }
	    // Repeated message fields are written through their codecs, one tagged length-delimited
	    // entry per element; an empty list writes nothing.
	    optionExcellent_.WriteTo(output, _repeated_optionExcellent_codec);
	    option380_.WriteTo(output, _repeated_option380_codec);
	    optionRebirth_.WriteTo(output, _repeated_optionRebirth_codec);
	    optionBase_.WriteTo(output, _repeated_optionBase_codec);
	    // Tag 48 is field 6 as a varint, placed between the lists so the output follows
	    // field-number order 1 to 7.
	    if (OptionRebirthLevel != 0) {
	      output.WriteRawTag(48);
	      output.WriteInt32(OptionRebirthLevel);
	    }
	    socket_.WriteTo(output, _repeated_socket_codec);
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (ItemUUID != 0L) {
	      size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
	    }
	    // Each list's CalculateSize counts a tag byte, a length prefix and the element's own size
	    // per entry, using the same codec as WriteTo so the two stay in step.
	    size += optionExcellent_.CalculateSize(_repeated_optionExcellent_codec);
	    size += option380_.CalculateSize(_repeated_option380_codec);
	    size += optionRebirth_.CalculateSize(_repeated_optionRebirth_codec);
	    size += optionBase_.CalculateSize(_repeated_optionBase_codec);
	    if (OptionRebirthLevel != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(OptionRebirthLevel);
	    }
	    size += socket_.CalculateSize(_repeated_socket_codec);
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    ItemUUID = 0L;
	    // Before reading, each element of every list is handed back to MessagePool and the list is
	    // cleared, so a reused Struct_Item_Option starts empty and its old elements can be fetched
	    // again by the parsers.
	    for (int i = 0; i < optionExcellent_.Count; i++)
	    {
		    MessagePool.Instance.Recycle(optionExcellent_[i]);
	    }
	    optionExcellent_.Clear();
	    for (int i = 0; i < option380_.Count; i++)
	    {
		    MessagePool.Instance.Recycle(option380_[i]);
	    }
	    option380_.Clear();
	    for (int i = 0; i < optionRebirth_.Count; i++)
	    {
		    MessagePool.Instance.Recycle(optionRebirth_[i]);
	    }
	    optionRebirth_.Clear();
	    for (int i = 0; i < optionBase_.Count; i++)
	    {
		    MessagePool.Instance.Recycle(optionBase_[i]);
	    }
	    optionBase_.Clear();
	    OptionRebirthLevel = 0;
	    
	    for (int i = 0; i < socket_.Count; i++)
	    {
		    MessagePool.Instance.Recycle(socket_[i]);
	    }
	    socket_.Clear();
	    
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          ItemUUID = input.ReadInt64();
	          break;
	        }
	        case 18: {
	          // AddEntriesFrom appends, so several tag-18 entries in the stream build up the list
	          // in arrival order; each element is created by Struct_Property.Parser.
	          optionExcellent_.AddEntriesFrom(input, _repeated_optionExcellent_codec);
	          break;
	        }
	        case 26: {
	          option380_.AddEntriesFrom(input, _repeated_option380_codec);
	          break;
	        }
	        case 34: {
	          optionRebirth_.AddEntriesFrom(input, _repeated_optionRebirth_codec);
	          break;
	        }
	        case 42: {
	          optionBase_.AddEntriesFrom(input, _repeated_optionBase_codec);
	          break;
	        }
	        case 48: {
	          OptionRebirthLevel = input.ReadInt32();
	          break;
	        }
	        case 58: {
	          // Socket entries are parsed by Struct_Itme_Socket_Prop.Parser, which fetches from
	          // MessagePool and then runs that class's MergeFrom, resetting the element.
	          socket_.AddEntriesFrom(input, _repeated_socket_codec);
	          break;
	        }
	      }
	    }
	  }
	  private static readonly MessageParser<Struct_Item_Option> _parser = new MessageParser<Struct_Item_Option>(() => (Struct_Item_Option)MessagePool.Instance.Fetch(typeof(Struct_Item_Option)));
	  public static MessageParser<Struct_Item_Option> Parser { get { return _parser; } }
	  /// <summary>
	  /// The tag in each codec must equal the case label in MergeFrom: 18, 26, 34, 42 and 58 are
	  /// fields 2, 3, 4, 5 and 7, each with wire type 2; changing one without the other makes those
	  /// entries be skipped as unknown.
	  /// </summary>
	  private static readonly Google.Protobuf.FieldCodec<Struct_Property> _repeated_optionExcellent_codec
	      = Google.Protobuf.FieldCodec.ForMessage(18, Struct_Property.Parser);
	  private static readonly Google.Protobuf.FieldCodec<Struct_Property> _repeated_option380_codec
	      = Google.Protobuf.FieldCodec.ForMessage(26, Struct_Property.Parser);
	  private static readonly Google.Protobuf.FieldCodec<Struct_Property> _repeated_optionRebirth_codec
	      = Google.Protobuf.FieldCodec.ForMessage(34, Struct_Property.Parser);
	  private static readonly Google.Protobuf.FieldCodec<Struct_Property> _repeated_optionBase_codec
	      = Google.Protobuf.FieldCodec.ForMessage(42, Struct_Property.Parser);
	  private static readonly Google.Protobuf.FieldCodec<Struct_Itme_Socket_Prop> _repeated_socket_codec
	      = Google.Protobuf.FieldCodec.ForMessage(58, Struct_Itme_Socket_Prop.Parser);
	}
}
