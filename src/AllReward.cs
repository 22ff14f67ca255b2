/*
 * Hand-written protobuf message classes, each holding a few int, long, string or repeated-message
 * fields, paired with the object pool that supplies their instances. Every class encodes itself
 * with WriteTo, reports its encoded length with CalculateSize and rebuilds itself from a
 * CodedInputStream with MergeFrom. WriteTo and CalculateSize test the same conditions, so the size
 * always matches the bytes written. Each static Parser gets its instances from
 * MessagePool.Instance.Fetch, so a decoded message may be a reused object; this is why each
 * MergeFrom resets its fields before reading. Response_Topup_Ranking_36401 returns its old list
 * items to the pool before it refills the list, and MessagePool keeps one queue per type, except
 * for types listed in NoMessagePools.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace ETHotfix
{
    /// <summary>
    /// Carries one int result as protobuf field 5 with varint wire type. An Error of 0 produces an
    /// empty message body.
    /// </summary>
    public class Mall_Response_Redeem_Sycee_By_Gold_36013:IMessage
    {
		
		/// <summary>
		/// Stays 0 unless a caller sets Error or MergeFrom reads tag 40.
		/// </summary>
		private int error_;
		/// <summary>
		/// Shared parser for this type. It gets instances from MessagePool instead of calling new,
		/// so a parsed message may be an object that was used before.
		/// </summary>
		public static MessageParser<Mall_Response_Redeem_Sycee_By_Gold_36013> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		/// <summary>
		/// The lambda runs each time the parser needs an instance, not when the class loads. The
		/// cast is needed because Fetch(Type) returns object.
		/// </summary>
		private static readonly MessageParser<Mall_Response_Redeem_Sycee_By_Gold_36013> _parser = new MessageParser<Mall_Response_Redeem_Sycee_By_Gold_36013>(() =>
		{
			return (Mall_Response_Redeem_Sycee_By_Gold_36013)MessagePool.Instance.Fetch(typeof(Mall_Response_Redeem_Sycee_By_Gold_36013));
		});
		public int Error
		{
			get
			{
				return this.error_;
			}
			set
			{
				this.error_ = value;
			}
		}


		public void WriteTo(CodedOutputStream output)
		{
			// A field equal to its default is left off the wire, as in proto3. When Error is 0
			// nothing is written and the message is zero bytes long.
			if (Error != 0)
			{
				// 40 is the tag for field 5 with wire type 0 (varint): (5 << 3) | 0 = 40. It fits
				// in one byte, which is why CalculateSize adds 1 for it.
				output.WriteRawTag(40);
				// WriteInt32 sign-extends negative values, so -1 takes ten bytes on the wire,
				// while 300 takes two.
				output.WriteInt32(Error);
			}
		}
		/// <summary>
		/// Must mirror WriteTo exactly, with the same conditions and tag widths, because the result
		/// is used as the byte count of what WriteTo produces.
		/// </summary>
		public int CalculateSize()
		{
			int num = 0;
			
			if (Error != 0)
			{
				// Example: Error = 300 gives 1 tag byte plus 2 varint bytes, so 3. Error = -1
				// gives 1 + 10 = 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return num;
		}
		/// <summary>
		/// Reads tags until ReadTag returns 0 at the end of input. It keeps values for field 5 and
		/// skips every other field, so extra fields from the sender do not stop parsing.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			// Reset first, because instances come from MessagePool. Without this, a recycled
			// object would keep its old Error whenever the incoming bytes omit the field, which
			// WriteTo does for 0.
			error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// The whole tag is compared, wire type included. Field 5 sent as length-delimited
				// would be tag 42 and is skipped here rather than misread.
				if (num != 40u)
				{
					input.SkipLastField();
				}
				else
				{
					// If field 5 appears more than once, each read overwrites the last, so the
					// final occurrence wins.
					Error = input.ReadInt32();
				}
			}
		}
	}
	
        /// <summary>
        /// A request carrying one int count as field 1 (tag 8). A count of 0 is sent as an empty
        /// message, and the receiver decodes it back to 0.
        /// </summary>
        public class Mall_Request_Redeem_Gold_By_Sycee_36014:IMessage
    {
		
		private int millionGoldNum_;
		public static MessageParser<Mall_Request_Redeem_Gold_By_Sycee_36014> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		private static readonly MessageParser<Mall_Request_Redeem_Gold_By_Sycee_36014> _parser = new MessageParser<Mall_Request_Redeem_Gold_By_Sycee_36014>(() =>
		{
			return (Mall_Request_Redeem_Gold_By_Sycee_36014)MessagePool.Instance.Fetch(typeof(Mall_Request_Redeem_Gold_By_Sycee_36014));
		});
		public int MillionGoldNum
		{
			get
			{
				return this.millionGoldNum_;
			}
			set
			{
				this.millionGoldNum_ = value;
			}
		}


		public void WriteTo(CodedOutputStream output)
		{
			// Tag 8 is field 1 with varint wire type: (1 << 3) | 0 = 8.
			if (MillionGoldNum != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MillionGoldNum);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			
			if (MillionGoldNum != 0)
			{
				// Example: MillionGoldNum = 5 gives 1 + 1 = 2 bytes. A value of 128 needs a
				// two-byte varint, which gives 3.
				num += 1 + CodedOutputStream.ComputeInt32Size(MillionGoldNum);
			}
			return num;
		}
		public void MergeFrom(CodedInputStream input)
		{
			// Cleared before the loop so a pooled instance does not carry a previous request's
			// count into this one.
			millionGoldNum_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// Only tag 8 is read. Anything else, including field 1 with a non-varint wire
				// type, is skipped.
				if (num != 8u)
				{
					input.SkipLastField();
				}
				else
				{
					MillionGoldNum = input.ReadInt32();
				}
			}
		}
	}
	
        /// <summary>
        /// Same wire layout as Mall_Response_Redeem_Sycee_By_Gold_36013: one int at field 5, tag
        /// 40, omitted when 0.
        /// </summary>
        public class Mall_Response_Redeem_Gold_By_Sycee_36015:IMessage
    {
		
		private int error_;
		public static MessageParser<Mall_Response_Redeem_Gold_By_Sycee_36015> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		private static readonly MessageParser<Mall_Response_Redeem_Gold_By_Sycee_36015> _parser = new MessageParser<Mall_Response_Redeem_Gold_By_Sycee_36015>(() =>
		{
			return (Mall_Response_Redeem_Gold_By_Sycee_36015)MessagePool.Instance.Fetch(typeof(Mall_Response_Redeem_Gold_By_Sycee_36015));
		});
		public int Error
		{
			get
			{
				return this.error_;
			}
			set
			{
				this.error_ = value;
			}
		}


		public void WriteTo(CodedOutputStream output)
		{
			if (Error != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			
			if (Error != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return num;
		}
		public void MergeFrom(CodedInputStream input)
		{
			// Cleared so that an incoming message without field 5 decodes as 0 rather than as the
			// pooled object's old value.
			error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				if (num != 40u)
				{
					input.SkipLastField();
				}
				else
				{
					Error = input.ReadInt32();
				}
			}
		}
    }
        /// <summary>
        /// Two independent int fields: field 1 (tag 8) and field 2 (tag 16). Each is omitted on its
        /// own when 0, so a message with only Gold2Sycee set encodes as just the tag-16 pair.
        /// </summary>
        public class Mall_Notify_Exchange_Ratio_36100 : IMessage
        {

            private int sycee2Gold_;
            private int gold2Sycee_;
            public static MessageParser<Mall_Notify_Exchange_Ratio_36100> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Mall_Notify_Exchange_Ratio_36100> _parser = new MessageParser<Mall_Notify_Exchange_Ratio_36100>(() =>
            {
                return (Mall_Notify_Exchange_Ratio_36100)MessagePool.Instance.Fetch(typeof(Mall_Notify_Exchange_Ratio_36100));
            });
            public int Sycee2Gold
            {
                get
                {
                    return this.sycee2Gold_;
                }
                set
                {
                    this.sycee2Gold_ = value;
                }
            }
            public int Gold2Sycee
            {
                get
                {
                    return this.gold2Sycee_;
                }
                set
                {
                    this.gold2Sycee_ = value;
                }
            }


            /// <summary>
            /// Fields are written in field-number order. MergeFrom does not rely on that order,
            /// because it dispatches on each tag as it arrives.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
                if (Sycee2Gold != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Sycee2Gold);
                }
                if (Gold2Sycee != 0)
                {
                    // 16 = (2 << 3) | 0, which is field 2 as a varint.
                    output.WriteRawTag(16);
                    output.WriteInt32(Gold2Sycee);
                }
            }
            /// <summary>
            /// Example: Sycee2Gold = 1 and Gold2Sycee = 1000 give (1 + 1) + (1 + 2) = 5 bytes. 1000
            /// is below 16384, so its varint takes two bytes.
            /// </summary>
            public int CalculateSize()
            {
                int num = 0;

                if (Sycee2Gold != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Sycee2Gold);
                }
                if (Gold2Sycee != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Gold2Sycee);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Both fields are reset together, since either may be missing from the incoming
                // bytes.
                sycee2Gold_ = 0;
                gold2Sycee_ = 0;
            uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    // Nested tests route tag 8 to Sycee2Gold and tag 16 to Gold2Sycee, and skip
                    // every other tag.
                    if (num != 8u)
                    {
                        if (num != 16u)
                        {
                            input.SkipLastField();
                        }
                        else
                        {
                            Gold2Sycee = input.ReadInt32();
                        }
                    }
                    else
                    {
                        Sycee2Gold = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// One string at field 1 with length-delimited wire type (tag 10). An empty string is not
        /// sent.
        /// </summary>
        public class Mall_Request_Buy_First_Charge_Package_36200 : IMessage
        {

            /// <summary>
            /// Starts as an empty string, and the setter rejects null. This lets WriteTo and
            /// CalculateSize read PackageName.Length without a null check.
            /// </summary>
            private string packageName_ = "";
            public static MessageParser<Mall_Request_Buy_First_Charge_Package_36200> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Mall_Request_Buy_First_Charge_Package_36200> _parser = new MessageParser<Mall_Request_Buy_First_Charge_Package_36200>(() =>
            {
                return (Mall_Request_Buy_First_Charge_Package_36200)MessagePool.Instance.Fetch(typeof(Mall_Request_Buy_First_Charge_Package_36200));
            });
            public string PackageName
            {
                get
                {
                    return this.packageName_;
                }
                set
                {
                    // CheckNotNull throws ArgumentNullException for null, which keeps the non-null
                    // rule that the Length checks depend on.
                    this.packageName_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                // Length counts UTF-16 chars. Only the zero test matters here, because the byte
                // count comes from ComputeStringSize.
                if (PackageName.Length != 0)
                {
                    // 10 = (1 << 3) | 2, which is field 1 as length-delimited.
                    output.WriteRawTag(10);
                    // Writes a varint byte length, then the string's UTF-8 bytes.
                    output.WriteString(PackageName);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (PackageName.Length != 0)
                {
                    // ComputeStringSize already includes the length prefix. For "abc" it returns 1
                    // + 3 = 4, so the whole field costs 1 + 4 = 5 bytes.
                    num += 1 + CodedOutputStream.ComputeStringSize(PackageName);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Assigned directly rather than through the setter. The empty literal already
                // meets the non-null rule.
                packageName_ = "";
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 10u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {

                        // Goes through the setter, so decoded strings pass the same non-null check
                        // as assigned ones.
                        PackageName = input.ReadString();
                    }
                }
            }
        }
        /// <summary>
        /// One int at field 5 (tag 40), like the other field-5 responses here.
        /// </summary>
        public class Mall_Response_Buy_First_Charge_Package_36201 : IMessage
        {

            private int error_;
            public static MessageParser<Mall_Response_Buy_First_Charge_Package_36201> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Mall_Response_Buy_First_Charge_Package_36201> _parser = new MessageParser<Mall_Response_Buy_First_Charge_Package_36201>(() =>
            {
                return (Mall_Response_Buy_First_Charge_Package_36201)MessagePool.Instance.Fetch(typeof(Mall_Response_Buy_First_Charge_Package_36201));
            });
            public int Error
            {
                get
                {
                    return this.error_;
                }
                set
                {
                    this.error_ = value;
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                if (Error != 0)
                {
                    output.WriteRawTag(40);
                    output.WriteInt32(Error);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (Error != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Error);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset so that an absent field 5 means 0 on a reused instance.
                error_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 40u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {
                        Error = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Has no fields at all, so its meaning is carried only by its type. It encodes to zero
        /// bytes, and parsing discards whatever fields arrive.
        /// </summary>
        public class Mall_Notify_Self_Receive_The_First_Recharge_Package_36220 : IMessage
        {

            public static MessageParser<Mall_Notify_Self_Receive_The_First_Recharge_Package_36220> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Mall_Notify_Self_Receive_The_First_Recharge_Package_36220> _parser = new MessageParser<Mall_Notify_Self_Receive_The_First_Recharge_Package_36220>(() =>
            {
                return (Mall_Notify_Self_Receive_The_First_Recharge_Package_36220)MessagePool.Instance.Fetch(typeof(Mall_Notify_Self_Receive_The_First_Recharge_Package_36220));
            });
            /// <summary>
            /// Nothing to write, which matches CalculateSize returning 0.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
            }
            public int CalculateSize()
            {
                int num = 0;
                return num;
            }
            /// <summary>
            /// Still walks the input, so any fields the other side sends are consumed and ignored
            /// rather than breaking the read.
            /// </summary>
            public void MergeFrom(CodedInputStream input)
            {
            uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    input.SkipLastField();
                }
            }
        }
        /// <summary>
        /// One int at field 1 (tag 8). An amount of 0 arrives as an empty message and decodes back
        /// to 0 because MergeFrom clears the field first.
        /// </summary>
        public class Notify_Players_Of_Changes_In_Recharge_Amount_36300 : IMessage
        {
            private int rechargeAmount_;
            public static MessageParser<Notify_Players_Of_Changes_In_Recharge_Amount_36300> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Notify_Players_Of_Changes_In_Recharge_Amount_36300> _parser = new MessageParser<Notify_Players_Of_Changes_In_Recharge_Amount_36300>(() =>
            {
                return (Notify_Players_Of_Changes_In_Recharge_Amount_36300)MessagePool.Instance.Fetch(typeof(Notify_Players_Of_Changes_In_Recharge_Amount_36300));
            });
            public int RechargeAmount
            {
                get
                {
                    return this.rechargeAmount_;
                }
                set
                {
                    this.rechargeAmount_ = value;
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                if (RechargeAmount != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(RechargeAmount);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (RechargeAmount != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(RechargeAmount);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset so that a recycled instance reports 0 when field 1 is missing.
                rechargeAmount_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 8u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {
                        RechargeAmount = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// One int at field 1 (tag 8), with the same rules as the other single-int messages:
        /// omitted when 0 and cleared before parsing.
        /// </summary>
        public class Notify_Player_Has_Received_The_Recharge_Reward_36301 : IMessage
        {
            private int value_;
            public static MessageParser<Notify_Player_Has_Received_The_Recharge_Reward_36301> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Notify_Player_Has_Received_The_Recharge_Reward_36301> _parser = new MessageParser<Notify_Player_Has_Received_The_Recharge_Reward_36301>(() =>
            {
                return (Notify_Player_Has_Received_The_Recharge_Reward_36301)MessagePool.Instance.Fetch(typeof(Notify_Player_Has_Received_The_Recharge_Reward_36301));
            });
            public int Value
            {
                get
                {
                    return this.value_;
                }
                set
                {
                    this.value_ = value;
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                if (Value != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Value);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (Value != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Value);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Cleared before the read loop because this object may have come out of
                // MessagePool with an old Value.
                value_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 8u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {
                        Value = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Two ints: Num at field 1 (tag 8) and TypeId at field 2 (tag 16).
        /// </summary>
        public class Request_Receive_Top_Up_Rewards_36302 : IMessage
        {
            private int num_;
            private int typeId_;
            public static MessageParser<Request_Receive_Top_Up_Rewards_36302> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Request_Receive_Top_Up_Rewards_36302> _parser = new MessageParser<Request_Receive_Top_Up_Rewards_36302>(() =>
            {
                return (Request_Receive_Top_Up_Rewards_36302)MessagePool.Instance.Fetch(typeof(Request_Receive_Top_Up_Rewards_36302));
            });
            public int Num
            {
                get
                {
                    return this.num_;
                }
                set
                {
                    this.num_ = value;
                }
            }
            public int TypeId
            {
                get
                {
                    return this.typeId_;
                }
                set
                {
                    this.typeId_ = value;
                }
            }


            /// <summary>
            /// Num is written first as tag 8, then TypeId as tag 16. Either one is dropped when it
            /// is 0.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
                if (Num != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Num);
                }
                if (TypeId != 0)
                {
                    output.WriteRawTag(16);
                    output.WriteInt32(TypeId);
                }
            }
            /// <summary>
            /// Example: Num = 3 and TypeId = 0 give 1 + 1 = 2 bytes, because the zero TypeId adds
            /// nothing.
            /// </summary>
            public int CalculateSize()
            {
                int num = 0;

                if (Num != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Num);
                }
                if (TypeId != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(TypeId);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Both fields are reset, since the sender leaves out any that are 0.
                num_ = 0;
                typeId_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    // Tag 8 sets Num, tag 16 sets TypeId, and any other tag is skipped.
                    if (num != 8u)
                    {
                        if (num != 16u)
                        {
                            input.SkipLastField();
                        }
                        else
                        {
                            TypeId = input.ReadInt32();
                        }
                    }
                    else
                    {
                        Num = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the field-5 responses above, Error here sits at field 1 (tag 8), and Num at field
        /// 2 (tag 16).
        /// </summary>
        public class Response_Receive_Top_Up_Rewards_36303 : IMessage
        {
            private int error_;
            private int num_;
            public static MessageParser<Response_Receive_Top_Up_Rewards_36303> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Response_Receive_Top_Up_Rewards_36303> _parser = new MessageParser<Response_Receive_Top_Up_Rewards_36303>(() =>
            {
                return (Response_Receive_Top_Up_Rewards_36303)MessagePool.Instance.Fetch(typeof(Response_Receive_Top_Up_Rewards_36303));
            });
            public int Error
            {
                get
                {
                    return this.error_;
                }
                set
                {
                    this.error_ = value;
                }
            }
            public int Num
            {
                get
                {
                    return this.num_;
                }
                set
                {
                    this.num_ = value;
                }
            }


            /// <summary>
            /// Each field is checked separately, so a success with a count encodes only the tag-16
            /// pair.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
                if (Error != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Error);
                }
                if (Num != 0)
                {
                    output.WriteRawTag(16);
                    output.WriteInt32(Num);
                }
            }
            /// <summary>
            /// Example: Error = 0 and Num = 200 give 0 + (1 + 2) = 3 bytes, since 200 is at least
            /// 128 and needs a two-byte varint.
            /// </summary>
            public int CalculateSize()
            {
                int num = 0;

                if (Error != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Error);
                }
                if (Num != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Num);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset together so a reused instance cannot mix an old Error with a new Num.
                error_ = 0;
                num_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    // Tag 8 sets Error, tag 16 sets Num, and other tags are skipped.
                    if (num != 8u)
                    {
                        if (num != 16u)
                        {
                            input.SkipLastField();
                        }
                        else
                        {
                            Num = input.ReadInt32();
                        }
                    }
                    else
                    {
                        Error = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Element type of Response_Topup_Ranking_36401.Ranking, holding one string at field 1 (tag
        /// 10). Its Parser is what the list codec uses to decode each entry, so entries also come
        /// from MessagePool.
        /// </summary>
        public class Struct_Topup_Ranking_Item : IMessage
        {

            private string account_ = "";
            public static MessageParser<Struct_Topup_Ranking_Item> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Struct_Topup_Ranking_Item> _parser = new MessageParser<Struct_Topup_Ranking_Item>(() =>
            {
                return (Struct_Topup_Ranking_Item)MessagePool.Instance.Fetch(typeof(Struct_Topup_Ranking_Item));
            });
            public string Account
            {
                get
                {
                    return this.account_;
                }
                set
                {
                    // Rejects null, so that Account.Length in WriteTo and CalculateSize is always
                    // readable.
                    this.account_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                if (Account.Length != 0)
                {
                    output.WriteRawTag(10);
                    output.WriteString(Account);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (Account.Length != 0)
                {
                    num += 1 + CodedOutputStream.ComputeStringSize(Account);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset so that a pooled item that was handed out again does not keep a previous
                // entry's Account.
                account_ = "";
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 10u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {

                        // Each tag-10 occurrence replaces the previous value, so the last Account
                        // in the bytes wins.
                        Account = input.ReadString();
                    }
                }
            }
        }
        /// <summary>
        /// A request with one string at field 1 (tag 10). An empty WhichDay is not written at all.
        /// </summary>
        public class Request_Topup_Ranking_36400 : IMessage
        {

            private string whichDay_ = "";
            public static MessageParser<Request_Topup_Ranking_36400> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<Request_Topup_Ranking_36400> _parser = new MessageParser<Request_Topup_Ranking_36400>(() =>
            {
                return (Request_Topup_Ranking_36400)MessagePool.Instance.Fetch(typeof(Request_Topup_Ranking_36400));
            });
            public string WhichDay
            {
                get
                {
                    return this.whichDay_;
                }
                set
                {
                    // Null is rejected here, so WhichDay is always a string whose Length can be
                    // tested.
                    this.whichDay_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                // An empty string and an unset field encode the same way: as nothing.
                if (WhichDay.Length != 0)
                {
                    output.WriteRawTag(10);
                    output.WriteString(WhichDay);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (WhichDay.Length != 0)
                {
                    num += 1 + CodedOutputStream.ComputeStringSize(WhichDay);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset to empty, so that an incoming message without field 1 decodes as "".
                whichDay_ = "";
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 10u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {

                        WhichDay = input.ReadString();
                    }
                }
            }
        }
        /// <summary>
        /// Holds a list of ranking items at field 1, OwnRanking as int at field 2 (tag 16) and
        /// UpdateTime as int64 at field 3 (tag 24).
        /// </summary>
        public class Response_Topup_Ranking_36401 : IMessage
        {

            /// <summary>
            /// Non-null at construction. The setter does no check, so callers must not assign null,
            /// because WriteTo, CalculateSize and MergeFrom all dereference it.
            /// </summary>
            private RepeatedField<Struct_Topup_Ranking_Item> ranking_ = new RepeatedField<Struct_Topup_Ranking_Item>();
            private int ownRanking_;
            private long updateTime_;
            public static MessageParser<Response_Topup_Ranking_36401> Parser
            {
                get
                {
                    return _parser;
                }
            }
            /// <summary>
            /// Codec for the list: each element is a length-delimited message under tag 10 (field
            /// 1, wire type 2), decoded with Struct_Topup_Ranking_Item.Parser. Being static, it is
            /// shared by every instance.
            /// </summary>
            private static readonly FieldCodec<Struct_Topup_Ranking_Item> _repeated_ranking_codec = FieldCodec.ForMessage<Struct_Topup_Ranking_Item>(10u, Struct_Topup_Ranking_Item.Parser);

            private static readonly MessageParser<Response_Topup_Ranking_36401> _parser = new MessageParser<Response_Topup_Ranking_36401>(() =>
            {
                return (Response_Topup_Ranking_36401)MessagePool.Instance.Fetch(typeof(Response_Topup_Ranking_36401));
            });
            public RepeatedField<Struct_Topup_Ranking_Item> Ranking
            {
                get
                {
                    return this.ranking_;
                }
                set
                {
                    this.ranking_ = value;
                }
            }
            public int OwnRanking
            {
                get
                {
                    return this.ownRanking_;
                }
                set
                {
                    this.ownRanking_ = value;
                }
            }
            /// <summary>
            /// Encoded as an int64 varint, so values that need more than 32 bits survive the round
            /// trip.
            /// </summary>
            public long UpdateTime
            {
                get
                {
                    return this.updateTime_;
                }
                set
                {
                    this.updateTime_ = value;
                }
            }


            /// <summary>
            /// The list writes one tag-10 entry per item, each with that item's length prefix, and
            /// nothing when it is empty. The scalar fields follow, each omitted when 0.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
                ranking_.WriteTo(output, _repeated_ranking_codec);
                if (OwnRanking != 0)
                {
                    output.WriteRawTag(16);
                    output.WriteInt32(OwnRanking);
                }
                if (UpdateTime != 0L)
                {
                    output.WriteRawTag(24);
                    output.WriteInt64(UpdateTime);
                }
            }
            /// <summary>
            /// Example: one item with Account "abc" has a 5-byte body and costs 1 tag + 1 length +
            /// 5 = 7. OwnRanking = 2 adds 2 and a zero UpdateTime adds nothing, for a total of 9.
            /// </summary>
            public int CalculateSize()
            {
                int num = 0;
                // Adds up the tag, length prefix and body of each element through the same codec
                // WriteTo uses, so the two stay in agreement.
                num += ranking_.CalculateSize(_repeated_ranking_codec);
                if (OwnRanking != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(OwnRanking);
                }
                if (UpdateTime != 0L)
                {
                    num += 1 + CodedOutputStream.ComputeInt64Size(UpdateTime);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
            uint num;
                // Old items go back to the pool before the list is cleared, so they can be handed
                // out again by Struct_Topup_Ranking_Item.Parser. Code still holding a previous
                // item must stop using it after this call, since a later parse may refill that
                // same object.
                for (int i = 0; i < ranking_.Count; i++)
                {
                    MessagePool.Instance.Recycle(ranking_[i]);
                }
                ranking_.Clear();

                // Scalars are reset after the list, so a reused response starts fully empty before
                // any tag is read.
                ownRanking_ = 0;
                updateTime_ = 0L;
                while ((num = input.ReadTag()) != 0u)
                {
                    // Tag 10 is a list element, 16 is OwnRanking and 24 is UpdateTime. Anything
                    // else is skipped.
                    if (num != 10u)
                    {
                        if (num != 16u)
                        {
                            if (num != 24u)
                            {
                                input.SkipLastField();
                            }
                            else
                            {
                                UpdateTime = input.ReadInt64();
                            }
                        }
                        else
                        {
                            OwnRanking = input.ReadInt32();
                        }
                    }
                    else
                    {
                        // Appends decoded elements in wire order. Each occurrence adds to the list
                        // rather than replacing it.
                        ranking_.AddEntriesFrom(input, _repeated_ranking_codec);
                    }
                }
            }
        }
        /// <summary>
        /// A request with one int at field 1 (tag 8). A Type of 0 is sent as an empty message.
        /// </summary>
        public class C2G_ThreeWayTopUpRequest : IMessage
        {

            private int type_;
            public static MessageParser<C2G_ThreeWayTopUpRequest> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<C2G_ThreeWayTopUpRequest> _parser = new MessageParser<C2G_ThreeWayTopUpRequest>(() =>
            {
                return (C2G_ThreeWayTopUpRequest)MessagePool.Instance.Fetch(typeof(C2G_ThreeWayTopUpRequest));
            });
            public int Type
            {
                get
                {
                    return this.type_;
                }
                set
                {
                    this.type_ = value;
                }
            }


            public void WriteTo(CodedOutputStream output)
            {
                if (Type != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Type);
                }
            }
            public int CalculateSize()
            {
                int num = 0;

                if (Type != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Type);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // Reset so that an absent field 1 decodes as 0 on a pooled instance.
                type_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    if (num != 8u)
                    {
                        input.SkipLastField();
                    }
                    else
                    {

                        Type = input.ReadInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Three fields: Error as int at field 1 (tag 8), TouChuan as string at field 2 (tag 18)
        /// and Value as int at field 3 (tag 24).
        /// </summary>
        public class G2C_ThreeWayTopUpResponse : IMessage
        {

            private int error_;
            private string touChuan_ = "";
            private int value_;
            public static MessageParser<G2C_ThreeWayTopUpResponse> Parser
            {
                get
                {
                    return _parser;
                }
            }

            private static readonly MessageParser<G2C_ThreeWayTopUpResponse> _parser = new MessageParser<G2C_ThreeWayTopUpResponse>(() =>
            {
                return (G2C_ThreeWayTopUpResponse)MessagePool.Instance.Fetch(typeof(G2C_ThreeWayTopUpResponse));
            });
            public int Error
            {
                get
                {
                    return this.error_;
                }
                set
                {
                    this.error_ = value;
                }
            }
            public string TouChuan
            {
                get
                {
                    return this.touChuan_;
                }
                set
                {
                    // Null is rejected, so TouChuan.Length in WriteTo and CalculateSize is always
                    // safe to read.
                    this.touChuan_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                }
            }
            public int Value
            {
                get
                {
                    return this.value_;
                }
                set
                {
                    this.value_ = value;
                }
            }


            /// <summary>
            /// Writes fields 1 to 3 in order. Each one is checked separately, so any mix of them
            /// can be absent.
            /// </summary>
            public void WriteTo(CodedOutputStream output)
            {
                if (Error != 0)
                {
                    output.WriteRawTag(8);
                    output.WriteInt32(Error);
                }
                if (TouChuan.Length != 0)
                {
                    // 18 = (2 << 3) | 2, which is field 2 as length-delimited.
                    output.WriteRawTag(18);
                    output.WriteString(TouChuan);
                }
                if (Value != 0)
                {
                    output.WriteRawTag(24);
                    output.WriteInt32(Value);
                }
            }
            /// <summary>
            /// Example: Error = 0, TouChuan = "ok" and Value = 10 give 0 + (1 + 1 + 2) + (1 + 1) =
            /// 6 bytes.
            /// </summary>
            public int CalculateSize()
            {
                int num = 0;

                if (Error != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Error);
                }
                if (TouChuan.Length != 0)
                {
                    num += 1 + CodedOutputStream.ComputeStringSize(TouChuan);
                }
                if (Value != 0)
                {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Value);
                }
                return num;
            }
            public void MergeFrom(CodedInputStream input)
            {
                // All three fields are reset, including the string, so none of them carries over
                // from a recycled response.
                error_ = 0;
                touChuan_ = "";
                value_ = 0;
                uint num;
                while ((num = input.ReadTag()) != 0u)
                {
                    // Tag 8 sets Error, 18 sets TouChuan, 24 sets Value, and any other tag is
                    // skipped.
                    if (num != 8u)
                    {
                        if (num != 18u)
                        {
                            if (num != 24u)
                            {
                                input.SkipLastField();
                            }
                            else
                            {
                                Value = input.ReadInt32();
                            }
                        }
                        else
                        {
                            TouChuan = input.ReadString();
                        }
                    }
                    else
                    {
                        Error = input.ReadInt32();
                    }
                }
            }
        }

    /// <summary>
    /// Keeps per-type free lists of objects. Fetch returns a queued instance if there is one and
    /// otherwise creates one, and Recycle puts an instance back. Pooled objects keep whatever state
    /// they had, so resetting is left to each message's MergeFrom.
    /// </summary>
    public class MessagePool
    {
        /// <summary>
        /// Maps each type to its queue. A queue is created on the first Fetch or Recycle for that
        /// type and is never removed.
        /// </summary>
        private readonly Dictionary<Type, Queue<object>> dictionary;
        /// <summary>
        /// The single process-wide pool that every Parser factory above draws from.
        /// </summary>
        public static MessagePool Instance { get; } = new MessagePool();

        /// <summary>
        /// 此处填加不需要回收的类型
        /// </summary>
        public List<Type> NoMessagePools;
        /// <summary>
        /// Starts with no queues and lists one type that Recycle will not keep.
        /// </summary>
        public MessagePool()
        {
            this.dictionary = new Dictionary<Type, Queue<object>>();
            List<Type> List_Type = new List<Type>();
            List_Type.Add(typeof(Struct_Player_Online_Status));
            NoMessagePools = List_Type;
        }

        /// <summary>
        /// Reuses before creating: queued objects come out first in, first out, and a new object is
        /// built only when the queue for the type is empty.
        /// </summary>
        public object Fetch(Type type)
        {


            Queue<object> queue;
            // Creates the type's queue on first use, so later Recycle calls for this type find it
            // already in place.
            if (!this.dictionary.TryGetValue(type, out queue))
            {
                queue = new Queue<object>();
                this.dictionary.Add(type, queue);
            }

            object ret;
            if (queue.Count > 0)
            {
                ret = queue.Dequeue();
            }
            else if (type is ILRuntime.Reflection.ILRuntimeType)
            {
                // ILRuntime script types are instantiated through their ILType, while ordinary
                // runtime types go to Activator.CreateInstance below.
                ret = (type as ILRuntime.Reflection.ILRuntimeType).ILType.Instantiate(true);
            }
            else
            {
                // Requires a public parameterless constructor. The message classes above rely on
                // the implicit one.
                ret = Activator.CreateInstance(type);
            }

            return ret;
        }

        /// <summary>
        /// Typed wrapper over Fetch(Type). The cast throws InvalidCastException if the returned
        /// object is not a T.
        /// </summary>
        public T Fetch<T>() where T : class
        {
            return (T)this.Fetch(typeof(T));
        }

        /// <summary>
        /// obj must not be null, since GetType is called on it. Every call enqueues, so an object
        /// recycled twice could be returned by two later Fetch calls; recycle each object once.
        /// </summary>
        public void Recycle(object obj)
        {
            // The queue is chosen by the object's runtime type, so the object goes back to the
            // queue that a Fetch for that same type reads.
            Type type = obj.GetType();

            // Excluded types are dropped instead of queued, so a later Fetch for them always
            // builds a new instance. Contains is a linear scan of NoMessagePools.
            if (NoMessagePools.Contains(type))
            {
                return;
            }
            Queue<object> queue;
            // Recycling a type that was never fetched still works, because its queue is created
            // here.
            if (!this.dictionary.TryGetValue(type, out queue))
            {
                queue = new Queue<object>();
                this.dictionary.Add(type, queue);
            }

            queue.Enqueue(obj);
        }
    }
}
