/*
 * Carries three lists of Struct_Player_Online_Status entries as protobuf fields 1, 2 and 3,
 * exposed as EnteredAllFriend, EnteredAllFriendRequest and EnteredAllFriendInBlacklist. The static
 * parser gets each instance from MessagePool.Instance.Fetch. MergeFrom hands the entries the
 * object already holds to MessagePool.Instance.Recycle, then refills the lists from the input.
 * WriteTo and CalculateSize walk the same three lists with the same three codecs, so CalculateSize
 * returns exactly the byte count WriteTo produces.
 */
namespace ETHotfix
{
    public class Notify_Friend_Enter_20151: Google.Protobuf.IMessage
    {

        /// <summary>
        /// Each list starts empty rather than null. Every method below dereferences these fields
        /// directly, so callers must not assign null through the setters.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> enteredAllFriend_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status>();

        private Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> enteredAllFriendRequest_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status>();

        private Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> enteredAllFriendInBlacklist_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status>();

        public static Google.Protobuf.MessageParser<Notify_Friend_Enter_20151> Parser { get { return _parser; } }

        /// <summary>
        /// The factory lambda takes the instance from MessagePool rather than calling new, so
        /// MergeFrom, not the constructor, is what empties the lists before decoding.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ETHotfix.Notify_Friend_Enter_20151> _parser = new Google.Protobuf.MessageParser<ETHotfix.Notify_Friend_Enter_20151>(() => { return (Notify_Friend_Enter_20151)MessagePool.Instance.Fetch(typeof(Notify_Friend_Enter_20151)); });

        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (10 = 1 &lt;&lt; 3 | 2). Each entry is written as its
        /// own length-prefixed embedded message and decoded by Struct_Player_Online_Status.Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ETHotfix.Struct_Player_Online_Status> _repeated_enteredAllFriend_codec = Google.Protobuf.FieldCodec.ForMessage(10u, Struct_Player_Online_Status.Parser);

        /// <summary>
        /// Tag 18 = 2 &lt;&lt; 3 | 2, which is field 2, length-delimited.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ETHotfix.Struct_Player_Online_Status> _repeated_enteredAllFriendRequest_codec = Google.Protobuf.FieldCodec.ForMessage(18u, Struct_Player_Online_Status.Parser);

        /// <summary>
        /// Tag 26 = 3 &lt;&lt; 3 | 2, which is field 3, length-delimited.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ETHotfix.Struct_Player_Online_Status> _repeated_enteredAllFriendInBlacklist_codec = Google.Protobuf.FieldCodec.ForMessage(26u, Struct_Player_Online_Status.Parser);

        public Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> EnteredAllFriend { get { return enteredAllFriend_; } set { enteredAllFriend_ = value; } }

        public Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> EnteredAllFriendRequest { get { return enteredAllFriendRequest_; } set { enteredAllFriendRequest_ = value; } }

        public Google.Protobuf.Collections.RepeatedField<ETHotfix.Struct_Player_Online_Status> EnteredAllFriendInBlacklist { get { return enteredAllFriendInBlacklist_; } set { enteredAllFriendInBlacklist_ = value; } }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Lists are written in field order 1, 2, 3. An empty list writes nothing, so a message
            // whose three lists are all empty encodes to zero bytes.
            enteredAllFriend_.WriteTo(output, _repeated_enteredAllFriend_codec);
            enteredAllFriendRequest_.WriteTo(output, _repeated_enteredAllFriendRequest_codec);
            enteredAllFriendInBlacklist_.WriteTo(output, _repeated_enteredAllFriendInBlacklist_codec);
        }

        public int CalculateSize()
        {
            // For every entry of a list, each term counts the tag byte, the length prefix and the
            // entry body. An empty list adds 0.
            return
            0 + enteredAllFriend_.CalculateSize(_repeated_enteredAllFriend_codec) +
            enteredAllFriendRequest_.CalculateSize(_repeated_enteredAllFriendRequest_codec) +
            enteredAllFriendInBlacklist_.CalculateSize(_repeated_enteredAllFriendInBlacklist_codec);
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {

            uint tag;
            // Existing entries go back to MessagePool before Clear, because once Clear runs the
            // list no longer references them and they could not be recycled.
            for (int i = 0; i < enteredAllFriend_.Count; i++)
            {
                MessagePool.Instance.Recycle(enteredAllFriend_[i]);
            }

            enteredAllFriend_.Clear();
            for (int i = 0; i < enteredAllFriendRequest_.Count; i++)
            {
                MessagePool.Instance.Recycle(enteredAllFriendRequest_[i]);
            }

            enteredAllFriendRequest_.Clear();
            for (int i = 0; i < enteredAllFriendInBlacklist_.Count; i++)
            {
                MessagePool.Instance.Recycle(enteredAllFriendInBlacklist_[i]);
            }

            enteredAllFriendInBlacklist_.Clear();
            // ReadTag returns 0 at end of input, which ends the loop. If a field number appears
            // more than once, its entries are appended to the list rather than replacing earlier
            // ones.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown field numbers are skipped instead of failing. So are known numbers
                    // arriving with another wire type, since that gives a different tag value.
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            enteredAllFriend_.AddEntriesFrom(input, _repeated_enteredAllFriend_codec);
                            break;
                        }

                    case 18:
                        {
                            enteredAllFriendRequest_.AddEntriesFrom(input, _repeated_enteredAllFriendRequest_codec);
                            break;
                        }

                    case 26:
                        {
                            enteredAllFriendInBlacklist_.AddEntriesFrom(input, _repeated_enteredAllFriendInBlacklist_codec);
                            break;
                        }
                }
            }
        }
    }
}
