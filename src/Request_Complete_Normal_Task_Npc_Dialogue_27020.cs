/*
 * Serializes a message with no fields of its own. WriteTo emits nothing beyond what OnWriteTo
 * adds, CalculateSize starts at 0, and MergeFrom reads to the end of input while discarding every
 * tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Complete_Normal_Task_Npc_Dialogue_27020: pb::IMessage
	{
		public static pb::MessageParser<Request_Complete_Normal_Task_Npc_Dialogue_27020> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Complete_Normal_Task_Npc_Dialogue_27020> _parser = 
				new pb::MessageParser<Request_Complete_Normal_Task_Npc_Dialogue_27020>(() => MessagePool.Instance.Fetch(typeof(Request_Complete_Normal_Task_Npc_Dialogue_27020)) as Request_Complete_Normal_Task_Npc_Dialogue_27020);
		
		public Request_Complete_Normal_Task_Npc_Dialogue_27020(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// If OnWriteTo ever writes bytes, OnCalculateSize has to add the same count, or the
			// sizes reported and written will differ.
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						// With no case labels, every tag lands here, so any content in the input
						// is skipped rather than stored.
						input.SkipLastField();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
