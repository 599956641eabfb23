/*
 * Pins down the wire layout and the error and null behaviour of MessagePack's static Serialize and
 * Deserialize. Each encoded message is a four-byte type, then a four-byte size, then the data
 * bytes.
 */
using System;
using Xunit;

namespace CatMessagePack.Tests {
    public class MessagePackTests {
        [Fact]
        public void SerializeWritesTypeSizeThenData() {
            byte[] bytes = MessagePack.Serialize(new MessagePack { InnerType = 2, DataSize = 1, Data = new byte[] { 9 } });
            // Type 2 becomes 2,0,0,0 and size 1 becomes 1,0,0,0, so the low byte comes first,
            // followed by the single data byte.
            Assert.Equal(new byte[] { 2, 0, 0, 0, 1, 0, 0, 0, 9 }, bytes);
        }

        [Fact]
        public void DeserializeReadsBackWhatSerializeWrote() {
            MessagePack pack = MessagePack.Deserialize(MessagePack.Serialize(new MessagePack { InnerType = 5, DataSize = 2, Data = new byte[] { 1, 2 } }));
            Assert.Equal(5, pack.InnerType);
            Assert.Equal(2, pack.DataSize);
            Assert.Equal(new byte[] { 1, 2 }, pack.Data);
        }

        [Fact]
        public void DeserializeThrowsOnBadLength() {
            // Both headers carry no data bytes: the first claims one, the second has an all-ones
            // size field.
            Assert.Throws<ArgumentException>(() => MessagePack.Deserialize(new byte[] { 0, 0, 0, 0, 1, 0, 0, 0 }));
            Assert.Throws<ArgumentException>(() => MessagePack.Deserialize(new byte[] { 0, 0, 0, 0, 255, 255, 255, 255 }));
        }

        [Fact]
        public void NullGivesNull() {
            // Null passes straight through in both directions instead of throwing.
            Assert.Null(MessagePack.Serialize(null));
            Assert.Null(MessagePack.Deserialize(null));
        }
    }
}
