/*
 * Serializes and parses the protobuf messages for trades between players: buying an item from
 * another player's shop into a backpack cell, sending a shop name, an empty close message,
 * stocking gold at a price, giving gold or a list of items to another role with a password, and
 * looking at another player's stall, together with the matching replies. Each class keeps its
 * values in private fields behind properties. WriteTo emits only non-default fields, as a tag
 * followed by the value. CalculateSize uses the same skip rules to predict the same byte count.
 * MergeFrom clears every field, then reads tags until the input ends. Parsers build instances
 * through MessagePool, so a parsed object can be a reused one, and that is why the clearing comes
 * first.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    // 21500 ~ 24499 玩家之间交易的协议号段
    public class Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028 : pb::IMessage
    {
         /// <summary>
         /// Field 1, a varint with tag 8. Zero is never written, so a receiver cannot tell a zero
         /// id from a missing one.
         /// </summary>
         public long SellerEntityUUID {
            get {
                return sellerEntityUUID_;
            }
            set {
                sellerEntityUUID_ = value;
            }
        }
        /// <summary>
        /// Field 2, a varint with tag 16, following the same zero-omission rule as
        /// SellerEntityUUID.
        /// </summary>
        public long PurchasedItemUUID {
            get {
                return purchasedItemUUID_;
            }
            set {
                purchasedItemUUID_ = value;
            }
        }
        /// <summary>
        /// 给客户端的协议里面加入 坐标二元组
        /// </summary>
        public int PosInBackpackX {
            get {
                return posInBackpackX_;
            }
            set {
                posInBackpackX_ = value;
            }
        }
        /// <summary>
        /// Field 4 (tag 32). Together with PosInBackpackX (field 3, tag 24) it forms the target
        /// cell. A coordinate of 0 is not sent, and the reader gets it back as 0 through
        /// MergeFrom's reset.
        /// </summary>
        public int PosInBackpackY {
            get {
                return posInBackpackY_;
            }
            set {
                posInBackpackY_ = value;
            }
        }
        /// <summary>
        /// Writes fields in ascending field-number order. Each tag is (field number &lt;&lt; 3) |
        /// wire type 0, giving 8, 16, 24 and 32. Example: SellerEntityUUID = 300 with every other
        /// field zero produces the bytes 08 AC 02.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            // Skipping zero mirrors proto3 defaults. This only round-trips because MergeFrom sets
            // every field back to 0 before reading.
            if (SellerEntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(PurchasedItemUUID);
            }
            // A negative coordinate is sign-extended by WriteInt32 into a 10-byte varint, so -1
            // costs 11 bytes with its tag.
            if (PosInBackpackX != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(PosInBackpackY);
            }
        }

        /// <summary>
        /// Must add up exactly what WriteTo emits, field by field under the same non-zero
        /// conditions, or any length prefix built from it will disagree with the written bytes. The
        /// leading 1 is the tag, because every tag here is below 128 and fits in one varint byte.
        /// Example: PurchasedItemUUID = 1 and PosInBackpackX = -1 give (1+1) + (1+10) = 13.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (SellerEntityUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PurchasedItemUUID);
            }
            if (PosInBackpackX != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            }
            return size;
        }

        /// <summary>
        /// Fills this instance from a stream. It is used by Parser after the pool factory has
        /// produced the object.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            // The factory below fetches from MessagePool, so the object may still hold a previous
            // message's values. Without this reset, a field that is zero and therefore absent on
            // the wire would keep its stale value.
            sellerEntityUUID_ = 0L;
            purchasedItemUUID_ = 0L;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A message with no
            // fields therefore leaves all four values at 0.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped rather than kept. This also covers a known
                        // field number sent with a different wire type, for example tag 9 for
                        // field 1, so such data is discarded.
                        input.SkipLastField();
                        break;
                    case 8:
                        // If a tag occurs twice, the later value overwrites the earlier one.
                        SellerEntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        PurchasedItemUUID = input.ReadInt64();
                        break;
                    case 24:
                        PosInBackpackX = input.ReadInt32();
                        break;
                    case 32:
                        PosInBackpackY = input.ReadInt32();
                        break;
                }
            }
        }
        
        /// <summary>
        /// One shared parser per type. It calls the factory below for each message and then
        /// MergeFrom on the result.
        /// </summary>
        public static pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028> Parser { 
            get { return _parser; } 
        }
        /// <summary>
        /// The factory asks MessagePool for an instance of this exact Type and casts it, instead of
        /// calling new.
        /// </summary>
        private static readonly pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028> _parser = new pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028>(() => (Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028)MessagePool.Instance.Fetch(typeof(Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028)));

        private long sellerEntityUUID_;
        private long purchasedItemUUID_;
        private int posInBackpackX_;
        private int posInBackpackY_;
    }
    // 21500 ~ 24499 玩家之间交易的协议号段
    public class Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050 : pb::IMessage
    {
         /// <summary>
         /// Fields 1 to 4 use the same tags (8, 16, 24, 32) as the 24028 request, and Error adds
         /// field 5.
         /// </summary>
         public long SellerEntityUUID {
            get {
                return sellerEntityUUID_;
            }
            set {
                sellerEntityUUID_ = value;
            }
        }
        public long PurchasedItemUUID {
            get {
                return purchasedItemUUID_;
            }
            set {
                purchasedItemUUID_ = value;
            }
        }
        public int PosInBackpackX {
            get {
                return posInBackpackX_;
            }
            set {
                posInBackpackX_ = value;
            }
        }
        public int PosInBackpackY {
            get {
                return posInBackpackY_;
            }
            set {
                posInBackpackY_ = value;
            }
        }
        /// <summary>
        /// Error is field 5 (tag 40). An Error of 0 is not written, so a reply whose fields are all
        /// zero serializes to zero bytes.
        /// </summary>
        public int Error {
            get {
                return error_;
            }
            set {
                error_ = value;
            }
        }
        /// <summary>
        /// Same write order as the request, with Error last as field 5.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (SellerEntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(PurchasedItemUUID);
            }
            if (PosInBackpackX != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(PosInBackpackY);
            }
            // 40 is (5 << 3) | 0, a varint for field 5. Fields 2 to 4 of other replies in this
            // document leave this number for Error.
            if (Error != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        /// <summary>
        /// Mirrors WriteTo. Example: Error = 3 with every other field zero gives 1 + 1 = 2 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (SellerEntityUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PurchasedItemUUID);
            }
            if (PosInBackpackX != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            }
            if (Error != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// The reset includes error_, so a pooled reply that earlier carried an error code does not
        /// keep it when the new bytes omit field 5.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            sellerEntityUUID_ = 0L;
            purchasedItemUUID_ = 0L;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        SellerEntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        PurchasedItemUUID = input.ReadInt64();
                        break;
                    case 24:
                        PosInBackpackX = input.ReadInt32();
                        break;
                    case 32:
                        PosInBackpackY = input.ReadInt32();
                        break;
                    // Only a varint on field 5 is accepted for Error, and other encodings of field
                    // 5 fall to SkipLastField.
                    case 40:
                        Error = input.ReadInt32();
                        break;
                }
            }
        }
        public static pb::MessageParser<Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050> Parser { 
            get { return _parser; } 
        }

        /// <summary>
        /// Pool-backed factory, the same pattern as the 24028 request.
        /// </summary>
        private static readonly pb::MessageParser<Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050> _parser = new pb::MessageParser<Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050>(() => (Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050)MessagePool.Instance.Fetch(typeof(Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050)));

        private long sellerEntityUUID_;
        private long purchasedItemUUID_;
        private int posInBackpackX_;
        private int posInBackpackY_;
        private int error_;
    }
    // 21500 ~ 24499 玩家之间交易的协议号段
    public class Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029 : pb::IMessage
    {
         /// <summary>
         /// Carries only fields 1 and 2, with the same tags as 24028. Its bytes are therefore
         /// identical to a 24028 message whose coordinates are both zero. Parsing a 24028 payload
         /// with coordinates through this class would skip fields 3 and 4.
         /// </summary>
         public long SellerEntityUUID {
            get {
                return sellerEntityUUID_;
            }
            set {
                sellerEntityUUID_ = value;
            }
        }
        public long PurchasedItemUUID {
            get {
                return purchasedItemUUID_;
            }
            set {
                purchasedItemUUID_ = value;
            }
        }

        /// <summary>
        /// Writes the seller id, then the item id, each only when non-zero.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (SellerEntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(PurchasedItemUUID);
            }
        }

        /// <summary>
        /// Example: SellerEntityUUID = 300 and PurchasedItemUUID = 0 give 1 + 2 = 3 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (SellerEntityUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SellerEntityUUID);
            }
            if (PurchasedItemUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PurchasedItemUUID);
            }
            return size;
        }

        /// <summary>
        /// Both ids are cleared first, for the same pooled-reuse reason as in 24028.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            sellerEntityUUID_ = 0L;
            purchasedItemUUID_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        SellerEntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        PurchasedItemUUID = input.ReadInt64();
                        break;
                }
            }
        }

        public static pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029> Parser { 
            get { return _parser; } 
        }

        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029> _parser = new pb::MessageParser<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029>(() => (Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029)MessagePool.Instance.Fetch(typeof(Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_Auto_24029)));

        private long sellerEntityUUID_;
        private long purchasedItemUUID_;

    }
    /// <summary>
    /// Carries one string, field 1, encoded as length-delimited wire type 2 (tag 10 = (1 &lt;&lt;
    /// 3) | 2).
    /// </summary>
    public class Request_Open_Player_Shop_24030 : pb::IMessage
    {

         /// <summary>
         /// The setter passes the value through ProtoPreconditions.CheckNotNull, which throws
         /// ArgumentNullException on null. This keeps the non-null state that WriteTo and
         /// CalculateSize rely on when they read Length.
         /// </summary>
         public string ShopName {
            get {
                return shopName_;
            }
            set {
                shopName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public void WriteTo(pb::CodedOutputStream output) {
            // An empty name is omitted, so the reader gets "" back through MergeFrom's reset.
            if (ShopName.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(ShopName);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (ShopName.Length != 0) {
                // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix.
                // Example: "abc" gives 1 + 3, plus the tag byte, so 5. A two-character CJK name
                // uses 6 UTF-8 bytes and therefore 1 + 1 + 6 = 8.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ShopName);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input) {
            // The reset uses "" rather than null, for the same reason as the setter's check.
            shopName_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    // A repeated tag 10 replaces the name, so the last occurrence wins.
                    case 10:
                        ShopName = input.ReadString();
                        break;
                }
            }
        }
        public static pb::MessageParser<Request_Open_Player_Shop_24030> Parser { 
            get { return _parser; } 
        }

        private static readonly pb::MessageParser<Request_Open_Player_Shop_24030> _parser = new pb::MessageParser<Request_Open_Player_Shop_24030>(() => (Request_Open_Player_Shop_24030)MessagePool.Instance.Fetch(typeof(Request_Open_Player_Shop_24030)));
        /// <summary>
        /// Starts as "" so that a newly built instance already satisfies the non-null rule.
        /// </summary>
        private string shopName_ = "";
    }
    //摆摊
    public class Request_Close_Player_Shop_24031 : pb::IMessage
    {
        /// <summary>
        /// This message has no fields. WriteTo emits nothing and CalculateSize returns 0, so its
        /// serialized body is always empty.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;

            return size;
        }

        public void MergeFrom(pb::CodedInputStream input) {

            uint tag;
            // Every tag is skipped until ReadTag returns 0, so any fields a sender adds are read
            // past and dropped.
            while ((tag = input.ReadTag()) != 0) {
                input.SkipLastField();
            }
        }
        
        public static pb::MessageParser<Request_Close_Player_Shop_24031> Parser { 
            get { return _parser; } 
        }

        /// <summary>
        /// Pool-backed factory, even though the instance holds no data.
        /// </summary>
        private static readonly pb::MessageParser<Request_Close_Player_Shop_24031> _parser = new pb::MessageParser<Request_Close_Player_Shop_24031>(() => (Request_Close_Player_Shop_24031)MessagePool.Instance.Fetch(typeof(Request_Close_Player_Shop_24031)));

    }
    //往玩家商店上货 添加金币
    public class Request_Add_Gold_To_Player_Shop_24037 : pb::IMessage
    {
        /// <summary>
        /// Field 1 (tag 8), a signed int32 varint. Zero is omitted, and a negative amount would
        /// take 10 bytes on the wire.
        /// </summary>
        public int GoldNum {
            get {
                return goldNum_;
            }
            set {
                goldNum_ = value;
            }
        }
        /// <summary>
        /// Field 2 (tag 16), with the same encoding and zero-omission rule as GoldNum.
        /// </summary>
        public int Price {
            get {
                return price_;
            }
            set {
                price_ = value;
            }
        }
        /// <summary>
        /// Writes GoldNum, then Price, each only when non-zero.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (GoldNum != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(GoldNum);
            }
            if (Price != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Price);
            }
        }

        /// <summary>
        /// Example: GoldNum = 500 and Price = 20 give (1 + 2) + (1 + 1) = 5 bytes, since 500 needs
        /// two varint bytes and 20 needs one.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (GoldNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldNum);
            }
            if (Price != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
            }

            return size;
        }

        /// <summary>
        /// Both values are cleared first, so an omitted Price reads as 0 and not as a pooled
        /// leftover.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            goldNum_ = 0;
            price_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        GoldNum = input.ReadInt32();
                        break;
                    case 16:
                        Price = input.ReadInt32();
                        break;
                }
            }
        }
        
        public static pb::MessageParser<Request_Add_Gold_To_Player_Shop_24037> Parser { 
            get { return _parser; } 
        }
        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Request_Add_Gold_To_Player_Shop_24037> _parser = new pb::MessageParser<Request_Add_Gold_To_Player_Shop_24037>(() => (Request_Add_Gold_To_Player_Shop_24037)MessagePool.Instance.Fetch(typeof(Request_Add_Gold_To_Player_Shop_24037)));

        private int goldNum_;
        private int price_;

    }
    //用户之间转账 赠送金币
    public class Request_Give_Away_Gold_Coins_24038 : pb::IMessage
    {
        /// <summary>
        /// Field 1 (tag 8), holding the recipient's id.
        /// </summary>
        public long TargetRoleUUID {
            get {
                return targetRoleUUID_;
            }
            set {
                targetRoleUUID_ = value;
            }
        }
        /// <summary>
        /// Field 2 (tag 16), holding the amount as an int32 varint.
        /// </summary>
        public int GoldNum {
            get {
                return goldNum_;
            }
            set {
                goldNum_ = value;
            }
        }
         /// <summary>
         /// Field 3. The setter rejects null through CheckNotNull, because WriteTo and
         /// CalculateSize read Password.Length.
         /// </summary>
         public string Password {
            get {
                return password_;
            }
            set {
                password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetRoleUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetRoleUUID);
            }
            if (GoldNum != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(GoldNum);
            }
            // 26 is (3 << 3) | 2, a length-delimited field 3. The string goes on the wire as UTF-8
            // bytes after a length prefix, and an empty password is not written.
            if (Password.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Password);
            }
        }

        /// <summary>
        /// Example: TargetRoleUUID = 5, GoldNum = 100 and Password "abc" give (1 + 1) + (1 + 1) +
        /// (1 + 1 + 3) = 9 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TargetRoleUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetRoleUUID);
            }
            if (GoldNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoldNum);
            }
            if (Password.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
            }

            return size;
        }
        /// <summary>
        /// All three fields are cleared, with the password cleared to "" so that the non-null rule
        /// holds during parsing.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            targetRoleUUID_ = 0L;
            goldNum_ = 0;
            password_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetRoleUUID = input.ReadInt64();
                        break;
                    case 16:
                        GoldNum = input.ReadInt32();
                        break;
                    // The string read here is assigned through the checked setter.
                    case 26:
                        Password = input.ReadString();
                        break;
                }
            }
        }
        public static pb::MessageParser<Request_Give_Away_Gold_Coins_24038> Parser {
            get { return _parser; }
        }

        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Request_Give_Away_Gold_Coins_24038> _parser = new pb::MessageParser<Request_Give_Away_Gold_Coins_24038>(() => (Request_Give_Away_Gold_Coins_24038)MessagePool.Instance.Fetch(typeof(Request_Give_Away_Gold_Coins_24038)));

        private long targetRoleUUID_;
        private int goldNum_;
        private string password_ = "";
    }
    //赠送成功
    public class Response_Give_Away_Gold_Coins_24039 : pb::IMessage
    {
        /// <summary>
        /// Uses field 1 for the recipient id and field 5 (tag 40) for Error, so the two fields are
        /// numbered 1 and 5 rather than 1 and 2.
        /// </summary>
        public long TargetRoleUUID {
            get {
                return targetRoleUUID_;
            }
            set {
                targetRoleUUID_ = value;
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
        /// Writes the id, then Error, each only when non-zero.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetRoleUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetRoleUUID);
            }
            if (Error != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        /// <summary>
        /// Example: TargetRoleUUID = 5 and Error = 0 give 2 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TargetRoleUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetRoleUUID);
            }

            if (Error != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }

            return size;
        }
        /// <summary>
        /// Both fields are cleared first, so a success reply that omits Error reads as 0.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            targetRoleUUID_ = 0L;
            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetRoleUUID = input.ReadInt64();
                        break;
                    case 40:
                        Error = input.ReadInt32();
                        break;
                }
            }
        }
        
        public static pb::MessageParser<Response_Give_Away_Gold_Coins_24039> Parser { 
            get { return _parser; } 
        }
        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Response_Give_Away_Gold_Coins_24039> _parser = new pb::MessageParser<Response_Give_Away_Gold_Coins_24039>(() => (Response_Give_Away_Gold_Coins_24039)MessagePool.Instance.Fetch(typeof(Response_Give_Away_Gold_Coins_24039)));

        private long targetRoleUUID_;
        private int error_;

    }
    //赠送具体的物品
    public class Request_Give_Away_Items_24040 : pb::IMessage
    {
        /// <summary>
        /// Field 1 (tag 8), holding the recipient id. The item ids follow as field 2 and the
        /// password as field 3.
        /// </summary>
        public long TargetRoleUUID {
            get {
                return targetRoleUUID_;
            }
            set {
                targetRoleUUID_ = value;
            }
        }
        /// <summary>
        /// The setter swaps in the caller's list instance. MergeFrom later calls Clear on whatever
        /// list is assigned at that time, so a list handed in here is emptied by the next parse
        /// into this object.
        /// </summary>
        public RepeatedField<long> AllItemUUID {
            get {
                return allItemUUID_;
            }
            set {
                allItemUUID_ = value;
            }
        }
        /// <summary>
        /// Field 3 (tag 26), checked for null by the setter, as in the gold-giving request.
        /// </summary>
        public string Password {
            get {
                return password_;
            }
            set {
                password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetRoleUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetRoleUUID);
            }
            // The codec's tag 18 is wire type 2, so the ids are written packed: a single tag, one
            // length, then each id as a varint. An empty list writes nothing. Example: ids [1,
            // 300] produce 12 03 01 AC 02.
            allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
            if (Password.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Password);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (TargetRoleUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetRoleUUID);
            }

            // Adds the packed block size. For [1, 300] that is 1 tag + 1 length + 3 payload = 5,
            // and for an empty list it is 0.
            size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);

            if (Password.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
            }

            return size;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            targetRoleUUID_ = 0L;
            // Clears the current list instead of replacing it, so that ids from a pooled
            // instance's previous use are dropped.
            allItemUUID_.Clear();
            password_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetRoleUUID = input.ReadInt64();
                        break;
                    // Accepts both encodings of field 2: packed (18), and one id per tag-16
                    // varint. AddEntriesFrom reads whichever form the tag just read indicates.
                    // Several occurrences append to the list in wire order, and duplicate ids are
                    // kept.
                    case 18:
                    case 16: {
                        allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
                        break;
                    }
                    case 26: {
                        Password = input.ReadString();
                        break;
                    }
                }
            }
        }
        public static pb::MessageParser<Request_Give_Away_Items_24040> Parser { 
            get { return _parser; } 
        }

        private static readonly pb::MessageParser<Request_Give_Away_Items_24040> _parser = new pb::MessageParser<Request_Give_Away_Items_24040>(() => (Request_Give_Away_Items_24040)MessagePool.Instance.Fetch(typeof(Request_Give_Away_Items_24040)));
        /// <summary>
        /// Builds the tag from field 2 and wire type 2. This choice is what makes WriteTo emit the
        /// packed form.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_allItemUUID_codec = pb::FieldCodec.ForInt64(18);
        /// <summary>
        /// Starts as an empty list, so the methods above never see null on a freshly built
        /// instance.
        /// </summary>
        private RepeatedField<long> allItemUUID_ = new RepeatedField<long>();
        private long targetRoleUUID_;
        private string password_ = "";
    }
    //赠送物品响应
    public class Response_Give_Away_Items_24041 : pb::IMessage
    {
        /// <summary>
        /// Has the same layout as the gold-giving reply: field 1 holds the id and field 5 (tag 40)
        /// holds Error, so the two messages produce identical bytes for identical values.
        /// </summary>
        public long TargetRoleUUID {
            get { return targetRoleUUID_; }
            set {
                targetRoleUUID_ = value;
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
        /// Writes the id, then Error, each only when non-zero.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetRoleUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetRoleUUID);
            }
            if (Error != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        /// <summary>
        /// Example: TargetRoleUUID = 0 and Error = 2 give 1 + 1 = 2 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TargetRoleUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetRoleUUID);
            }
            if (Error != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }

            return size;
        }
        /// <summary>
        /// Both fields are cleared before reading, for pooled reuse.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            targetRoleUUID_ = 0L;
            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetRoleUUID = input.ReadInt64();
                        break;
                    case 40:
                        Error = input.ReadInt32();
                        break;
                }
            }
        }
        public static pb::MessageParser<Response_Give_Away_Items_24041> Parser { 
            get { return _parser; } 
        }
        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Response_Give_Away_Items_24041> _parser = new pb::MessageParser<Response_Give_Away_Items_24041>(() => (Response_Give_Away_Items_24041)MessagePool.Instance.Fetch(typeof(Response_Give_Away_Items_24041)));

        private long targetRoleUUID_;
        private int error_;
    }

    //查看摆摊 Show Other(不是自己，是其他人的id) Player Stall
    public class Request_Show_Other_Player_Stall_24042 : pb::IMessage
    {
         /// <summary>
         /// The only field, field 1 (tag 8). A zero id produces an empty message.
         /// </summary>
         public long TargetPlayerUUID {
            get {
                return targetPlayerUUID_;
            }
            set {
                targetPlayerUUID_ = value;
            }
        }

        /// <summary>
        /// Writes the single id when it is non-zero.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetPlayerUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetPlayerUUID);
            }
        }

        /// <summary>
        /// Example: TargetPlayerUUID = 300 gives 1 + 2 = 3 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TargetPlayerUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUUID);
            }
            return size;
        }
        /// <summary>
        /// The id is cleared first, so an empty payload parses as 0.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            targetPlayerUUID_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetPlayerUUID = input.ReadInt64();
                        break;
                }
            }
        }
        public static pb::MessageParser<Request_Show_Other_Player_Stall_24042> Parser { 
            get { return _parser; } 
        }

        /// <summary>
        /// Pool-backed factory, as in the other messages.
        /// </summary>
        private static readonly pb::MessageParser<Request_Show_Other_Player_Stall_24042> _parser = new pb::MessageParser<Request_Show_Other_Player_Stall_24042>(() => (Request_Show_Other_Player_Stall_24042)MessagePool.Instance.Fetch(typeof(Request_Show_Other_Player_Stall_24042)));
        private long targetPlayerUUID_;
    }
    //查看摆摊Response
    public class Response_Show_Other_Player_Stall_24043 : pb::IMessage
    {
        /// <summary>
        /// Field 1 (tag 8) holds the stall owner's id. The item list is field 2 and Error is field
        /// 5.
        /// </summary>
        public long TargetPlayerUUID {
            get {
                return targetPlayerUUID_;
            }
            set {
                targetPlayerUUID_ = value;
            }
        }
        /// <summary>
        /// Field 2 is a repeated nested message. The setter replaces the list instance, which
        /// MergeFrom then recycles from and clears.
        /// </summary>
        public RepeatedField<Struct_ItemInBackpack_Status> AllItems {
            get {
                return allItems_;
            }
            set {
                allItems_ = value;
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
        public void WriteTo(pb::CodedOutputStream output) {
            if (TargetPlayerUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(TargetPlayerUUID);
            }
            // Message elements are never packed. Each element is written as its own tag 18, its
            // length and its nested bytes, so n items take n tagged blocks, and an empty list
            // writes nothing.
            allItems_.WriteTo(output, _repeated_allItems_codec);
            if (Error != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (TargetPlayerUUID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUUID);
            }
            // Adds, for each element, 1 tag byte, the varint of its nested size and the nested
            // CalculateSize result.
            size += allItems_.CalculateSize(_repeated_allItems_codec);
            if (Error != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }

            return size;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            targetPlayerUUID_ = 0L;
            //防止池子例的消息没有被回收  以及池子中的内存 被无限次 pool.fetch 导致内存泄漏
            foreach (var one in allItems_) {
                // Recycling has to come before the Clear below, because after Clear this list no
                // longer holds references to the old elements.
                MessagePool.Instance.Recycle(one);
            }
            allItems_.Clear();

            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        TargetPlayerUUID = input.ReadInt64();
                        break;
                    case 18: {
                        // Each tag-18 occurrence parses one nested element through
                        // Struct_ItemInBackpack_Status.Parser and appends it, so the items
                        // accumulate in wire order.
                        allItems_.AddEntriesFrom(input, _repeated_allItems_codec);
                        break;
                    }
                    case 40: {
                        Error = input.ReadInt32();
                        break;
                    }
                }
            }
        }
        public static pb::MessageParser<Response_Show_Other_Player_Stall_24043> Parser { 
            get { return _parser; } 
        }

        private static readonly pb::MessageParser<Response_Show_Other_Player_Stall_24043> _parser = new pb::MessageParser<Response_Show_Other_Player_Stall_24043>(() => (Response_Show_Other_Player_Stall_24043)MessagePool.Instance.Fetch(typeof(Response_Show_Other_Player_Stall_24043)));
        /// <summary>
        /// Elements read through this codec are created by Struct_ItemInBackpack_Status.Parser.
        /// They are the same instances that the next MergeFrom passes to MessagePool.Recycle.
        /// </summary>
        private static readonly pb::FieldCodec<Struct_ItemInBackpack_Status> _repeated_allItems_codec = pb::FieldCodec.ForMessage(18, Struct_ItemInBackpack_Status.Parser);
        /// <summary>
        /// Starts empty, so the recycle loop in MergeFrom has nothing to do on the first parse.
        /// </summary>
        private RepeatedField<Struct_ItemInBackpack_Status> allItems_ = new RepeatedField<Struct_ItemInBackpack_Status>();
        private long targetPlayerUUID_;
        private int error_;
    }
}
