/*
 * Defines three messages. A request carries a key string. A response carries two lists of item
 * records, a message and an error code. The item record itself holds ids, level, quantity and five
 * flags. The response's lists are decoded element by element through stCDKeyItemData.Parser. Its
 * MergeFrom hands the previous elements back to MessagePool before clearing. In each type,
 * CalculateSize mirrors WriteTo tag by tag, so a field added to one must be added to the other
 * with the same tag and the same default check.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  /// 兑换物品记录
  /// </summary>
  public class stCDKeyItemData : Google.Protobuf.IMessage
  {


    private long itemUid_;
    public long ItemUid {
      get {
        return itemUid_;
      }
      set {
        itemUid_ = value;
      }
    }

    private int configId_;
    public int ConfigId {
      get {
        return configId_;
      }
      set {
        configId_ = value;
      }
    }

    private int itemLevel_;
    public int ItemLevel {
      get {
        return itemLevel_;
      }
      set {
        itemLevel_ = value;
      }
    }

    private int itemQuantity_;
    public int ItemQuantity {
      get {
        return itemQuantity_;
      }
      set {
        itemQuantity_ = value;
      }
    }

    private bool hasSet_;
    public bool HasSet {
      get {
        return hasSet_;
      }
      set {
        hasSet_ = value;
      }
    }

    private bool hasSkill_;
    public bool HasSkill {
      get {
        return hasSkill_;
      }
      set {
        hasSkill_ = value;
      }
    }

    private bool hasExecllentOption_;
    public bool HasExecllentOption {
      get {
        return hasExecllentOption_;
      }
      set {
        hasExecllentOption_ = value;
      }
    }

    private bool hasLucky_;
    public bool HasLucky {
      get {
        return hasLucky_;
      }
      set {
        hasLucky_ = value;
      }
    }

    private bool hasIdte_;
    public bool HasIdte {
      get {
        return hasIdte_;
      }
      set {
        hasIdte_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<stCDKeyItemData> _parser = new Google.Protobuf.MessageParser<stCDKeyItemData>(() => (stCDKeyItemData)MessagePool.Instance.Fetch(typeof(stCDKeyItemData)));
    public static Google.Protobuf.MessageParser<stCDKeyItemData> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Tags follow field order. ItemUid is field 1 as an int64 (8), and ConfigId, ItemLevel and
      // ItemQuantity are fields 2 to 4 (16, 24, 32). The five flags are fields 5 to 9 on tags 40,
      // 48, 56, 64 and 72, all varint.
      if (ItemUid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ItemUid);
      }
      if (ConfigId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
      if (ItemLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemLevel);
      }
      if (ItemQuantity != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ItemQuantity);
      }
      // A false flag is not written at all. A decoder therefore gets false both for an explicit
      // false and for a missing field.
      if (HasSet != false) {
        output.WriteRawTag(40);
        output.WriteBool(HasSet);
      }
      if (HasSkill != false) {
        output.WriteRawTag(48);
        output.WriteBool(HasSkill);
      }
      if (HasExecllentOption != false) {
        output.WriteRawTag(56);
        output.WriteBool(HasExecllentOption);
      }
      if (HasLucky != false) {
        output.WriteRawTag(64);
        output.WriteBool(HasLucky);
      }
      if (HasIdte != false) {
        output.WriteRawTag(72);
        output.WriteBool(HasIdte);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ItemUid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemUid);
      }
      if (ConfigId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (ItemLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemLevel);
      }
      if (ItemQuantity != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemQuantity);
      }
      if (HasSet != false) {
        // A true bool encodes as the single varint byte 1, so each set flag costs its tag byte
        // plus one. With all five flags set, they add 10 bytes.
        size += 1 + 1;
      }
      if (HasSkill != false) {
        size += 1 + 1;
      }
      if (HasExecllentOption != false) {
        size += 1 + 1;
      }
      if (HasLucky != false) {
        size += 1 + 1;
      }
      if (HasIdte != false) {
        size += 1 + 1;
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Every field, the five flags included, is reset before reading. This keeps a pooled
      // instance from keeping flags from an earlier record.
      itemUid_ = 0L;
      configId_ = 0;
      itemLevel_ = 0;
      itemQuantity_ = 0;
      hasSet_ = false;
      hasSkill_ = false;
      hasExecllentOption_ = false;
      hasLucky_ = false;
      hasIdte_ = false;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // When a tag repeats, the last value read wins.
          case 8: {
            ItemUid = input.ReadInt64();
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 24: {
            ItemLevel = input.ReadInt32();
            break;
          }
          case 32: {
            ItemQuantity = input.ReadInt32();
            break;
          }
          case 40: {
            HasSet = input.ReadBool();
            break;
          }
          case 48: {
            HasSkill = input.ReadBool();
            break;
          }
          case 56: {
            HasExecllentOption = input.ReadBool();
            break;
          }
          case 64: {
            HasLucky = input.ReadBool();
            break;
          }
          case 72: {
            HasIdte = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// CDKey兑换
  /// </summary>
  public class C2S_CDKeyReceive_27470 : Google.Protobuf.IMessage
  {

    private string cDKey_ = "";
    public string CDKey {
      get {
        return cDKey_;
      }
      set {
        cDKey_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private static readonly Google.Protobuf.MessageParser<C2S_CDKeyReceive_27470> _parser = new Google.Protobuf.MessageParser<C2S_CDKeyReceive_27470>(() => (C2S_CDKeyReceive_27470)MessagePool.Instance.Fetch(typeof(C2S_CDKeyReceive_27470)));
    public static Google.Protobuf.MessageParser<C2S_CDKeyReceive_27470> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // An empty key string is not sent at all. The decoder then sees "", because MergeFrom resets
      // cDKey_ to it.
      if (CDKey.Length != 0) {
        // Tag 10 is field 1 with the length-delimited type. It is followed by the UTF-8 byte
        // length and the bytes.
        output.WriteRawTag(10);
        output.WriteString(CDKey);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CDKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CDKey);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      cDKey_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            CDKey = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// CDKey兑换
  /// </summary>
  public class S2C_CDKeyReceive_27471 : Google.Protobuf.IMessage
  {

    private RepeatedField<stCDKeyItemData> addSuccessfulItems_ = new RepeatedField<stCDKeyItemData>();
    public RepeatedField<stCDKeyItemData> AddSuccessfulItems {
      get {
        return addSuccessfulItems_;
      }
      set {
        addSuccessfulItems_ = value;
      }
    }
    /// <summary>
    /// Tag 10 is field 1, length-delimited. Each record is written as its own tag, length and body,
    /// not packed into one block.
    /// </summary>
    private static readonly FieldCodec<stCDKeyItemData> _repeated_addSuccessfulItems_codec = FieldCodec.ForMessage(10, stCDKeyItemData.Parser);

    private RepeatedField<stCDKeyItemData> addFailedItems_ = new RepeatedField<stCDKeyItemData>();
    public RepeatedField<stCDKeyItemData> AddFailedItems {
      get {
        return addFailedItems_;
      }
      set {
        addFailedItems_ = value;
      }
    }
    /// <summary>
    /// Field 2 (tag 18) uses the same per-element encoding, so each record carries the tag of the
    /// list it belongs to.
    /// </summary>
    private static readonly FieldCodec<stCDKeyItemData> _repeated_addFailedItems_codec = FieldCodec.ForMessage(18, stCDKeyItemData.Parser);

    private string message_ = "";
    public string Message {
      get {
        return message_;
      }
      set {
        message_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int error_;
    public int Error {
      get {
        return error_;
      }
      set {
        error_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<S2C_CDKeyReceive_27471> _parser = new Google.Protobuf.MessageParser<S2C_CDKeyReceive_27471>(() => (S2C_CDKeyReceive_27471)MessagePool.Instance.Fetch(typeof(S2C_CDKeyReceive_27471)));
    public static Google.Protobuf.MessageParser<S2C_CDKeyReceive_27471> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // The lists go first, then Message and Error. Empty lists write nothing.
      addSuccessfulItems_.WriteTo(output, _repeated_addSuccessfulItems_codec);
      addFailedItems_.WriteTo(output, _repeated_addFailedItems_codec);
      if (Message.Length != 0) {
        // Message is field 91 with the length-delimited type: 91*8+2 = 730. As a varint that is
        // the two bytes 218 and 5: 730 mod 128 = 90, plus the continuation bit 128, then 730/128 =
        // 5.
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        // Error is field 92 as a varint: 92*8 = 736, which encodes as the bytes 224 and 5.
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // For each element, this counts the tag byte, the length prefix and the element's own
      // CalculateSize, matching what WriteTo emits.
      size += addSuccessfulItems_.CalculateSize(_repeated_addSuccessfulItems_codec);
      size += addFailedItems_.CalculateSize(_repeated_addFailedItems_codec);
      if (Message.Length != 0) {
        // The 2 is the two-byte tag written above; a 1 here would undercount by one byte.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Elements from the previous decode are handed to MessagePool one by one before the list is
      // cleared. A caller that kept an element from an earlier response may see it reused after
      // this call.
      for(int i = 0; i < addSuccessfulItems_.Count; i++) {
        MessagePool.Instance.Recycle(addSuccessfulItems_[i]);
      }
      addSuccessfulItems_.Clear();
      for(int i = 0; i < addFailedItems_.Count; i++) {
        MessagePool.Instance.Recycle(addFailedItems_[i]);
      }
      addFailedItems_.Clear();
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each occurrence of tag 10 carries one record. AddEntriesFrom parses it with
          // stCDKeyItemData.Parser and appends it, so records keep their wire order.
          case 10: {
            addSuccessfulItems_.AddEntriesFrom(input, _repeated_addSuccessfulItems_codec);
            break;
          }
          case 18: {
            addFailedItems_.AddEntriesFrom(input, _repeated_addFailedItems_codec);
            break;
          }
          // 730 and 736 are the decoded values of the two-byte tags that WriteTo writes.
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
