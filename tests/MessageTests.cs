/*
 * Round-trips protobuf messages generated in ETHotfix through bytes and back, checking that each
 * asserted field reads back as written. Write encodes a message into a memory stream and checks
 * its predicted size. Each test then parses those bytes into a fresh instance with MergeFrom and
 * compares fields, including nested and repeated ones.
 */
using System.IO;
using ETHotfix;
using Google.Protobuf;
using Xunit;

namespace Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Returns the encoded bytes of a message, failing the test if CalculateSize disagrees with
        /// the number of bytes actually written.
        /// </summary>
        private static byte[] Write(IMessage message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (CodedOutputStream output = new CodedOutputStream(stream))
                {
                    message.WriteTo(output);
                }
                Assert.Equal(message.CalculateSize(), (int)stream.Length);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ReplyWithNestedAndRepeatedFieldsReadsBackTheSame()
        {
            Struct_ArchiveInfo role = new Struct_ArchiveInfo { BoxID = 2, Name = "Knight", RoleUID = 900000000001, TypeID = 3, Level = 150, ClassLevel = 1 };
            role.Slot.Add(new Struct_SlotItem { SlotID = 4, ItemUID = 77, ItemID = 120, Level = 9 });
            Archive_GetAllArchiveInfo_Response_20111 reply = new Archive_GetAllArchiveInfo_Response_20111 { CreateMonk = 1, Message = "ok", Error = 0 };
            reply.RoleInfo.Add(role);

            // Starts from a fresh instance so every checked value comes from the bytes that Write
            // produced.
            Archive_GetAllArchiveInfo_Response_20111 read = Archive_GetAllArchiveInfo_Response_20111.Parser.CreateTemplate();
            read.MergeFrom(new CodedInputStream(Write(reply)));

            Struct_ArchiveInfo readRole = Assert.Single(read.RoleInfo);
            Assert.Equal(1, read.CreateMonk);
            Assert.Equal("ok", read.Message);
            // The tuple compares five fields of the nested role in one assertion; the L suffixes
            // make the UID and level literals long so they match those fields.
            Assert.Equal(("Knight", 900000000001L, 150L, 2, 3), (readRole.Name, readRole.RoleUID, readRole.Level, readRole.BoxID, readRole.TypeID));
            Struct_SlotItem slot = Assert.Single(readRole.Slot);
            Assert.Equal((4, 77L, 120, 9), (slot.SlotID, slot.ItemUID, slot.ItemID, slot.Level));
        }

        [Fact]
        public void RepeatedFieldReadsTheSamePackedAndUnpacked()
        {
            Request_Give_Away_Items_24040 request = new Request_Give_Away_Items_24040 { TargetRoleUUID = 5 };
            request.AllItemUUID.AddRange(new long[] { 1, 300, 70000 });
            byte[] packed = Write(request);
            // Field 2 as single varints (tag 16) instead of one packed run (tag 18).
            byte[] unpacked = { 8, 5, 16, 1, 16, 0xAC, 0x02, 16, 0xF0, 0xA2, 0x04 };

            // Both encodings must decode to the same three ids in order and the same target, since
            // protobuf parsers accept a repeated scalar field either packed or unpacked.
            foreach (byte[] bytes in new[] { packed, unpacked })
            {
                Request_Give_Away_Items_24040 read = Request_Give_Away_Items_24040.Parser.CreateTemplate();
                read.MergeFrom(new CodedInputStream(bytes));
                Assert.Equal(new long[] { 1, 300, 70000 }, read.AllItemUUID);
                Assert.Equal(3, read.AllItemUUID.count);
                Assert.Equal(5, read.TargetRoleUUID);
            }
            // Field 1 and its value 5 fill bytes 0 and 1, so byte 2 is field 2's tag; 18 is field
            // 2 with the length-delimited wire type, which shows that Write packed the list.
            Assert.Equal(18, packed[2]);
        }
    }
}
