/*
 * Holds a notice with a message id, a status id, a time value, a player's name and id, and an
 * alliance's name and id. They are protobuf fields 1 to 7: the two names are length-delimited
 * strings and the rest are varints. WriteTo and CalculateSize both leave out zero numbers and
 * empty names, so the two must be kept in step when a field is added. MergeFrom clears all seven
 * fields before reading, so anything the input omits decodes as 0 or "".
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.WarAllianceMsg
{
	//  逻辑::通知在线所有玩家本联盟攻城状态 通知军报
	public class G2C_BFGSiegeCityStatusNoitce : IMessage
	{
		private int msgId_;
		private int statusId_;
		private long time_;
		/// <summary>
		/// Starts as "" so PlayerName.Length can be read in WriteTo and CalculateSize; AllianceName
		/// below does the same.
		/// </summary>
		private string playerName_ = "";
		private long playerUuid_;
		private string allianceName_ = "";
		private long allianceId_;

		/// <summary>
		/// Parsed notices are fetched from MessagePool.Instance, so MergeFrom resets them first.
		/// </summary>
		public static MessageParser<G2C_BFGSiegeCityStatusNoitce> Parser { get; } = new MessageParser<G2C_BFGSiegeCityStatusNoitce>(() => (G2C_BFGSiegeCityStatusNoitce) MessagePool.Instance.Fetch(typeof(G2C_BFGSiegeCityStatusNoitce)));

	    public int MsgId
	    {
	        get { return msgId_; }
	        set { msgId_ = value; }
	    }
	    public int StatusId
	    {
	        get { return statusId_; }
	        set { statusId_ = value; }
	    }
	    public long Time
	    {
	        get { return time_; }
	        set { time_ = value; }
	    }
	    public string PlayerName 
	    {
	        get { return playerName_; }
            // CheckNotNull throws ArgumentNullException on null, keeping the name safe for the
            // Length checks.
            set { playerName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
	    }
	    public long PlayerUuid
	    {
	        get { return playerUuid_; }
	        set { playerUuid_ = value; }
	    }
	    public string AllianceName 
	    {
	        get { return allianceName_; }
            set { allianceName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
	    }
	    public long AllianceId 
	    {
	        get { return allianceId_; }
	        set { allianceId_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (MsgId != 0)
            {
                // Tags are (field << 3) | wire type: 8, 16, 24, 40 and 56 are varint fields 1, 2,
                // 3, 5 and 7.
                output.WriteRawTag(8);
                output.WriteInt32(MsgId);
            }
            if (StatusId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(StatusId);
            }
            if (Time != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Time);
            }
            if (PlayerName.Length != 0)
            {
                // Tag 34 is field 4, length-delimited, for the player name.
                output.WriteRawTag(34);
                output.WriteString(PlayerName);
            }
            if (PlayerUuid != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(PlayerUuid);
            }
            if (AllianceName.Length != 0)
            {
                // Tag 50 is field 6, length-delimited, for the alliance name.
                output.WriteRawTag(50);
                output.WriteString(AllianceName);
            }
            if (AllianceId != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(AllianceId);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (MsgId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(MsgId);
            }
            if (StatusId != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(StatusId);
            }
            if (Time != 0L)
            {
                // An int64 varint grows 1 byte per 7 bits, so a value of 1000 takes 2 bytes and
                // this adds 3.
                num += 1 + CodedOutputStream.ComputeInt64Size(Time);
            }
            if (PlayerName.Length != 0)
            {
                // Counts the tag, the length prefix and the UTF-8 bytes; a 12-byte name adds 1 + 1
                // + 12 = 14.
                num += 1 + CodedOutputStream.ComputeStringSize(PlayerName);
            }
            if (PlayerUuid != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(PlayerUuid);
            }
            if (AllianceName.Length != 0)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(AllianceName);
            }
            if (AllianceId != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(AllianceId);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // The resets make MergeFrom a full replace, matching WriteTo's rule that omitted
            // fields mean zero or empty.
            msgId_ = 0;
            statusId_ = 0;
            time_ = 0L;
            playerName_ = "";
            playerUuid_ = 0L;
            allianceName_ = "";
            allianceId_ = 0L;
            uint num;
            // ReadTag returns 0 at end of input, which ends the loop.
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        MsgId = input.ReadInt32();
                        continue;
                    case 16u:
                        StatusId = input.ReadInt32();
                        continue;
                    case 24u:
                        Time = input.ReadInt64();
                        continue;
                    case 34u:
                        PlayerName = input.ReadString();
                        continue;
                    case 40u:
                        PlayerUuid = input.ReadInt64();
                        continue;
                    case 50u:
                        AllianceName = input.ReadString();
                        continue;
                    case 56u:
                        AllianceId = input.ReadInt64();
                        continue;
                    default:
                        // Any tag outside the seven known ones is skipped so the rest of the
                        // notice still decodes.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
