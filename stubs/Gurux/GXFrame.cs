// Stand-in for the DLMS library: the frame both sides exchange.
//   0x7E | length (4 bytes) | client address (2) | server address (4) | command (1) | fields | checksum (1) | 0x7E
// length counts the bytes from the client address to the last field; the fields are values in the
// GXCodec encoding; the checksum is the byte sum of the counted bytes. Bytes before 0x7E are skipped.
using System.Collections.Generic;

namespace Gurux.DLMS
{
    internal static class GXCommand
    {
        public const byte Aarq = 0x60, Aare = 0x61, Rlrq = 0x62, Rlre = 0x63;
        public const byte GetRequest = 0xC0, SetRequest = 0xC1, ActionRequest = 0xC3;
        public const byte GetResponse = 0xC4, SetResponse = 0xC5, ActionResponse = 0xC7;
    }

    internal sealed class GXFrame
    {
        private const byte Flag = 0x7E;
        private const int HeaderSize = 5;

        public int ClientAddress { get; private set; }
        public int ServerAddress { get; private set; }
        public byte Command { get; private set; }
        public object[] Fields { get; private set; }

        public static byte[] Build(int clientAddress, int serverAddress, byte command, params object[] fields)
        {
            List<byte> content = new List<byte>
            {
                (byte)(clientAddress >> 8), (byte)clientAddress,
                (byte)(serverAddress >> 24), (byte)(serverAddress >> 16), (byte)(serverAddress >> 8), (byte)serverAddress,
                command
            };
            foreach (object field in fields)
                GXCodec.Write(content, field);
            byte sum = 0;
            foreach (byte b in content)
                sum += b;
            List<byte> frame = new List<byte>(content.Count + HeaderSize + 2) { Flag };
            for (int i = 3; i >= 0; i--)
                frame.Add((byte)(content.Count >> (8 * i)));
            frame.AddRange(content);
            frame.Add(sum);
            frame.Add(Flag);
            return frame.ToArray();
        }

        /// <summary>
        /// Finds the first frame in data[0..count). Returns false while it is incomplete. end is the
        /// index after the frame (or after the skipped bytes); frame is null when the frame was broken.
        /// </summary>
        public static bool TryParse(byte[] data, int count, out GXFrame frame, out int end)
        {
            frame = null;
            int start = 0;
            while (start < count && data[start] != Flag)
                start++;
            end = start;
            if (count - start < HeaderSize)
                return false;
            int length = (data[start + 1] << 24) | (data[start + 2] << 16) | (data[start + 3] << 8) | data[start + 4];
            if (length < 7 || count - start < HeaderSize + length + 2)
            {
                if (length < 7)
                    end = start + 1;
                return length < 7;
            }
            int pos = start + HeaderSize;
            end = pos + length + 2;
            byte sum = 0;
            for (int i = pos; i < pos + length; i++)
                sum += data[i];
            if (sum != data[pos + length] || data[end - 1] != Flag)
                return true;
            GXFrame result = new GXFrame
            {
                ClientAddress = (data[pos] << 8) | data[pos + 1],
                ServerAddress = (data[pos + 2] << 24) | (data[pos + 3] << 16) | (data[pos + 4] << 8) | data[pos + 5],
                Command = data[pos + 6]
            };
            List<object> fields = new List<object>();
            int p = pos + 7;
            while (p < pos + length)
                fields.Add(GXCodec.Read(data, ref p));
            result.Fields = fields.ToArray();
            frame = result;
            return true;
        }
    }
}
