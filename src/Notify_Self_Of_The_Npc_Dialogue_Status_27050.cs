/*
 * Carries one flag, IsCompleteNormalTaskDialogue, as protobuf field 1 and moves it between this
 * object and a byte stream. CalculateSize must count exactly the bytes WriteTo emits, since a
 * caller sizes the buffer with one and fills it with the other. MergeFrom is the reverse and
 * clears the flag before reading.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Notify_Self_Of_The_Npc_Dialogue_Status_27050: pb::IMessage
	{
		private bool isCompleteNormalTaskDialogue_;
		public bool IsCompleteNormalTaskDialogue
		{
			get { return isCompleteNormalTaskDialogue_; }
			set
			{
				isCompleteNormalTaskDialogue_ = value;
			}
		}

		public static pb::MessageParser<Notify_Self_Of_The_Npc_Dialogue_Status_27050> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Notify_Self_Of_The_Npc_Dialogue_Status_27050> _parser = 
				new pb::MessageParser<Notify_Self_Of_The_Npc_Dialogue_Status_27050>(() => MessagePool.Instance.Fetch(typeof(Notify_Self_Of_The_Npc_Dialogue_Status_27050)) as Notify_Self_Of_The_Npc_Dialogue_Status_27050);
		
		public Notify_Self_Of_The_Npc_Dialogue_Status_27050(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A false flag is left out of the output, and MergeFrom's reset to false makes the
			// missing field read back as false.
			if (IsCompleteNormalTaskDialogue != false) {
				output.WriteRawTag(8);
				output.WriteBool(IsCompleteNormalTaskDialogue);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (IsCompleteNormalTaskDialogue != false) {
				// Tag 8 is field 1 with varint wire type, (1 << 3) | 0, and takes one byte; a true
				// bool is one more byte, so a set flag always costs 2.
				size += 1 + 1;
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Cleared first, so a message with no field 1 yields false rather than a value the
			// object held before.
			IsCompleteNormalTaskDialogue = false;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						// Tags this class does not know are consumed and dropped, so input
						// carrying extra fields still parses.
						input.SkipLastField();
						break;
					}
					case 8: {
						IsCompleteNormalTaskDialogue = input.ReadBool();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
