#:project ../src/MessagePackCsharp
using CatMessagePack;

MessagePack[] packs = { new MessagePack { InnerType = 1, DataSize = 2, Data = new byte[] { 104, 105 } }, new MessagePack { InnerType = 7, DataSize = 3, Data = new byte[] { 1, 2, 3 } } };
foreach (MessagePack pack in packs) {
    byte[] bytes = MessagePack.Serialize(pack);
    Console.WriteLine(Convert.ToHexString(bytes));
    MessagePack read = MessagePack.Deserialize(bytes);
    Console.WriteLine($"type {read.InnerType}, size {read.DataSize}, data {Convert.ToHexString(read.Data)}");
}
