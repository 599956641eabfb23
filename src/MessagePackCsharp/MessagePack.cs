/*
 * Converts a message to and from a byte array laid out as a 4-byte type, a 4-byte payload length
 * and the payload, with both integers in BitConverter's platform byte order; Deserialize reads
 * back exactly the layout Serialize writes.
 */
using System;
using System.Collections.Generic;

namespace CatMessagePack {
    public class MessagePack {
        public int InnerType { get; set; }
        public int DataSize;
        public byte[] Data;

        public static byte[] Serialize(MessagePack pack) {
            if (pack == null) return null;

            int type = pack.InnerType;

            byte[] resType = BitConverter.GetBytes(type);
            byte[] resCount = BitConverter.GetBytes(pack.DataSize);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(resType);
            bytes.AddRange(resCount);
            // Data must be non-null, and DataSize is written as given without being checked
            // against it.
            bytes.AddRange(pack.Data);

            byte[] result = bytes.ToArray();
            return result;
        }

        public static MessagePack Deserialize(byte[] serData) {
            if (serData == null) return null;
            int size = sizeof(int);
            int index = 0;
            int type = BitConverter.ToInt32(serData, index);
            index += size;
            int count = BitConverter.ToInt32(serData, index);
            index += size;
            // Rejects lengths that are negative or longer than the bytes left after the 8-byte
            // header; for example, 12 input bytes with a count of 5 leave only 4 bytes, so this
            // throws.
            if (count < 0 || count > serData.Length - index) {
                throw new ArgumentException("Payload length does not match the serialized data.", "serData");
            }
            byte[] dataArray = new byte[count];
            Array.Copy(serData, index, dataArray, 0, count);
            MessagePack result = new MessagePack();
            result.InnerType = type;
            result.DataSize = count;
            result.Data = dataArray;
            return result;
        }
    }
}
