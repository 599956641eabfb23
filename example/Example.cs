/*
 * Round-trips a two-byte payload through MessagePack.Serialize and Deserialize, printing the
 * encoded hex and the fields read back.
 */
#:project ../src/MessagePackCsharp
using CatMessagePack;

byte[] bytes = MessagePack.Serialize(new MessagePack { InnerType = 1, DataSize = 2, Data = new byte[] { 104, 105 } });
Console.WriteLine(Convert.ToHexString(bytes));
MessagePack read = MessagePack.Deserialize(bytes);
Console.WriteLine($"type {read.InnerType}, size {read.DataSize}, data {Convert.ToHexString(read.Data)}");
