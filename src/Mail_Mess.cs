/*
 * Holds the mail request, response and notification messages, and each one encodes its own fields
 * to and from the protobuf wire format by hand. In every class CalculateSize has to count exactly
 * the bytes WriteTo emits, because both leave out the same zero or empty fields. MergeFrom first
 * resets every field, then reads tags until the stream returns 0 and skips any tag it does not
 * know. Each static Parser gets its instances from MessagePool.Instance.Fetch, so a decoded
 * message can be a reused object; the reset at the top of MergeFrom keeps a previous decode's
 * values out of it. Nested mail records are handed to MessagePool.Instance.Recycle before being
 * dropped.
 */
namespace ETHotfix
{
  /// <summary>
  /// 玩家向指定id的玩家发送邮件
  /// </summary>
  public class Request_Send_Mail_To_Player_31000 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1 on the wire, a varint under tag 8. A value of 0 is never written and MergeFrom
    /// resets it to 0, so an absent field and a zero id read back the same.
    /// </summary>
    private long targetEntityUUID_;
    /// <summary>
    /// Callers decode this type through this parser, and its factory takes an instance from
    /// MessagePool instead of constructing one.
    /// </summary>
    public static Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_31000> Parser { get { return _parser; } }

    /// <summary>
    /// 对方实体编号
    /// </summary>
    public long TargetEntityUUID {
      get { return targetEntityUUID_; }
      set {
        targetEntityUUID_ = value;
      }
    }

    /// <summary>
    /// 邮件标题
    /// </summary>
    public string Title {
      get { return title_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. Title therefore stays non-null, and
        // the Length tests in WriteTo and CalculateSize need no null guard.
        title_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 邮件内容
    /// </summary>
    public string Content {
      get { return content_; }
      set {
        content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Fields go out in ascending field-number order, each as a tag byte and then the value. A tag
    /// is (field &lt;&lt; 3) | wire type: 8 = (1 &lt;&lt; 3) | 0 is field 1 as a varint, 18 = (2
    /// &lt;&lt; 3) | 2 is field 2 length-delimited, and 26 is field 3 length-delimited.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (TargetEntityUUID != 0L) {
        output.WriteRawTag(8);
        // An int64 is written as a plain varint, so a negative id always takes 10 bytes after its
        // tag.
        output.WriteInt64(TargetEntityUUID);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field, and each tag is one byte because field numbers below 16 fit
    /// in a single varint byte. Example: TargetEntityUUID 1, Title "abc" and Content empty give (1
    /// + 1) + (1 + 1 + 3) = 7, where the string costs 1 length byte plus 3 UTF-8 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TargetEntityUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TargetEntityUUID);
      }
      if (Title.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
      }
      return size;
    }

    /// <summary>
    /// Every field is cleared before reading, so a decode replaces the old contents instead of
    /// merging into them. Fields missing from the input stay at 0 or "".
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      targetEntityUUID_ = 0L;
      title_ = "";
      content_ = "";
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped so parsing goes on, and this includes a known field number
            // sent with another wire type, because that gives a different tag value.
            input.SkipLastField();
            break;
          case 8: {
            // If the same tag appears twice, the later value overwrites the earlier one.
            TargetEntityUUID = input.ReadInt64();
            break;
          }
          case 18: {
            Title = input.ReadString();
            break;
          }
          case 26: {
            Content = input.ReadString();
            break;
          }
        }
      }
    }
    /// <summary>
    /// These strings start as "" at construction, the same value MergeFrom resets them to, so the
    /// Length checks hold before any decode.
    /// </summary>
    private string title_ = "";
    private string content_ = "";

    public Request_Send_Mail_To_Player_31000() {
    }
    /// <summary>
    /// The factory asks MessagePool for an instance keyed by this Type and casts it back to this
    /// class. The reset at the start of MergeFrom is what keeps a reused instance's old values from
    /// showing through.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_31000> _parser = new Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_31000>(()=>{return (Request_Send_Mail_To_Player_31000)MessagePool.Instance.Fetch(typeof(Request_Send_Mail_To_Player_31000));});
  }

  /// <summary>
  /// 玩家向指定id的玩家发送邮件
  /// </summary>
  public class Response_Send_Mail_To_Player_31001 : Google.Protobuf.IMessage {
    /// <summary>
    /// Result code in field 5 (tag 40 = (5 &lt;&lt; 3) | 0), the same field number that every
    /// response in these files uses.
    /// </summary>
    private int error_;
    public static Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_31001> Parser { get { return _parser; } }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// An Error of 0 writes nothing at all, which gives a zero-byte message that still decodes to
    /// Error 0.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        // Example: Error 300 needs a 2-byte varint, so the size is 1 + 2 = 3. A negative Error is
        // sign-extended to 10 bytes, which gives 11.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Reset before reading, so an input without field 5 decodes as Error 0.
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Response_Send_Mail_To_Player_31001() {
    }
    private static readonly Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_31001> _parser = new Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_31001>(()=>{return (Response_Send_Mail_To_Player_31001)MessagePool.Instance.Fetch(typeof(Response_Send_Mail_To_Player_31001));});
  }

  /// <summary>
  /// 读取指定邮箱
  /// </summary>
  public class Request_Read_Mail_Content_31002 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1, a varint under tag 8; 0 is not sent.
    /// </summary>
    private int mailID_;
    public static Google.Protobuf.MessageParser<Request_Read_Mail_Content_31002> Parser { get { return _parser; } }

    /// <summary>
    /// 邮箱ID
    /// </summary>
    public int MailID {
      get { return mailID_; }
      set {
        mailID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MailID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MailID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MailID != 0) {
        // Example: MailID 5 takes 1 tag byte and 1 value byte, so 2. MailID 128 crosses the 7-bit
        // varint boundary, so 1 + 2 = 3.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MailID);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Zeroed first, so a pooled instance that receives an empty input reports MailID 0.
      mailID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MailID = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Request_Read_Mail_Content_31002() {
    }
    private static readonly Google.Protobuf.MessageParser<Request_Read_Mail_Content_31002> _parser = new Google.Protobuf.MessageParser<Request_Read_Mail_Content_31002>(()=>{return (Request_Read_Mail_Content_31002)MessagePool.Instance.Fetch(typeof(Request_Read_Mail_Content_31002));});
  }

  /// <summary>
  /// 读取指定邮箱
  /// </summary>
  public class Response_Read_Mail_Content_31003 : Google.Protobuf.IMessage {
    /// <summary>
    /// Nested record in field 1 (tag 10, length-delimited). Null means absent, and then nothing is
    /// written for it.
    /// </summary>
    private Struct_Mail_Info mailInfo_;
    private int error_;
    public static Google.Protobuf.MessageParser<Response_Read_Mail_Content_31003> Parser { get { return _parser; } }

    /// <summary>
    /// 邮箱信息
    /// </summary>
    public Struct_Mail_Info MailInfo {
      get { return mailInfo_; }
      set {
        mailInfo_ = value;
      }
    }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Presence is tested on the reference, not on content, so a non-null MailInfo with no fields
      // set is still written as tag 10 with length 0.
      if (mailInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(MailInfo);
      }
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (mailInfo_ != null) {
        // ComputeMessageSize includes the nested length prefix, so the total is tag + prefix +
        // body. An empty nested record costs 1 + 1 = 2 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MailInfo);
      }
      if (Error != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // The previous record is returned to MessagePool.Instance.Recycle and the reference is
      // cleared, so this message no longer holds an object it has handed back to the pool.
      if (mailInfo_ != null) {
        MessagePool.Instance.Recycle(mailInfo_);
        mailInfo_ = null;
      }
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (mailInfo_ == null) {
              // Built with new instead of fetched from MessagePool. It is built only while
              // mailInfo_ is null, so a second tag 10 in the same input goes into the same record.
              mailInfo_ = new Struct_Mail_Info();
            }
            // ReadMessage reads the length prefix and fills mailInfo_ from that many bytes through
            // Struct_Mail_Info's own MergeFrom.
            input.ReadMessage(mailInfo_);
            break;
          }
          case 40: {
            // Field order on the wire does not matter here: tag 40 may come before or after tag
            // 10.
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Response_Read_Mail_Content_31003() {
    }
    private static readonly Google.Protobuf.MessageParser<Response_Read_Mail_Content_31003> _parser = new Google.Protobuf.MessageParser<Response_Read_Mail_Content_31003>(()=>{return (Response_Read_Mail_Content_31003)MessagePool.Instance.Fetch(typeof(Response_Read_Mail_Content_31003));});
  }

  /// <summary>
  /// 删除指定邮箱
  /// </summary>
  public class Request_Delete_Mail_31004 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1, a varint under tag 8. It holds the id of the mail to remove, and 0 is never sent.
    /// </summary>
    private int mailID_;
    public static Google.Protobuf.MessageParser<Request_Delete_Mail_31004> Parser { get { return _parser; } }

    /// <summary>
    /// 邮件ID
    /// </summary>
    public int MailID {
      get { return mailID_; }
      set {
        mailID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MailID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MailID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MailID != 0) {
        // Example: MailID 300 gives 1 + 2 = 3 bytes. A negative id is sign-extended to 10 bytes,
        // which gives 11.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MailID);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Reset before reading, so a message decoded from an empty input carries MailID 0.
      mailID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MailID = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Request_Delete_Mail_31004() {
    }
    private static readonly Google.Protobuf.MessageParser<Request_Delete_Mail_31004> _parser = new Google.Protobuf.MessageParser<Request_Delete_Mail_31004>(()=>{return (Request_Delete_Mail_31004)MessagePool.Instance.Fetch(typeof(Request_Delete_Mail_31004));});
  }

  /// <summary>
  /// 删除指定邮箱
  /// </summary>
  public class Response_Delete_Mail_31005 : Google.Protobuf.IMessage {
    /// <summary>
    /// Result code in field 5 under tag 40, laid out the same way as the other responses.
    /// </summary>
    private int error_;
    public static Google.Protobuf.MessageParser<Response_Delete_Mail_31005> Parser { get { return _parser; } }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            // Read back as int32, so a 10-byte sign-extended varint decodes to the original
            // negative code.
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Response_Delete_Mail_31005() {
    }
    private static readonly Google.Protobuf.MessageParser<Response_Delete_Mail_31005> _parser = new Google.Protobuf.MessageParser<Response_Delete_Mail_31005>(()=>{return (Response_Delete_Mail_31005)MessagePool.Instance.Fetch(typeof(Response_Delete_Mail_31005));});
  }

  /// <summary>
  /// 因为GM命令，需要从服务端向指定名称的角色发送邮件。
  /// </summary>
  public class Request_Send_Mail_To_Player_By_Name_31006 : Google.Protobuf.IMessage {
    public static Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_By_Name_31006> Parser { get { return _parser; } }

    /// <summary>
    /// 角色名称
    /// </summary>
    public string TargetEntityName {
      get { return targetEntityName_; }
      set {
        // Null is rejected here. An empty name is allowed, is not sent, and the receiver then sees
        // "".
        targetEntityName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 邮件标题
    /// </summary>
    public string Title {
      get { return title_; }
      set {
        title_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 邮件内容
    /// </summary>
    public string Content {
      get { return content_; }
      set {
        content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // All three fields are length-delimited strings under tags 10, 18 and 26, which are fields
      // 1, 2 and 3.
      if (TargetEntityName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TargetEntityName);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TargetEntityName.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus the length prefix, not chars. Two characters
        // of 3 UTF-8 bytes each give 1 + 1 + 6 = 8.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TargetEntityName);
      }
      if (Title.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // All three strings go back to "" so that fields missing from the input do not keep the
      // values of an earlier use.
      targetEntityName_ = "";
      title_ = "";
      content_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The property setter is used, so CheckNotNull also applies to decoded values.
            TargetEntityName = input.ReadString();
            break;
          }
          case 18: {
            Title = input.ReadString();
            break;
          }
          case 26: {
            Content = input.ReadString();
            break;
          }
        }
      }
    }
    /// <summary>
    /// The initial values match the reset in MergeFrom, so a fresh instance and a decoded empty
    /// input look the same.
    /// </summary>
    private string targetEntityName_ = "";
    private string title_ = "";
    private string content_ = "";

    public Request_Send_Mail_To_Player_By_Name_31006() {
    }
    private static readonly Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_By_Name_31006> _parser = new Google.Protobuf.MessageParser<Request_Send_Mail_To_Player_By_Name_31006>(()=>{return (Request_Send_Mail_To_Player_By_Name_31006)MessagePool.Instance.Fetch(typeof(Request_Send_Mail_To_Player_By_Name_31006));});
  }

  /// <summary>
  /// 因为GM命令，需要从服务端向指定名称的角色发送邮件。
  /// </summary>
  public class Response_Send_Mail_To_Player_By_Name_31007 : Google.Protobuf.IMessage {
    /// <summary>
    /// Result code in field 5 under tag 40; 0 is left off the wire.
    /// </summary>
    private int error_;
    public static Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_By_Name_31007> Parser { get { return _parser; } }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        // Example: Error 1 gives 1 + 1 = 2 bytes, and Error 0 gives 0.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Response_Send_Mail_To_Player_By_Name_31007() {
    }
    private static readonly Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_By_Name_31007> _parser = new Google.Protobuf.MessageParser<Response_Send_Mail_To_Player_By_Name_31007>(()=>{return (Response_Send_Mail_To_Player_By_Name_31007)MessagePool.Instance.Fetch(typeof(Response_Send_Mail_To_Player_By_Name_31007));});
  }

  /// <summary>
  /// 进入时通知邮件
  /// </summary>
  public class Notify_Mail_Enter_31050 : Google.Protobuf.IMessage {
    /// <summary>
    /// Codec for the repeated records of field 1 under tag 10. While reading, it builds each
    /// element with Struct_Mail_Info.Parser.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<Struct_Mail_Info> _repeated_enteredPlayerMail_codec
        = Google.Protobuf.FieldCodec.ForMessage(10, Struct_Mail_Info.Parser);
    /// <summary>
    /// Starts as an empty list, so WriteTo and CalculateSize work on a new instance with no setup.
    /// </summary>
    private Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info> enteredPlayerMail_ = new Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info>();
    /// <summary>
    /// Same element type as the first list but field 2 under tag 18, which lets a reader tell the
    /// two lists apart.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<Struct_Mail_Info> _repeated_enteredSystemMail_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, Struct_Mail_Info.Parser);
    private Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info> enteredSystemMail_ = new Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info>();
    public static Google.Protobuf.MessageParser<Notify_Mail_Enter_31050> Parser { get { return _parser; } }

    /// <summary>
    /// 进入玩家邮件
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info> EnteredPlayerMail {
      get { return enteredPlayerMail_; }
      set {
        enteredPlayerMail_ = value;
      }
    }

    /// <summary>
    /// 进入系统邮件
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<Struct_Mail_Info> EnteredSystemMail {
      get { return enteredSystemMail_; }
      set {
        enteredSystemMail_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Each element is written as its own tag, length and body record, and an empty list writes
      // nothing. All field 1 records come before the field 2 records.
      enteredPlayerMail_.WriteTo(output, _repeated_enteredPlayerMail_codec);
      enteredSystemMail_.WriteTo(output, _repeated_enteredSystemMail_codec);
    }

    public int CalculateSize() {
      int size = 0;
      // Per element the cost is 1 tag byte + length prefix + body. Two records of 10 bytes each
      // give 2 * (1 + 1 + 10) = 24.
      size += enteredPlayerMail_.CalculateSize(_repeated_enteredPlayerMail_codec);
      size += enteredSystemMail_.CalculateSize(_repeated_enteredSystemMail_codec);
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Every element goes back to MessagePool before Clear, because Clear alone would only drop
      // the references.
      for (int i = 0; i < enteredPlayerMail_.Count; i++) {
        MessagePool.Instance.Recycle(enteredPlayerMail_[i]);
      }
      enteredPlayerMail_.Clear();
      for (int i = 0; i < enteredSystemMail_.Count; i++) {
        MessagePool.Instance.Recycle(enteredSystemMail_[i]);
      }
      enteredSystemMail_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // AddEntriesFrom reads one element for each occurrence of the tag and appends it, so
            // the mails keep their input order. Records for the two fields may be interleaved.
            enteredPlayerMail_.AddEntriesFrom(input, _repeated_enteredPlayerMail_codec);
            break;
          }
          case 18: {
            enteredSystemMail_.AddEntriesFrom(input, _repeated_enteredSystemMail_codec);
            break;
          }
        }
      }
    }

    public Notify_Mail_Enter_31050() {
    }
    private static readonly Google.Protobuf.MessageParser<Notify_Mail_Enter_31050> _parser = new Google.Protobuf.MessageParser<Notify_Mail_Enter_31050>(()=>{return (Notify_Mail_Enter_31050)MessagePool.Instance.Fetch(typeof(Notify_Mail_Enter_31050));});
  }

  /// <summary>
  /// 离开时通知邮件
  /// </summary>
  public class Notify_Mail_Leave_31051 : Google.Protobuf.IMessage {
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, so WriteTo emits all ids packed into
    /// one record.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_leavedMailID_codec
        = Google.Protobuf.FieldCodec.ForInt32(10);
    private Google.Protobuf.Collections.RepeatedField<int> leavedMailID_ = new Google.Protobuf.Collections.RepeatedField<int>();
    public static Google.Protobuf.MessageParser<Notify_Mail_Leave_31051> Parser { get { return _parser; } }

    /// <summary>
    /// 离开邮箱ID
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<int> LeavedMailID {
      get { return leavedMailID_; }
      set {
        leavedMailID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      leavedMailID_.WriteTo(output, _repeated_leavedMailID_codec);
    }

    public int CalculateSize() {
      int size = 0;
      // Packed size is 1 tag byte + length prefix + the sum of the varints. Ids 1, 2 and 300 give
      // 1 + 1 + (1 + 1 + 2) = 6, and an empty list gives 0.
      size += leavedMailID_.CalculateSize(_repeated_leavedMailID_codec);
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Plain ints need no recycling, so the list is only cleared.
      leavedMailID_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is the unpacked form with one varint per id, and tag 10 is the packed form.
          // AddEntriesFrom handles either, so senders using either layout decode the same.
          case 8:
          case 10: {
            leavedMailID_.AddEntriesFrom(input, _repeated_leavedMailID_codec);
            break;
          }
        }
      }
    }

    public Notify_Mail_Leave_31051() {
    }
    private static readonly Google.Protobuf.MessageParser<Notify_Mail_Leave_31051> _parser = new Google.Protobuf.MessageParser<Notify_Mail_Leave_31051>(()=>{return (Notify_Mail_Leave_31051)MessagePool.Instance.Fetch(typeof(Notify_Mail_Leave_31051));});
  }

  /// <summary>
  /// 邮箱状态变更通知
  /// </summary>
  public class Notify_Mail_Status_Change_31052 : Google.Protobuf.IMessage {
    /// <summary>
    /// Codec for the repeated status records of field 1 under tag 10, with elements built by
    /// Struct_Mail_Status.Parser.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<Struct_Mail_Status> _repeated_changedMailStatus_codec
        = Google.Protobuf.FieldCodec.ForMessage(10, Struct_Mail_Status.Parser);
    private Google.Protobuf.Collections.RepeatedField<Struct_Mail_Status> changedMailStatus_ = new Google.Protobuf.Collections.RepeatedField<Struct_Mail_Status>();
    public static Google.Protobuf.MessageParser<Notify_Mail_Status_Change_31052> Parser { get { return _parser; } }

    /// <summary>
    /// 邮箱状态
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<Struct_Mail_Status> ChangedMailStatus {
      get { return changedMailStatus_; }
      set {
        changedMailStatus_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      changedMailStatus_.WriteTo(output, _repeated_changedMailStatus_codec);
    }

    public int CalculateSize() {
      int size = 0;
      // Example: three status records of 4 bytes each give 3 * (1 + 1 + 4) = 18.
      size += changedMailStatus_.CalculateSize(_repeated_changedMailStatus_codec);
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Each old status record is recycled and then the list is cleared, as in the enter
      // notification.
      for (int i = 0; i < changedMailStatus_.Count; i++) {
        MessagePool.Instance.Recycle(changedMailStatus_[i]);
      }
      changedMailStatus_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Appends one decoded record per tag 10 occurrence, in input order.
            changedMailStatus_.AddEntriesFrom(input, _repeated_changedMailStatus_codec);
            break;
          }
        }
      }
    }

    public Notify_Mail_Status_Change_31052() {
    }
    private static readonly Google.Protobuf.MessageParser<Notify_Mail_Status_Change_31052> _parser = new Google.Protobuf.MessageParser<Notify_Mail_Status_Change_31052>(()=>{return (Notify_Mail_Status_Change_31052)MessagePool.Instance.Fetch(typeof(Notify_Mail_Status_Change_31052));});
  }
}
