// Stand-in for the SilentOrbit ProtocolBuffers runtime: varint, key and length-delimited reading and writing.
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// Reads and writes protobuf keys, base-128 varints and length-prefixed bytes and strings on a
    /// Stream.
    /// </summary>
    public static class ProtocolParser
    {
        public static Key ReadKey(Stream stream)
        {
            uint n = ReadUInt32(stream);
            return new Key(n >> 3, (Wire)(n & 0x07));
        }

        /// <summary>
        /// Builds the key whose first varint byte was already read by the caller.
        /// </summary>
        public static Key ReadKey(byte firstByte, Stream stream)
        {
            if (firstByte < 128)
            {
                return new Key((uint)(firstByte >> 3), (Wire)(firstByte & 0x07));
            }
            uint fieldId = ((uint)ReadUInt32(stream) << 4) | ((uint)(firstByte >> 3) & 0x0F);
            return new Key(fieldId, (Wire)(firstByte & 0x07));
        }

        public static void WriteKey(Stream stream, Key key)
        {
            WriteUInt32(stream, (key.Field << 3) | (uint)key.WireType);
        }

        /// <summary>
        /// Skips the value that follows a key whose field the reader does not know.
        /// </summary>
        public static void SkipKey(Stream stream, Key key)
        {
            switch (key.WireType)
            {
                case Wire.Varint:
                    ReadSkipVarInt(stream);
                    return;
                case Wire.Fixed64:
                    SkipBytes(stream, 8);
                    return;
                case Wire.LengthDelimited:
                    SkipBytes(stream, ReadUInt32(stream));
                    return;
                case Wire.Fixed32:
                    SkipBytes(stream, 4);
                    return;
                default:
                    throw new ProtocolBufferException("Unknown wire type: " + key.WireType);
            }
        }

        public static void ReadSkipVarInt(Stream stream)
        {
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                if ((b & 0x80) == 0)
                {
                    return;
                }
            }
        }

        public static uint ReadUInt32(Stream stream)
        {
            uint val = 0;
            for (int n = 0; n < 5; n++)
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                // The fifth byte holds only the top four bits of a 32-bit value.
                if (n == 4 && (b & 0xF0) != 0)
                {
                    throw new ProtocolBufferException("Got larger VarInt than 32bit unsigned");
                }
                val |= (uint)(b & 0x7F) << (7 * n);
                if ((b & 0x80) == 0)
                {
                    return val;
                }
            }
            throw new ProtocolBufferException("Got larger VarInt than 32bit unsigned");
        }

        public static void WriteUInt32(Stream stream, uint val)
        {
            WriteUInt64(stream, val);
        }

        public static ulong ReadUInt64(Stream stream)
        {
            ulong val = 0;
            for (int n = 0; n < 10; n++)
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                if (n == 9 && (b & 0xFE) != 0)
                {
                    throw new ProtocolBufferException("Got larger VarInt than 64 bit unsigned");
                }
                val |= (ulong)(b & 0x7F) << (7 * n);
                if ((b & 0x80) == 0)
                {
                    return val;
                }
            }
            throw new ProtocolBufferException("Got larger VarInt than 64 bit unsigned");
        }

        public static void WriteUInt64(Stream stream, ulong val)
        {
            while (val >= 0x80)
            {
                stream.WriteByte((byte)(val | 0x80));
                val >>= 7;
            }
            stream.WriteByte((byte)val);
        }

        public static bool ReadBool(Stream stream)
        {
            // Decodes a whole varint and takes any nonzero value as true, where the SilentOrbit
            // runtime reads one byte and throws on anything but 0 or 1.
            return ReadUInt64(stream) != 0;
        }

        public static void WriteBool(Stream stream, bool val)
        {
            stream.WriteByte(val ? (byte)1 : (byte)0);
        }

        public static byte[] ReadBytes(Stream stream)
        {
            int length = (int)ReadUInt32(stream);
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int r = stream.Read(buffer, read, length - read);
                if (r == 0)
                {
                    throw new ProtocolBufferException("Expected " + (length - read) + " got " + read);
                }
                read += r;
            }
            return buffer;
        }

        public static void WriteBytes(Stream stream, byte[] val)
        {
            WriteUInt32(stream, (uint)val.Length);
            stream.Write(val, 0, val.Length);
        }

        public static string ReadString(Stream stream)
        {
            return Encoding.UTF8.GetString(ReadBytes(stream));
        }

        public static void WriteString(Stream stream, string val)
        {
            WriteBytes(stream, Encoding.UTF8.GetBytes(val));
        }

        private static void SkipBytes(Stream stream, long length)
        {
            if (stream.CanSeek)
            {
                stream.Seek(length, SeekOrigin.Current);
                return;
            }
            byte[] buffer = new byte[4096];
            while (length > 0)
            {
                int r = stream.Read(buffer, 0, (int)System.Math.Min(buffer.Length, length));
                if (r == 0)
                {
                    throw new EndOfStreamException();
                }
                length -= r;
            }
        }
    }
}
