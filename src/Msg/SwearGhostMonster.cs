/*
 * Wraps one integer, SwearTimes, as a protobuf message with field number 1 and converts it to and
 * from bytes using the SilentOrbit ProtocolParser. Readers stop at end of stream, at a varint
 * length prefix, or at a length the caller gives. The other overloads create an instance or wrap a
 * byte array, then hand off to those readers. Serialize always writes the field, so even a count
 * of zero produces the two bytes 8 and 0.
 */
namespace Msg
{
    [global::System.Serializable]
    public class SwearGhostMonster
    {
        public int SwearTimes { get; set; }
        /// <summary>
        /// The key byte for this field is 1&lt;&lt;3 | 0 = 8, meaning a varint.
        /// </summary>
        public const int SwearTimesFieldID = 1;
        public static SwearGhostMonster Deserialize(global::System.IO.Stream stream)
        {
            var instance = new SwearGhostMonster();
            Deserialize(stream, instance);
            return instance;
        }
        public static SwearGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new SwearGhostMonster();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static SwearGhostMonster DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new SwearGhostMonster();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Reads the whole array as one message with no length prefix. The MemoryStream is disposed
        /// once reading ends.
        /// </summary>
        public static SwearGhostMonster Deserialize(byte[] buffer)
        {
            var instance = new SwearGhostMonster();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SwearGhostMonster Deserialize(byte[] buffer, SwearGhostMonster instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SwearGhostMonster Deserialize(global::System.IO.Stream stream, SwearGhostMonster instance)
        {
            // Ends only at end of stream, so all remaining bytes are read as this message. If key
            // 8 appears twice, the later value wins.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                // Truncating the ulong varint to int in an unchecked context gives back negative
                // values that were sign-extended when written.
                case 8:
                    instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    // Other key bytes are decoded by ReadKey. Field 0 throws as invalid, and any
                    // other field is passed to SkipKey so reading can go on.
                    default:
                        {
                            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0)
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        }
                        continue;
                }
            }
            return instance;
        }
        public static SwearGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream, SwearGhostMonster instance)
        {
            // The prefix length plus the current position gives the absolute end. For example, a
            // prefix of 2 whose read ends at position 1 sets the limit to 3, which covers exactly
            // the bytes 8 and a one-byte value.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // End of stream before the limit means the data is shorter than its prefix said,
                // so this throws.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                        {
                            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0)
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        }
                        continue;
                }
            }
            // A value that ran past the limit leaves the position beyond it, and that is reported
            // as an error here.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static SwearGhostMonster DeserializeLength(global::System.IO.Stream stream, int length, SwearGhostMonster instance)
        {
            // The length comes from the caller instead of a prefix. Otherwise this is the same
            // bounded loop and limit check.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                        {
                            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0)
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        }
                        continue;
                }
            }
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// Writes key 8 and then SwearTimes as a varint, with no length prefix. For example, a
        /// value of 300 becomes the bytes 8, 172, 2.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, SwearGhostMonster instance)
        {
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SwearTimes);
        }
        /// <summary>
        /// ToArray returns exactly the written bytes, which the byte-array Deserialize reads back.
        /// </summary>
        public static byte[] SerializeToBytes(SwearGhostMonster instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
