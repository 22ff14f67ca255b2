/*
 * Defines scene messages that encode and decode themselves in the protobuf wire format by hand.
 * Each class implements IMessage with WriteTo, CalculateSize and MergeFrom, and has a static
 * Parser whose factory takes instances from MessagePool instead of allocating them. WriteTo emits
 * fields in ascending field-number order and skips any field that holds its default (zero, empty
 * string or null). CalculateSize applies the same conditions, so an enclosing message can write a
 * correct length prefix. MergeFrom first resets every field, handing any nested object back to
 * MessagePool, then reads tags until the input ends and skips tags it does not know. Because
 * instances are reused through the pool, that reset keeps values from an earlier use out of a
 * newly parsed message.
 */
using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Carries a nested Struct_Player_Status as field 1, WorldChatRoomID as field 2, ZoneID as
    /// field 3, ServerType as field 4 and Error as field 92; all scalar fields are varints.
    /// </summary>
    public class Scene_EnterEnroll_Response_22001: Google.Protobuf.IMessage {
        /// <summary>
        /// Null means the field is absent: WriteTo and CalculateSize skip it, and after MergeFrom
        /// it stays null unless tag 10 was read.
        /// </summary>
        private Struct_Player_Status selfStatus_;
        private long worldChatRoomID_;
        private int zoneID_;
        private int serverType_;
        /// <summary>
        /// Error is field 92, so its tag takes two bytes on the wire, while the other fields here
        /// need one.
        /// </summary>
        private int error_;
        
        /// <summary>
        /// The shared parser's factory casts the result of MessagePool.Instance.Fetch, so each
        /// message it parses is a pooled instance that MergeFrom then resets and fills.
        /// </summary>
        public static Google.Protobuf.MessageParser<Scene_EnterEnroll_Response_22001> Parser {
            get {
                return _parser;
            }
        }
        
        /// <summary>
        /// The setter stores the reference as given, so later changes to that object show up in the
        /// next WriteTo; assigning null drops the field from the output.
        /// </summary>
        public Struct_Player_Status SelfStatus {
            get {
                return selfStatus_;
            }
            set {
                selfStatus_ = value;
            }
        }
        
        public long WorldChatRoomID {
            get {
                return worldChatRoomID_;
            }
            set {
                worldChatRoomID_ = value;
            }
        }
        
        public int ZoneID {
            get {
                return zoneID_;
            }
            set {
                zoneID_ = value;
            }
        }
        
        public int ServerType {
            get {
                return serverType_;
            }
            set {
                serverType_ = value;
            }
        }
        
        public int Error {
            get {
                return error_;
            }
            set {
                error_ = value;
            }
        }
        
        /// <summary>
        /// The fields are written in the order 1, 2, 3, 4, 92, and CalculateSize checks the same
        /// conditions in the same order; both must change together or the sizes will not match the
        /// bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (selfStatus_ != null) {
                // Tag 10 is field 1 with wire type 2 (length-delimited); WriteMessage writes the
                // nested message's byte length before its body.
                output.WriteRawTag(10);
                output.WriteMessage(SelfStatus);
            }
            // A zero is not sent; a receiver that sees no tag 16 keeps the 0 that MergeFrom set
            // during its reset, so the value round-trips anyway.
            if (WorldChatRoomID != 0L) {
                // Tag 16 is field 2 with wire type 0 (varint).
                output.WriteRawTag(16);
                output.WriteInt64(WorldChatRoomID);
            }
            if (ZoneID != 0) {
                // Tag 24 is field 3 as a varint; the next branch uses tag 32 for field 4.
                output.WriteRawTag(24);
                output.WriteInt32(ZoneID);
            }
            if (ServerType != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(ServerType);
            }
            if (Error != 0) {
                // A two-byte varint tag: 224 sets the continuation bit and carries 96, and 5 adds
                // 5 × 128 = 640, giving 736, which is field 92 shifted left by 3 with wire type 0.
                // MergeFrom matches that same 736.
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        
        /// <summary>
        /// Returns the exact byte count that WriteTo produces, summing a tag length and a value
        /// size for each non-default field; an all-default message gives 0.
        /// </summary>
        public int CalculateSize() {
            int num = 0;
            if (selfStatus_ != null) {
                // One byte for tag 10; ComputeMessageSize counts the nested length prefix plus the
                // nested body.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SelfStatus));
            }
            if (WorldChatRoomID != 0L) {
                // Varint size grows with magnitude: WorldChatRoomID = 300 needs 2 bytes, so this
                // adds 3.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(WorldChatRoomID));
            }
            if (ZoneID != 0) {
                // Example: ZoneID = 5 adds 1 + 1 = 2 bytes. A negative int32 is sign-extended to a
                // 10-byte varint, so ZoneID = -1 adds 11.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ZoneID));
            }
            if (ServerType != 0) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerType));
            }
            if (Error != 0) {
                // The 2 is the two-byte tag for field 92. Error = 1 adds 3 bytes and Error = -1
                // adds 12.
                num += (2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error));
            }
            return num;
        }

        /// <summary>
        /// Replaces the whole content rather than merging with earlier values. A reused pooled
        /// instance therefore holds only what this input carries.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (selfStatus_ != null) {
                // The old nested object goes back to the pool, so any reference taken earlier from
                // SelfStatus must not be used after this call.
                MessagePool.Instance.Recycle(selfStatus_);
            }
            selfStatus_ = null;
            worldChatRoomID_ = 0L;
            zoneID_ = 0;
            serverType_ = 0;
            error_ = 0;
            uint num;
            // ReadTag returns 0 at the end of input, which ends the loop; empty input leaves every
            // field at its reset default.
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    // Any tag not listed is skipped, including a known field number with another
                    // wire type (for example 18, field 2 as length-delimited), so extra fields
                    // from a newer sender do not break parsing.
                    input.SkipLastField();
                    break;
                case 10:
                    // The nested object is created with new, not fetched from the pool. If tag 10
                    // appears twice, the second ReadMessage merges into the same instance instead
                    // of replacing it.
                    if (selfStatus_ == null) {
                        selfStatus_ = new Struct_Player_Status();
                    }
                    input.ReadMessage(selfStatus_);
                    break;
                case 16:
                    // If a scalar tag repeats, each read overwrites the last, so the final
                    // occurrence wins.
                    WorldChatRoomID = input.ReadInt64();
                    break;
                case 24:
                    ZoneID = input.ReadInt32();
                    break;
                case 32:
                    ServerType = input.ReadInt32();
                    break;
                case 736:
                    Error = input.ReadInt32();
                    break;
                }
            }
        }
        /// <summary>
        /// Built once per type; the lambda runs for each message the parser creates.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Scene_EnterEnroll_Response_22001> _parser = new Google.Protobuf.MessageParser<Scene_EnterEnroll_Response_22001>(() => (Scene_EnterEnroll_Response_22001) MessagePool.Instance.Fetch(typeof(Scene_EnterEnroll_Response_22001)));
    }


    

    /// <summary>
    /// Carries EntryEntityUUID (field 1) and AccountID (field 2) as int64 varints, and Key (field
    /// 3) as a string.
    /// </summary>
    public class Scene_ReEnterEnroll_Request_22050: Google.Protobuf.IMessage {
        private long entryEntityUUID_;
        private long accountID_;
        /// <summary>
        /// Starting at "" rather than null lets WriteTo and CalculateSize read Key.Length on a
        /// fresh instance.
        /// </summary>
        private string key_ = "";
        
        public static Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Request_22050> Parser {
            get {
                return _parser;
            }
        }
        
        public long EntryEntityUUID {
            get {
                return entryEntityUUID_;
            }
            set {
                entryEntityUUID_ = value;
            }
        }
        
        public long AccountID {
            get {
                return accountID_;
            }
            set {
                accountID_ = value;
            }
        }
        
        public string Key {
            get {
                return key_;
            }
            set {
                // CheckNotNull throws ArgumentNullException on null, which keeps key_ non-null; to
                // clear the key, assign "" instead.
                key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (EntryEntityUUID != 0L) {
                // Tag 8 is field 1 as a varint. The response classes use tag 10 for field 1,
                // because there it holds a nested message.
                output.WriteRawTag(8);
                output.WriteInt64(EntryEntityUUID);
            }
            if (AccountID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(AccountID);
            }
            // An empty Key is not sent; the receiver gets "" from the reset in MergeFrom.
            if (Key.Length != 0) {
                // Tag 26 is field 3 with wire type 2; WriteString writes the UTF-8 byte length and
                // then the bytes.
                output.WriteRawTag(26);
                output.WriteString(Key);
            }
        }

        public int CalculateSize() {
            int num = 0;
            if (EntryEntityUUID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntryEntityUUID));
            }
            if (AccountID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountID));
            }
            if (Key.Length != 0) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For Key = "abc"
                // this adds 1 + 1 + 3 = 5. Non-ASCII characters take more than one byte, so
                // Key.Length is not the wire length.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key));
            }
            return num;
        }


        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            // There is no nested message here, so nothing goes back to the pool. key_ is assigned
            // directly, which is valid because "" already meets the setter's non-null rule.
            entryEntityUUID_ = 0L;
            accountID_ = 0L;
            key_ = "";
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 8:
                    EntryEntityUUID = input.ReadInt64();
                    break;
                case 16:
                    AccountID = input.ReadInt64();
                    break;
                case 26:
                    // Assigning through the Key setter runs the null check on the decoded string.
                    Key = input.ReadString();
                    break;
                }
            }
        }
        /// <summary>
        /// Parsed requests come from MessagePool through this factory, like every parser in this
        /// document.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Request_22050> _parser = new Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Request_22050>(() => (Scene_ReEnterEnroll_Request_22050) MessagePool.Instance.Fetch(typeof(Scene_ReEnterEnroll_Request_22050)));
    }

    

    
    /// <summary>
    /// Uses the same fields, field numbers and wire tags as Scene_EnterEnroll_Response_22001, so
    /// bytes written by either class parse with the other.
    /// </summary>
    public class Scene_ReEnterEnroll_Response_22051: Google.Protobuf.IMessage {
        private Struct_Player_Status selfStatus_;
        private long worldChatRoomID_;
        private int zoneID_;
        private int serverType_;
        private int error_;
        
        public static Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Response_22051> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Player_Status SelfStatus {
            get {
                return selfStatus_;
            }
            set {
                selfStatus_ = value;
            }
        }
        
        public long WorldChatRoomID {
            get {
                return worldChatRoomID_;
            }
            set {
                worldChatRoomID_ = value;
            }
        }
        
        public int ZoneID {
            get {
                return zoneID_;
            }
            set {
                zoneID_ = value;
            }
        }
        
        public int ServerType {
            get {
                return serverType_;
            }
            set {
                serverType_ = value;
            }
        }
        
        public int Error {
            get {
                return error_;
            }
            set {
                error_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // Skipped when null, so a response without a status costs no bytes for field 1.
            if (selfStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(SelfStatus);
            }
            if (WorldChatRoomID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(WorldChatRoomID);
            }
            if (ZoneID != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(ZoneID);
            }
            if (ServerType != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(ServerType);
            }
            if (Error != 0) {
                // Same two-byte tag for field 92 that MergeFrom matches as 736.
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (selfStatus_ != null) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SelfStatus));
            }
            if (WorldChatRoomID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(WorldChatRoomID));
            }
            if (ZoneID != 0) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ZoneID));
            }
            if (ServerType != 0) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerType));
            }
            if (Error != 0) {
                // Two tag bytes plus the varint; Error = 7 adds 3.
                num += (2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error));
            }
            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            // Hands the previous status back to the pool before the reset, just as the enrol
            // response does.
            if (selfStatus_ != null) {
                MessagePool.Instance.Recycle(selfStatus_);
            }
            selfStatus_ = null;
            worldChatRoomID_ = 0L;
            zoneID_ = 0;
            serverType_ = 0;
            error_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // A fresh status object is allocated when tag 10 arrives after the reset.
                    if (selfStatus_ == null) {
                        selfStatus_ = new Struct_Player_Status();
                    }
                    input.ReadMessage(selfStatus_);
                    break;
                case 16:
                    WorldChatRoomID = input.ReadInt64();
                    break;
                case 24:
                    ZoneID = input.ReadInt32();
                    break;
                case 32:
                    ServerType = input.ReadInt32();
                    break;
                // 736 is the value the two-byte tag 224, 5 decodes to.
                case 736:
                    Error = input.ReadInt32();
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Response_22051> _parser = new Google.Protobuf.MessageParser<Scene_ReEnterEnroll_Response_22051>(() => (Scene_ReEnterEnroll_Response_22051) MessagePool.Instance.Fetch(typeof(Scene_ReEnterEnroll_Response_22051)));
    }

    
    /// <summary>
    /// Holds a single nested Struct_Position_In_Scene as field 1; with a null position the whole
    /// message encodes to zero bytes.
    /// </summary>
    public class Scene_Player_Movement_Request_22002: Google.Protobuf.IMessage {
        private Struct_Position_In_Scene selfPosition_;

        
        public static Google.Protobuf.MessageParser<Scene_Player_Movement_Request_22002> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Position_In_Scene SelfPosition {
            get {
                return selfPosition_;
            }
            set {
                selfPosition_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // Tag 10 is field 1, length-delimited.
            if (selfPosition_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(SelfPosition);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (selfPosition_ != null) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SelfPosition));
            }
            // Returns 0 when the position is null, which matches WriteTo emitting nothing.
            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (selfPosition_ != null) {
                // The position object passes back to the pool, so references taken earlier from
                // SelfPosition become invalid here.
                MessagePool.Instance.Recycle(selfPosition_);
            }
            selfPosition_ = null;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // If field 1 appears more than once, the later bytes merge into the same
                    // position object.
                    if (selfPosition_ == null) {
                        selfPosition_ = new Struct_Position_In_Scene();
                    }
                    input.ReadMessage(selfPosition_);
                    break;
                }
            }
        }
        /// <summary>
        /// Instances come from MessagePool through this factory.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Scene_Player_Movement_Request_22002> _parser = new Google.Protobuf.MessageParser<Scene_Player_Movement_Request_22002>(() => (Scene_Player_Movement_Request_22002) MessagePool.Instance.Fetch(typeof(Scene_Player_Movement_Request_22002)));
    }

   
    /// <summary>
    /// Holds a nested Struct_Position_In_Scene as field 1 and an Error varint as field 92.
    /// </summary>
    public class Scene_Player_Movement_Response_22003: Google.Protobuf.IMessage {
        private Struct_Position_In_Scene selfPosition_;
        private int error_;
        
        public static Google.Protobuf.MessageParser<Scene_Player_Movement_Response_22003> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Position_In_Scene SelfPosition {
            get {
                return selfPosition_;
            }
            set {
                selfPosition_ = value;
            }
        }
        
        public int Error {
            get {
                return error_;
            }
            set {
                error_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (selfPosition_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(SelfPosition);
            }
            if (Error != 0) {
                // Error uses the two-byte tag that decodes to 736, matching the case in MergeFrom.
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (selfPosition_ != null) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SelfPosition));
            }
            if (Error != 0) {
                // The two tag bytes plus the varint: Error = 1 adds 3 bytes.
                num += (2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (selfPosition_ != null) {
                MessagePool.Instance.Recycle(selfPosition_);
            }
            selfPosition_ = null;
            // Error goes back to 0, so a reply without field 92 reads as 0.
            error_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    if (selfPosition_ == null) {
                        selfPosition_ = new Struct_Position_In_Scene();
                    }
                    input.ReadMessage(selfPosition_);
                    break;
                // 736 is field 92 as a varint, the same number used by the other responses.
                case 736:
                    Error = input.ReadInt32();
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Player_Movement_Response_22003> _parser = new Google.Protobuf.MessageParser<Scene_Player_Movement_Response_22003>(() => (Scene_Player_Movement_Response_22003) MessagePool.Instance.Fetch(typeof(Scene_Player_Movement_Response_22003)));
    }

    
    /// <summary>
    /// EntityUUID is field 2 and Timestamp is field 3. Field 1 is neither written nor read, so an
    /// incoming tag 8 falls to the default branch and is skipped.
    /// </summary>
    public class Player_Hit_Entity_Request_22008: Google.Protobuf.IMessage {
        private long entityUUID_;
        private long timestamp_;
        
        public static Google.Protobuf.MessageParser<Player_Hit_Entity_Request_22008> Parser {
            get {
                return _parser;
            }
        }
        public long EntityUUID {
            get {
                return entityUUID_;
            }
            set {
                entityUUID_ = value;
            }
        }
        
        public long Timestamp {
            get {
                return timestamp_;
            }
            set {
                timestamp_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // Tag 16 is field 2 as a varint; a zero id is not sent and reads back as 0.
            if (EntityUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(EntityUUID);
            }
            if (Timestamp != 0L) {
                // Tag 24 is field 3 as a varint.
                output.WriteRawTag(24);
                output.WriteInt64(Timestamp);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (EntityUUID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID));
            }
            // Example: Timestamp = 1,000,000 is below 2^21, so it takes 3 varint bytes; with the
            // tag it adds 4.
            if (Timestamp != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Timestamp));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            // Both fields are reset, so input missing either tag leaves that field at 0.
            entityUUID_ = 0L;
            timestamp_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 16:
                    EntityUUID = input.ReadInt64();
                    break;
                case 24:
                    Timestamp = input.ReadInt64();
                    break;
                }
            }
        }
        /// <summary>
        /// Instances come from MessagePool through this factory.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Player_Hit_Entity_Request_22008> _parser = new Google.Protobuf.MessageParser<Player_Hit_Entity_Request_22008>(() => (Player_Hit_Entity_Request_22008) MessagePool.Instance.Fetch(typeof(Player_Hit_Entity_Request_22008)));
    }

    
    /// <summary>
    /// Carries AttackerUUID as field 1 and HurtedUUID as field 2, both int64 varints.
    /// </summary>
    public class Scene_Brocast_Entities_Launch_Attacks_22010: Google.Protobuf.IMessage {
        private long attackerUUID_;
        private long hurtedUUID_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_Entities_Launch_Attacks_22010> Parser {
            get {
                return _parser;
            }
        }
        
        public long AttackerUUID {
            get {
                return attackerUUID_;
            }
            set {
                attackerUUID_ = value;
            }
        }
        
        public long HurtedUUID {
            get {
                return hurtedUUID_;
            }
            set {
                hurtedUUID_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // An id of 0 is not sent, so on the receiving side it cannot be told apart from an
            // absent field.
            if (AttackerUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(AttackerUUID);
            }
            if (HurtedUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(HurtedUUID);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (AttackerUUID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AttackerUUID));
            }
            if (HurtedUUID != 0L) {
                // Each non-zero id costs its tag byte plus 1 to 10 varint bytes.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(HurtedUUID));
            }
            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            // Both ids are reset before reading, so leftover values from the pool do not remain.
            attackerUUID_ = 0L;
            hurtedUUID_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 8:
                    AttackerUUID = input.ReadInt64();
                    break;
                case 16:
                    HurtedUUID = input.ReadInt64();
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Entities_Launch_Attacks_22010> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Entities_Launch_Attacks_22010>(() => (Scene_Brocast_Entities_Launch_Attacks_22010) MessagePool.Instance.Fetch(typeof(Scene_Brocast_Entities_Launch_Attacks_22010)));
    }

    
    /// <summary>
    /// Holds a nested Struct_Player_Status named PlayerNewStatus as field 1, its only field.
    /// </summary>
    public class Scene_Brocast_player_Movement_22011: Google.Protobuf.IMessage {
        private Struct_Player_Status playerNewStatus_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_player_Movement_22011> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Player_Status PlayerNewStatus {
            get {
                return playerNewStatus_;
            }
            set {
                playerNewStatus_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // Nothing is written when the status is null, giving an empty message.
            if (playerNewStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(PlayerNewStatus);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (playerNewStatus_ != null) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlayerNewStatus));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (playerNewStatus_ != null) {
                // The previous status returns to the pool, so references taken earlier from
                // PlayerNewStatus must not be used after this call.
                MessagePool.Instance.Recycle(playerNewStatus_);
            }
            playerNewStatus_ = null;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // A new status is allocated with new, not taken from the pool, when tag 10
                    // arrives.
                    if (playerNewStatus_ == null) {
                        playerNewStatus_ = new Struct_Player_Status();
                    }
                    input.ReadMessage(playerNewStatus_);
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_player_Movement_22011> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_player_Movement_22011>(() => (Scene_Brocast_player_Movement_22011) MessagePool.Instance.Fetch(typeof(Scene_Brocast_player_Movement_22011)));
    }
    

    
    /// <summary>
    /// Holds a nested Struct_Pet_Status as field 1, using the same single-message pattern as the
    /// player movement broadcast.
    /// </summary>
    public class Scene_Brocast_Pet_Movement_22031: Google.Protobuf.IMessage {
        private Struct_Pet_Status petNewStatus_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_Pet_Movement_22031> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Pet_Status PetNewStatus {
            get {
                return petNewStatus_;
            }
            set {
                petNewStatus_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (petNewStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(PetNewStatus);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (petNewStatus_ != null) {
                // One tag byte plus the nested length prefix and body.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PetNewStatus));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (petNewStatus_ != null) {
                // The old pet status goes back to the pool before the field is cleared.
                MessagePool.Instance.Recycle(petNewStatus_);
            }
            petNewStatus_ = null;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // A repeated tag 10 merges into the object created here instead of replacing
                    // it.
                    if (petNewStatus_ == null) {
                        petNewStatus_ = new Struct_Pet_Status();
                    }
                    input.ReadMessage(petNewStatus_);
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Pet_Movement_22031> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Pet_Movement_22031>(() => (Scene_Brocast_Pet_Movement_22031) MessagePool.Instance.Fetch(typeof(Scene_Brocast_Pet_Movement_22031)));
    }

    
    /// <summary>
    /// Carries DeadEntityUUID as field 1 and LastAttackEntityUUID as field 2, both int64 varints.
    /// </summary>
    public class Scene_Brocast_Entity_Death_22012: Google.Protobuf.IMessage {
        private long deadEntityUUID_;
        private long lastAttackEntityUUID_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_Entity_Death_22012> Parser {
            get {
                return _parser;
            }
        }
        
        public long DeadEntityUUID {
            get {
                return deadEntityUUID_;
            }
            set {
                deadEntityUUID_ = value;
            }
        }
        
        public long LastAttackEntityUUID {
            get {
                return lastAttackEntityUUID_;
            }
            set {
                lastAttackEntityUUID_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (DeadEntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(DeadEntityUUID);
            }
            // A value of 0 is not sent and reads back as 0.
            if (LastAttackEntityUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(LastAttackEntityUUID);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (DeadEntityUUID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(DeadEntityUUID));
            }
            if (LastAttackEntityUUID != 0L) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LastAttackEntityUUID));
            }
            return num;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            // Both ids are cleared first, so a message with only tag 8 leaves LastAttackEntityUUID
            // at 0.
            deadEntityUUID_ = 0L;
            lastAttackEntityUUID_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 8:
                    DeadEntityUUID = input.ReadInt64();
                    break;
                case 16:
                    LastAttackEntityUUID = input.ReadInt64();
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Entity_Death_22012> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Entity_Death_22012>(() => (Scene_Brocast_Entity_Death_22012) MessagePool.Instance.Fetch(typeof(Scene_Brocast_Entity_Death_22012)));
    }

    
    /// <summary>
    /// Holds a nested Struct_Monster_Status as field 1, its only field.
    /// </summary>
    public class Scene_Brocast_Monster_Movement_22014: Google.Protobuf.IMessage {
        private Struct_Monster_Status monsterNewStatus_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_Monster_Movement_22014> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Monster_Status MonsterNewStatus {
            get {
                return monsterNewStatus_;
            }
            set {
                monsterNewStatus_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (monsterNewStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(MonsterNewStatus);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (monsterNewStatus_ != null) {
                // Returns 0 when the status is null, matching WriteTo.
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MonsterNewStatus));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (monsterNewStatus_ != null) {
                // The old monster status goes back to the pool, so references taken earlier from
                // MonsterNewStatus become invalid.
                MessagePool.Instance.Recycle(monsterNewStatus_);
            }
            monsterNewStatus_ = null;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // Allocated with new on the first tag 10 after the reset.
                    if (monsterNewStatus_ == null) {
                        monsterNewStatus_ = new Struct_Monster_Status();
                    }
                    input.ReadMessage(monsterNewStatus_);
                    break;
                }
            }
        }
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Monster_Movement_22014> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Monster_Movement_22014>(() => (Scene_Brocast_Monster_Movement_22014) MessagePool.Instance.Fetch(typeof(Scene_Brocast_Monster_Movement_22014)));
    }
    
    
    


    
    /// <summary>
    /// Holds a nested Struct_Summon_Beast_Status as field 1, its only field.
    /// </summary>
    public class Scene_Brocast_Summon_Beast_Movement_22035: Google.Protobuf.IMessage {
        private Struct_Summon_Beast_Status summonBeastNewStatus_;
        
        public static Google.Protobuf.MessageParser<Scene_Brocast_Summon_Beast_Movement_22035> Parser {
            get {
                return _parser;
            }
        }
        
        public Struct_Summon_Beast_Status SummonBeastNewStatus {
            get {
                return summonBeastNewStatus_;
            }
            set {
                summonBeastNewStatus_ = value;
            }
        }
        
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (summonBeastNewStatus_ != null) {
                // Tag 10 is field 1, length-delimited.
                output.WriteRawTag(10);
                output.WriteMessage(SummonBeastNewStatus);
            }
        }
        
        public int CalculateSize() {
            int num = 0;
            if (summonBeastNewStatus_ != null) {
                num += (1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SummonBeastNewStatus));
            }
            return num;
        }
    
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            if (summonBeastNewStatus_ != null) {
                // The previous status goes back to the pool before the field is set to null.
                MessagePool.Instance.Recycle(summonBeastNewStatus_);
            }
            summonBeastNewStatus_ = null;
            uint num;
            while ((num = input.ReadTag()) != 0) {
                switch (num) {
                default:
                    input.SkipLastField();
                    break;
                case 10:
                    // A fresh status is created when the first tag 10 arrives; later tag 10
                    // entries merge into it.
                    if (summonBeastNewStatus_ == null) {
                        summonBeastNewStatus_ = new Struct_Summon_Beast_Status();
                    }
                    input.ReadMessage(summonBeastNewStatus_);
                    break;
                }
            }
        }

        /// <summary>
        /// Parsed broadcasts come from MessagePool through this factory.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Summon_Beast_Movement_22035> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Summon_Beast_Movement_22035>(() => (Scene_Brocast_Summon_Beast_Movement_22035) MessagePool.Instance.Fetch(typeof(Scene_Brocast_Summon_Beast_Movement_22035)));
    }
}
