/*
 * Defines the protobuf messages for the phone-based account flow: requesting a captcha,
 * registering, resetting a password and logging in. Each step has a request class and a response
 * class. Every class encodes itself in protobuf wire format by hand. CalculateSize gives the byte
 * count, WriteTo emits each field that differs from its default as a tag followed by its value,
 * and MergeFrom clears every field and then reads tags until the input ends. Every request carries
 * RpcId at field 90, and every response carries RpcId, Message and Error at fields 90, 91 and 92.
 * Because each static Parser takes its instances from MessagePool.Instance.Fetch, MergeFrom's
 * reset makes the decoded result depend only on the input, whatever the fetched instance held
 * before.
 */
namespace ETHotfix
{
    //发送验证码请求
    public class Request_GetPhoneCaptcha_20034 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Parser used to decode this message. Its factory takes the instance from
        /// MessagePool.Instance.Fetch instead of constructing one, which is why MergeFrom starts by
        /// clearing every field.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_GetPhoneCaptcha_20034> _parser = new Google.Protobuf.MessageParser<Request_GetPhoneCaptcha_20034>(() => (Request_GetPhoneCaptcha_20034)MessagePool.Instance.Fetch(typeof(Request_GetPhoneCaptcha_20034)));
        public static Google.Protobuf.MessageParser<Request_GetPhoneCaptcha_20034> Parser
        {
            get
            {
                return _parser;
            }
        }

        //国家区号
        private string phoneCode_ = "";
        /// <summary>
        /// Field 1, length-delimited. Never null: the field starts empty, the setter throws
        /// ArgumentNullException on null, and MergeFrom resets it to empty. An empty value is not
        /// sent at all, so empty and unset look the same to the reader.
        /// </summary>
        public string PhoneCode
        {
            get
            {
                return phoneCode_;
            }
            set
            {
                phoneCode_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        
        //验证方式
        private string captchaType_ = "";
        /// <summary>
        /// Field 2, sent with tag 18, which is 2 &lt;&lt; 3 | 2 for a length-delimited string.
        /// </summary>
        public string CaptchaType
        {
            get
            {
                return captchaType_;
            }
            set
            {
                captchaType_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //滑动验证信息
        private string captchaSig_ = "";
        /// <summary>
        /// Field 3, tag 26 (3 &lt;&lt; 3 | 2). It follows the same null and empty rules as
        /// PhoneCode.
        /// </summary>
        public string CaptchaSig
        {
            get
            {
                return captchaSig_;
            }
            set
            {
                captchaSig_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //请求消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint. Its tag, 90 &lt;&lt; 3 | 0 = 720, needs two varint bytes, 208 and
        /// 5: 720 &amp; 127 = 80, plus the continuation bit 128 gives 208, and 720 &gt;&gt; 7 = 5.
        /// A value of 0 is not written and reads back as 0.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        /// <summary>
        /// Emits fields in ascending field-number order, each only when it differs from its
        /// default, so an all-default message writes zero bytes. The output must have room for
        /// CalculateSize bytes, and CalculateSize uses the same conditions.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 10 = field 1 << 3 | wire type 2 fits in one byte. WriteString then writes the
            // UTF-8 byte length as a varint followed by the bytes.
            if (PhoneCode.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(PhoneCode);
            }
            if (CaptchaType.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(CaptchaType);
            }
            if (CaptchaSig.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(CaptchaSig);
            }
            if (RpcId != 0)
            {
                // Two raw bytes because tag 720 is above 127 (see RpcId). They must match the 720
                // case in MergeFrom.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
        }
        /// <summary>
        /// Must mirror WriteTo condition for condition, or the buffer sized from it will be wrong;
        /// each term is tag bytes plus value bytes. Example: PhoneCode "abc" and RpcId 300 give (1
        /// + 1 + 3) + (2 + 2) = 9, because ComputeStringSize counts a one-byte length prefix plus 3
        /// bytes, and 300 needs two varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PhoneCode.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneCode);
            }
            if (CaptchaType.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(CaptchaType);
            }
            if (CaptchaSig.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(CaptchaSig);
            }
            if (RpcId != 0)
            {
                // The 2 is the two-byte tag 720. A negative RpcId is sign-extended and makes
                // ComputeInt32Size return 10.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            return size;
        }
        /// <summary>
        /// Clears the fields first, so a field absent from the input comes out as its default
        /// instead of keeping what the instance held. It then reads tags until ReadTag returns 0,
        /// which marks the end of the input.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            phoneCode_ = "";
            captchaType_ = "";
            captchaSig_ = "";
            rpcId_ = 0;
            // A tag of 0 is never a valid field, so ReadTag uses it to signal end of input and the
            // loop stops there.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown field numbers are skipped so the rest of the message still decodes.
                    // So are known field numbers that arrive with another wire type, because their
                    // tag differs.
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    // Each case matches the whole tag, not only the field number. If a field
                    // appears twice, the later value overwrites the earlier one.
                    case 10:
                        {
                            PhoneCode = input.ReadString();
                            break;
                        }
                    case 18:
                        {
                            CaptchaType = input.ReadString();
                            break;
                        }
                    case 26:
                        {
                            CaptchaSig = input.ReadString();
                            break;
                        }
                    // 720 is the decoded tag for field 90 as a varint, the same value WriteTo
                    // sends as the raw bytes 208, 5.
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //发送验证码返回
    public class Response_GetPhoneCaptcha_20035 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Decodes the reply to the captcha request, fetching its instance from MessagePool like
        /// the request parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_GetPhoneCaptcha_20035> _parser = new Google.Protobuf.MessageParser<Response_GetPhoneCaptcha_20035>(() => (Response_GetPhoneCaptcha_20035)MessagePool.Instance.Fetch(typeof(Response_GetPhoneCaptcha_20035)));
        public static Google.Protobuf.MessageParser<Response_GetPhoneCaptcha_20035> Parser
        {
            get
            {
                return _parser;
            }
        }

        //Rpc消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint, with the same field number and tag as RpcId in the request
        /// classes.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        //返回消息
        private string message_ = "";
        /// <summary>
        /// Field 91, length-delimited. Its tag is 91 &lt;&lt; 3 | 2 = 730, written as bytes 218, 5
        /// (730 &amp; 127 = 90, plus 128 = 218).
        /// </summary>
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //返回ID
        private int error_;
        /// <summary>
        /// Field 92 as a varint. Its tag is 92 &lt;&lt; 3 | 0 = 736, written as 224, 5 (736 &amp;
        /// 127 = 96, plus 128 = 224). A value of 0 is not written, so a reply with Error 0 carries
        /// no bytes for it.
        /// </summary>
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        /// <summary>
        /// Writes RpcId, Message and Error in field order, each after a two-byte tag, so a reply
        /// with all three set spends 6 bytes on tags.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(218, 5);
                output.WriteString(Message);
            }
            if (Error != 0)
            {
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        /// <summary>
        /// Every term adds 2 for the tag. Example: RpcId 1, Message "ok" and Error 5 give (2 + 1) +
        /// (2 + 1 + 2) + (2 + 1) = 11.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Uses the same reset-then-read loop as the requests. The case labels 720, 730 and 736 are
        /// the decoded forms of the raw tag pairs that WriteTo writes.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            rpcId_ = 0;
            message_ = "";
            error_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            // Skipping keeps a reply with extra fields decodable. Those extra
                            // fields are dropped, not kept on the object.
                            input.SkipLastField();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                    case 730:
                        {
                            Message = input.ReadString();
                            break;
                        }
                    case 736:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //注册账号请求
    public class Request_RegisterAccountWithPhone_20036 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Parser for the registration request. It keeps PhoneCode in field 1 and RpcId in field
        /// 90, and puts Captcha, Passwd and DisId in fields 2 to 4.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_RegisterAccountWithPhone_20036> _parser = new Google.Protobuf.MessageParser<Request_RegisterAccountWithPhone_20036>(() => (Request_RegisterAccountWithPhone_20036)MessagePool.Instance.Fetch(typeof(Request_RegisterAccountWithPhone_20036)));
        public static Google.Protobuf.MessageParser<Request_RegisterAccountWithPhone_20036> Parser
        {
            get
            {
                return _parser;
            }
        }

        //国家区号
        private string phoneCode_ = "";
        /// <summary>
        /// Field 1, tag 10, the same field number PhoneCode uses in the other requests.
        /// </summary>
        public string PhoneCode
        {
            get
            {
                return phoneCode_;
            }
            set
            {
                phoneCode_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //验证码
        private string captcha_ = "";
        /// <summary>
        /// Field 2, tag 18. Setting null throws, so clear it by setting it to empty, which leaves
        /// it off the wire.
        /// </summary>
        public string Captcha
        {
            get
            {
                return captcha_;
            }
            set
            {
                captcha_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //密码
        private string passwd_ = "";
        /// <summary>
        /// Field 3, tag 26. It is sent as UTF-8 bytes, so for non-ASCII text its length on the wire
        /// is greater than its character count.
        /// </summary>
        public string Passwd
        {
            get
            {
                return passwd_;
            }
            set
            {
                passwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        //用户设备Id，用于登录信息控制
        private string disId_ = "";
        /// <summary>
        /// Field 4, with tag 4 &lt;&lt; 3 | 2 = 34.
        /// </summary>
        public string DisId
        {
            get
            {
                return disId_;
            }
            set
            {
                disId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //请求消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint, tag bytes 208, 5.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        /// <summary>
        /// Writes fields in the order 1, 2, 3, 4, 90, leaving out any empty string and a zero
        /// RpcId.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PhoneCode.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(PhoneCode);
            }
            if (Captcha.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Captcha);
            }
            if (Passwd.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Passwd);
            }
            if (DisId.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(DisId);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
        }
        /// <summary>
        /// Example: a 2-character PhoneCode and a 6-character ASCII Passwd, with the other strings
        /// empty and RpcId 0, give (1 + 1 + 2) + (1 + 1 + 6) = 12.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PhoneCode.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneCode);
            }
            if (Captcha.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Captcha);
            }
            if (Passwd.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Passwd);
            }
            if (DisId.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(DisId);
            }
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            return size;
        }
        /// <summary>
        /// Clears all five fields, then decodes, so a Passwd or DisId missing from the input ends
        /// up empty.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            phoneCode_ = "";
            captcha_ = "";
            passwd_ = "";
            disId_ = "";
            rpcId_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            PhoneCode = input.ReadString();
                            break;
                        }
                    case 18:
                        {
                            Captcha = input.ReadString();
                            break;
                        }
                    case 26:
                        {
                            Passwd = input.ReadString();
                            break;
                        }
                    // Tag 34 is field 4, length-delimited, and matches what WriteTo sends for
                    // DisId.
                    case 34:
                        {
                            DisId = input.ReadString();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //注册账号返回
    public class Response_RegisterAccountWithPhone_20037 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Reply to the registration request. It has the same three fields and tags as the captcha
        /// reply, so its WriteTo, CalculateSize and MergeFrom behave identically.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_RegisterAccountWithPhone_20037> _parser = new Google.Protobuf.MessageParser<Response_RegisterAccountWithPhone_20037>(() => (Response_RegisterAccountWithPhone_20037)MessagePool.Instance.Fetch(typeof(Response_RegisterAccountWithPhone_20037)));
        public static Google.Protobuf.MessageParser<Response_RegisterAccountWithPhone_20037> Parser
        {
            get
            {
                return _parser;
            }
        }

        //Rpc消息Id
        private int rpcId_;
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        //返回消息
        private string message_ = "";
        /// <summary>
        /// Field 91, tag 730, written as bytes 218, 5.
        /// </summary>
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //返回ID
        private int error_;
        /// <summary>
        /// Field 92, tag 736, written as bytes 224, 5. The default 0 is never sent.
        /// </summary>
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        /// <summary>
        /// Each field writes its two-byte tag first, then its varint or its length-prefixed string.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(218, 5);
                output.WriteString(Message);
            }
            if (Error != 0)
            {
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        /// <summary>
        /// A negative Error takes 10 value bytes, so that field alone adds 2 + 10 = 12.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Resets RpcId, Message and Error, then reads them by their decoded tags 720, 730 and 736.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            rpcId_ = 0;
            message_ = "";
            error_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                    case 730:
                        {
                            Message = input.ReadString();
                            break;
                        }
                    case 736:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //重置密码请求
    public class Request_ResetAccountPasswdWithPhone_20038 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Parser for the password reset request. It uses the registration layout without DisId, so
        /// field 4 is unused here.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_ResetAccountPasswdWithPhone_20038> _parser = new Google.Protobuf.MessageParser<Request_ResetAccountPasswdWithPhone_20038>(() => (Request_ResetAccountPasswdWithPhone_20038)MessagePool.Instance.Fetch(typeof(Request_ResetAccountPasswdWithPhone_20038)));
        public static Google.Protobuf.MessageParser<Request_ResetAccountPasswdWithPhone_20038> Parser
        {
            get
            {
                return _parser;
            }
        }

        //国家区号
        private string phoneCode_ = "";
        /// <summary>
        /// Field 1, tag 10.
        /// </summary>
        public string PhoneCode
        {
            get
            {
                return phoneCode_;
            }
            set
            {
                phoneCode_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //验证码
        private string captcha_ = "";
        /// <summary>
        /// Field 2, tag 18. The setter rejects null.
        /// </summary>
        public string Captcha
        {
            get
            {
                return captcha_;
            }
            set
            {
                captcha_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //密码
        private string passwd_ = "";
        /// <summary>
        /// Field 3, tag 26, the same slot Passwd has in the registration request.
        /// </summary>
        public string Passwd
        {
            get
            {
                return passwd_;
            }
            set
            {
                passwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //请求消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint, tag bytes 208, 5.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        /// <summary>
        /// Writes fields 1, 2, 3 and 90, each only when set.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PhoneCode.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(PhoneCode);
            }
            if (Captcha.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Captcha);
            }
            if (Passwd.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Passwd);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
        }
        /// <summary>
        /// Value bytes for RpcId grow at varint boundaries. RpcId 127 adds 2 + 1 = 3 bytes, while
        /// 128 needs a second varint byte and adds 4.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PhoneCode.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneCode);
            }
            if (Captcha.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Captcha);
            }
            if (Passwd.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Passwd);
            }
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            return size;
        }
        /// <summary>
        /// After the reset, an input that carries DisId at field 4 (tag 34) falls to the default
        /// case and is skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            phoneCode_ = "";
            captcha_ = "";
            passwd_ = "";
            rpcId_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            PhoneCode = input.ReadString();
                            break;
                        }
                    case 18:
                        {
                            Captcha = input.ReadString();
                            break;
                        }
                    case 26:
                        {
                            Passwd = input.ReadString();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //重置密码请求返回
    public class Response_ResetAccountPasswdWithPhone_20039 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Reply to the password reset request, with the same RpcId, Message and Error layout as
        /// the other replies.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_ResetAccountPasswdWithPhone_20039> _parser = new Google.Protobuf.MessageParser<Response_ResetAccountPasswdWithPhone_20039>(() => (Response_ResetAccountPasswdWithPhone_20039)MessagePool.Instance.Fetch(typeof(Response_ResetAccountPasswdWithPhone_20039)));
        public static Google.Protobuf.MessageParser<Response_ResetAccountPasswdWithPhone_20039> Parser
        {
            get
            {
                return _parser;
            }
        }

        //Rpc消息Id
        private int rpcId_;
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        //返回消息
        private string message_ = "";
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //返回ID
        private int error_;
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        /// <summary>
        /// Same field order and raw tag pairs as the other replies: 208, 5, then 218, 5, then 224,
        /// 5.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(218, 5);
                output.WriteString(Message);
            }
            if (Error != 0)
            {
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        /// <summary>
        /// Example: RpcId 2 alone gives 2 + 1 = 3 bytes, and an all-default reply gives 0.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Any reply field missing from the input comes out as 0 or empty because of the reset.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            rpcId_ = 0;
            message_ = "";
            error_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                    case 730:
                        {
                            Message = input.ReadString();
                            break;
                        }
                    case 736:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //账号密码登录请求
    public class Request_LoginAccountWithPhoneAndPasswd_20040 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Parser for the phone and password login request. Here Passwd sits in field 2 (tag 18),
        /// not in field 3 as in the registration and reset requests.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_LoginAccountWithPhoneAndPasswd_20040> _parser = new Google.Protobuf.MessageParser<Request_LoginAccountWithPhoneAndPasswd_20040>(() => (Request_LoginAccountWithPhoneAndPasswd_20040)MessagePool.Instance.Fetch(typeof(Request_LoginAccountWithPhoneAndPasswd_20040)));
        public static Google.Protobuf.MessageParser<Request_LoginAccountWithPhoneAndPasswd_20040> Parser
        {
            get
            {
                return _parser;
            }
        }

        //国家区号
        private string phoneCode_ = "";
        /// <summary>
        /// Field 1, tag 10.
        /// </summary>
        public string PhoneCode
        {
            get
            {
                return phoneCode_;
            }
            set
            {
                phoneCode_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //密码
        private string passwd_ = "";
        /// <summary>
        /// Field 2, tag 18. An empty value is not sent.
        /// </summary>
        public string Passwd
        {
            get
            {
                return passwd_;
            }
            set
            {
                passwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //请求消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint, tag bytes 208, 5.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        /// <summary>
        /// Writes fields 1, 2 and 90 in that order.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PhoneCode.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(PhoneCode);
            }
            if (Passwd.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Passwd);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
        }
        /// <summary>
        /// Example: a 3-character PhoneCode, an 8-character ASCII Passwd and RpcId 1 give (1 + 1 +
        /// 3) + (1 + 1 + 8) + (2 + 1) = 18.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PhoneCode.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneCode);
            }
            if (Passwd.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Passwd);
            }
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            return size;
        }
        /// <summary>
        /// Resets the three fields, then reads them. Any other tag, including 26, is skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            phoneCode_ = "";
            passwd_ = "";
            rpcId_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    case 10:
                        {
                            PhoneCode = input.ReadString();
                            break;
                        }
                    case 18:
                        {
                            Passwd = input.ReadString();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
    //账号密码登录请求返回
    public class Response_LoginAccountWithPhoneAndPasswd_20041 : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Parser for the login reply. The reply carries account, server and ban data in fields 2
        /// to 7, 10 and 11, ahead of the shared RpcId, Message and Error at fields 90 to 92. Fields
        /// 1, 8 and 9 are not used.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_LoginAccountWithPhoneAndPasswd_20041> _parser = new Google.Protobuf.MessageParser<Response_LoginAccountWithPhoneAndPasswd_20041>(() => (Response_LoginAccountWithPhoneAndPasswd_20041)MessagePool.Instance.Fetch(typeof(Response_LoginAccountWithPhoneAndPasswd_20041)));
        public static Google.Protobuf.MessageParser<Response_LoginAccountWithPhoneAndPasswd_20041> Parser
        {
            get
            {
                return _parser;
            }
        }

        //accountId_账号Id
        private long accountId_;
        /// <summary>
        /// Field 2 as an int64 varint, tag 16. The value 0L is the default and is not sent.
        /// </summary>
        public long AccountId
        {
            get
            {
                return accountId_;
            }
            set
            {
                accountId_ = value;
            }
        }
        //key_账号通行证
        private string key_ = "";
        /// <summary>
        /// Field 3, tag 26.
        /// </summary>
        public string Key
        {
            get
            {
                return key_;
            }
            set
            {
                key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //serverIp_用户登录游戏服务器IP
        private string serverIp_ = "";
        /// <summary>
        /// Field 4, tag 34. It is held as a string, with the port in a separate field.
        /// </summary>
        public string ServerIp
        {
            get
            {
                return serverIp_;
            }
            set
            {
                serverIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //serverPort_用户登录游戏服务器端口
        private int serverPort_;
        /// <summary>
        /// Field 5 as a varint, tag 40. A port of 0 is omitted and reads back as 0, the same as an
        /// unset port.
        /// </summary>
        public int ServerPort
        {
            get
            {
                return serverPort_;
            }
            set
            {
                serverPort_ = value;
            }
        }
        //listServerIp_用户登录列表服务器IP
        private string listServerIp_ = "";
        /// <summary>
        /// Field 6, tag 50.
        /// </summary>
        public string ListServerIp
        {
            get
            {
                return listServerIp_;
            }
            set
            {
                listServerIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //listServerPort_用户登录列表服务器端口
        private int listServerPort_;
        /// <summary>
        /// Field 7 as a varint, tag 56. Example: port 8080 needs two varint bytes, so CalculateSize
        /// adds 1 + 2 = 3.
        /// </summary>
        public int ListServerPort
        {
            get
            {
                return listServerPort_;
            }
            set
            {
                listServerPort_ = value;
            }
        }
        //封号结束时间
        private long banToTime_;
        /// <summary>
        /// Field 10 as an int64 varint, tag 80. This class does not interpret the value, and 0L is
        /// omitted.
        /// </summary>
        public long BanToTime
        {
            get
            {
                return banToTime_;
            }
            set
            {
                banToTime_ = value;
            }
        }
        //提示语
        private string banContent_ = "";
        /// <summary>
        /// Field 11, tag 90.
        /// </summary>
        public string BanContent
        {
            get
            {
                return banContent_;
            }
            set
            {
                banContent_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //Rpc消息Id
        private int rpcId_;
        /// <summary>
        /// Field 90 as a varint, tag 720, with the same slot as in every other message here.
        /// </summary>
        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }
        //返回消息
        private string message_ = "";
        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        //返回ID
        private int error_;
        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        /// <summary>
        /// Writes fields 2 to 7, 10 and 11, then 90 to 92, in that order. Each check compares the
        /// field with its default (0, 0L or empty), so a reply with only Error set writes just 224,
        /// 5 and the error varint.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Compared with 0L because AccountId is a long. WriteInt64 writes it as a varint, so a
            // negative id takes 10 bytes.
            if (AccountId != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(AccountId);
            }
            if (Key.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Key);
            }
            if (ServerIp.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(ServerIp);
            }
            if (ServerPort != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(ServerPort);
            }
            if (ListServerIp.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(ListServerIp);
            }
            if (ListServerPort != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(ListServerPort);
            }
            if (BanToTime != 0L)
            {
                output.WriteRawTag(80);
                output.WriteInt64(BanToTime);
            }
            if (BanContent.Length != 0)
            {
                output.WriteRawTag(90);
                output.WriteString(BanContent);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(218, 5);
                output.WriteString(Message);
            }
            if (Error != 0)
            {
                output.WriteRawTag(224, 5);
                output.WriteInt32(Error);
            }
        }
        /// <summary>
        /// Fields below 16 cost one tag byte each, and fields 90 to 92 cost two. Example: AccountId
        /// 1 and Error 3 alone give (1 + 1) + (2 + 1) = 5.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (AccountId != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
            }
            if (Key.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
            }
            if (ServerIp.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerIp);
            }
            if (ServerPort != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerPort);
            }
            if (ListServerIp.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ListServerIp);
            }
            if (ListServerPort != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ListServerPort);
            }
            if (BanToTime != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BanToTime);
            }
            if (BanContent.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(BanContent);
            }
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Resets all eleven fields before reading. Any value the reply omits, such as the ban
        /// data, comes out as 0 or empty instead of staying from an earlier use of the instance.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            accountId_ = 0L;
            key_ = "";
            serverIp_ = "";
            serverPort_ = 0;
            listServerIp_ = "";
            listServerPort_ = 0;
            banToTime_ = 0L;
            banContent_ = "";
            rpcId_ = 0;
            message_ = "";
            error_ = 0;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                    // Tag 16 is field 2 as a varint, read as an int64.
                    case 16:
                        {
                            AccountId = input.ReadInt64();
                            break;
                        }
                    case 26:
                        {
                            Key = input.ReadString();
                            break;
                        }
                    case 34:
                        {
                            ServerIp = input.ReadString();
                            break;
                        }
                    case 40:
                        {
                            ServerPort = input.ReadInt32();
                            break;
                        }
                    case 50:
                        {
                            ListServerIp = input.ReadString();
                            break;
                        }
                    case 56:
                        {
                            ListServerPort = input.ReadInt32();
                            break;
                        }
                    // Tag 80 is field 10 as a varint.
                    case 80:
                        {
                            BanToTime = input.ReadInt64();
                            break;
                        }
                    // This 90 is the tag for field 11, length-delimited. It is not field number
                    // 90, which RpcId uses under tag 720.
                    case 90:
                        {
                            BanContent = input.ReadString();
                            break;
                        }
                    // The shared reply tags 720, 730 and 736 follow, as in the other responses.
                    case 720:
                        {
                            RpcId = input.ReadInt32();
                            break;
                        }
                    case 730:
                        {
                            Message = input.ReadString();
                            break;
                        }
                    case 736:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
