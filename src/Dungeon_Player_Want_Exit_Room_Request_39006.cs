/*
 * A message with no fields: WriteTo emits nothing, CalculateSize is always 0, and MergeFrom reads
 * and discards every field it finds until the input ends.
 */
using pb = global::Google.Protobuf;


namespace ETHotfix {
  public class Dungeon_Player_Want_Exit_Room_Request_39006 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Player_Want_Exit_Room_Request_39006> _parser = new pb::MessageParser<Dungeon_Player_Want_Exit_Room_Request_39006>(()=>(Dungeon_Player_Want_Exit_Room_Request_39006)MessagePool.Instance.Fetch(typeof(Dungeon_Player_Want_Exit_Room_Request_39006)));
    public static pb::MessageParser<Dungeon_Player_Want_Exit_Room_Request_39006> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag falls to the default branch, so extra fields sent by a peer are skipped rather
      // than rejected.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
}
