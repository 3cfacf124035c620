/*
 * Carries three integers as a protobuf message and converts them to and from bytes with the
 * SilentOrbit ProtocolParser helpers. There are three readers that share one key switch and differ
 * only in where they stop: at end of stream, at a length read from a varint prefix, or at a length
 * the caller passes. The other Deserialize overloads create an instance or wrap a byte array in a
 * MemoryStream, then hand off to those readers. A reader assigns a property only when that
 * property's key appears, so an instance passed in keeps its values for fields the input lacks.
 * Serialize writes all three fields in field-number order, zeros included.
 */
namespace Msg
{
    [global::System.Serializable]
    public class GhostMonsterFormationChange
    {
        public int GhostMonsterId { get; set; }
        /// <summary>
        /// 编组类型
        /// </summary>
        public int FormationType { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Each key byte in the switches below is the field number shifted left three bits, with
        /// the wire type in the low three bits. For varints the wire type is 0, so field 1 gives
        /// 1&lt;&lt;3|0 = 8, field 2 gives 16 and field 3 gives 24.
        /// </summary>
        public const int GhostMonsterIdFieldID = 1;
        public const int FormationTypeFieldID = 2;
        public const int TypeFieldID = 3;
        public static GhostMonsterFormationChange Deserialize(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterFormationChange();
            Deserialize(stream, instance);
            return instance;
        }
        public static GhostMonsterFormationChange DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterFormationChange();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static GhostMonsterFormationChange DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new GhostMonsterFormationChange();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The MemoryStream is disposed after reading. This path uses the end-of-stream reader, so
        /// the array must hold exactly one message with no length prefix.
        /// </summary>
        public static GhostMonsterFormationChange Deserialize(byte[] buffer)
        {
            var instance = new GhostMonsterFormationChange();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Fills the given instance instead of a new one. Properties whose keys are absent from the
        /// buffer keep their earlier values.
        /// </summary>
        public static GhostMonsterFormationChange Deserialize(byte[] buffer, GhostMonsterFormationChange instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GhostMonsterFormationChange Deserialize(global::System.IO.Stream stream, GhostMonsterFormationChange instance)
        {
            // Reads key bytes until ReadByte returns -1 at end of stream. This reader therefore
            // consumes everything left in the stream and fits only a message that is the last
            // content of that stream.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                // Key 8 is field 1 as a varint. In an unchecked context the 64-bit value is
                // truncated to int, which restores negative values: -1 was written as the ulong
                // 18446744073709551615 in ten bytes and reads back as -1.
                case 8:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    // Any other key byte goes to ReadKey, which decodes the full key starting from
                    // this byte; this covers keys for field numbers above 15 that need more than
                    // one byte. Field number 0 is never valid in protobuf and throws. Any other
                    // unknown field is passed to SkipKey, which moves past its value so the loop
                    // can read the next key.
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
        public static GhostMonsterFormationChange DeserializeLengthDelimited(global::System.IO.Stream stream, GhostMonsterFormationChange instance)
        {
            // The prefix counts the body bytes after itself, so adding the position just after the
            // prefix gives the absolute end. For example, a prefix of 6 read with the stream then
            // at position 10 gives a limit of 16. This needs a stream whose Position can be read.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Hitting end of stream inside the limit means the prefix promised more bytes than
                // exist. The unbounded reader breaks in that case, but this one throws.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            // A field whose value runs across the limit leaves the position beyond it. This check
            // turns that into an error instead of quietly reading into the data that follows.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static GhostMonsterFormationChange DeserializeLength(global::System.IO.Stream stream, int length, GhostMonsterFormationChange instance)
        {
            // Uses the same bounded loop as the length-delimited reader, but the caller supplies
            // the body length and no prefix is read. With a length of 0 the loop never runs and
            // the instance comes back unchanged.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// Writes each field as its key byte followed by a varint, in field order, and does not
        /// skip zeros. A default instance therefore still produces the six bytes 8, 0, 16, 0, 24,
        /// 0. Casting an int to ulong sign-extends it, so a negative value takes ten varint bytes.
        /// No length prefix is written, so one must be added before the output can be read back
        /// with DeserializeLengthDelimited.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GhostMonsterFormationChange instance)
        {
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
            stream.WriteByte((byte)16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FormationType);
            stream.WriteByte((byte)24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
        }
        /// <summary>
        /// ToArray copies only the written bytes, giving exactly the message body that the
        /// byte-array Deserialize overloads expect.
        /// </summary>
        public static byte[] SerializeToBytes(GhostMonsterFormationChange instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
