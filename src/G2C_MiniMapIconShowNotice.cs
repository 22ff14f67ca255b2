/*
 * Carries one minimap icon's state to the client as six fields numbered 1 to 6: a 64-bit Uid, then
 * the int32 values Id, Status, MapConfigId, PosX and PosY. Every field number is below 16, so each
 * field present costs a one-byte tag plus its varint. Fields equal to 0 are left out of both
 * WriteTo and CalculateSize, and MergeFrom zeroes all six before reading.
 */
using Google.Protobuf;
namespace ETHotfix
{
	//更新对玩家的显示状态*(比如在完成小地图上某个图标上的任务时候就可以发送这条消息进行更新)*
	public class G2C_MiniMapIconShowNotice:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<G2C_MiniMapIconShowNotice> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<G2C_MiniMapIconShowNotice> _parser = new Google.Protobuf.MessageParser<G2C_MiniMapIconShowNotice>(() => (G2C_MiniMapIconShowNotice) MessagePool.Instance.Fetch(typeof(G2C_MiniMapIconShowNotice)));

		private long uid_;
		public long Uid
		{
			get { return uid_; }
			set { uid_ = value; }
		}

		private int id_;
		public int Id
		{
			get { return id_; }
			set { id_ = value; }
		}

		private int status_;
		public int Status
		{
			get { return status_; }
			set { status_ = value; }
		}

		private int mapConfigId_;
		public int MapConfigId
		{
			get { return mapConfigId_; }
			set { mapConfigId_ = value; }
		}

		private int posX_;
		public int PosX
		{
			get { return posX_; }
			set { posX_ = value; }
		}

		private int posY_;
		public int PosY
		{
			get { return posY_; }
			set { posY_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Uid != 0L)
			{
				// Each tag is the field number shifted left by 3 with varint wire type 0: 0x08,
				// 0x10 and 0x18 for fields 1 to 3, then 32, 40 and 48 for fields 4 to 6, matching
				// the cases in MergeFrom.
				output.WriteRawTag(0x08);
				output.WriteInt64(Uid);
			}
			if (Id != 0)
			{
				output.WriteRawTag(0x10);
				output.WriteInt32(Id);
			}
			if (Status != 0)
			{
				output.WriteRawTag(0x18);
				output.WriteInt32(Status);
			}
			if (MapConfigId != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(MapConfigId);
			}
			if (PosX != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(PosX);
			}
			if (PosY != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(PosY);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			// Example: Uid = 1, Status = 2 and the rest 0 give (1 + 1) + (1 + 1) = 4 bytes. A
			// negative PosX on its own would give 1 + 10 = 11.
			if (Uid != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Uid);
			}
			if (Id != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
			}
			if (Status != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
			}
			if (MapConfigId != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MapConfigId);
			}
			if (PosX != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
			}
			if (PosY != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All six fields are reset first, so a notice that leaves out Status reads back as
			// Status = 0 rather than an earlier value.
			uid_ = 0L;
			id_ = 0;
			status_ = 0;
			mapConfigId_ = 0;
			posX_ = 0;
			posY_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 8: {
						Uid = input.ReadInt64();
						break;
					}
					case 16: {
						Id = input.ReadInt32();
						break;
					}
					case 24: {
						Status = input.ReadInt32();
						break;
					}
					case 32: {
						MapConfigId = input.ReadInt32();
						break;
					}
					case 40: {
						PosX = input.ReadInt32();
						break;
					}
					case 48: {
						PosY = input.ReadInt32();
						break;
					}
				// Unrecognized tags are skipped, so input with fields beyond 6 still parses here.
				default:
					input.SkipLastField();
					break;
				}
		}

	}

}
