/*
 * Carries an error code, two integers and an optional nested GhostMonster message, and converts
 * them to and from protobuf bytes with the SilentOrbit ProtocolParser. The three readers share one
 * key switch and differ only in where they stop: at end of stream, at a varint length prefix, or
 * at a length the caller gives. The remaining overloads create an instance or wrap a byte array,
 * then hand off to those readers. The nested message is read through
 * GhostMonster.DeserializeLengthDelimited and written with its own length prefix. Fields absent
 * from the input keep whatever value the target instance already had.
 */
namespace Msg
{
    [global::System.Serializable]
    public class GhostMonsterFormationChangeS2C
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrCode { get; set; }
        /// <summary>
        /// 炼魂兽id
        /// </summary>
        public int GhostMonsterId { get; set; }
        /// <summary>
        /// 编组类型
        /// </summary>
        public int FormationType { get; set; }
        /// <summary>
        /// 炼魂兽数据
        /// </summary>
        public GhostMonster GhostMonster { get; set; }
        /// <summary>
        /// Fields 1 to 3 are varints with keys 8, 16 and 24. Field 4 is length-delimited, which is
        /// wire type 2, so its key is 4&lt;&lt;3|2 = 34.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int GhostMonsterIdFieldID = 2;
        public const int FormationTypeFieldID = 3;
        public const int GhostMonsterFieldID = 4;
        public static GhostMonsterFormationChangeS2C Deserialize(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterFormationChangeS2C();
            Deserialize(stream, instance);
            return instance;
        }
        public static GhostMonsterFormationChangeS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterFormationChangeS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static GhostMonsterFormationChangeS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new GhostMonsterFormationChangeS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The buffer overloads read the whole array with the end-of-stream reader, so the array
        /// must contain one message with no length prefix.
        /// </summary>
        public static GhostMonsterFormationChangeS2C Deserialize(byte[] buffer)
        {
            var instance = new GhostMonsterFormationChangeS2C();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GhostMonsterFormationChangeS2C Deserialize(byte[] buffer, GhostMonsterFormationChangeS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GhostMonsterFormationChangeS2C Deserialize(global::System.IO.Stream stream, GhostMonsterFormationChangeS2C instance)
        {
            // Stops only when ReadByte returns -1, so every byte left in the stream is treated as
            // part of this message.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // Key 34 carries a length-prefixed GhostMonster. If the property already holds an
                // object, the bytes are read into that object, so a second field 4 updates it
                // instead of replacing it. The fully qualified name refers to the type, not to
                // this class's property of the same name.
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                    continue;
                    // Key bytes not matched above go to ReadKey, which decodes the full key from
                    // this first byte plus any bytes that follow. Field 0 throws because protobuf
                    // never assigns it. Any other unknown field is skipped with SkipKey, and
                    // reading goes on with the next key.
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
        public static GhostMonsterFormationChangeS2C DeserializeLengthDelimited(global::System.IO.Stream stream, GhostMonsterFormationChangeS2C instance)
        {
            // The prefix gives the body length, counted from the position just after the prefix.
            // For example, a prefix of 12 whose read ends at position 3 means the body runs up to
            // position 15. Reading Position requires a stream that exposes it.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Reaching end of stream before the limit means the data is truncated, so this
                // throws.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // The nested reader consumes its own length prefix and stops at its own limit. In
                // well-formed data that leaves the position just after the nested message, still
                // inside this message's limit.
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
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
            // A value that ran past the limit leaves the position beyond it. That is reported here
            // so it does not corrupt whatever data follows.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static GhostMonsterFormationChangeS2C DeserializeLength(global::System.IO.Stream stream, int length, GhostMonsterFormationChangeS2C instance)
        {
            // The caller gives the body length directly. The loop, the nested-message handling and
            // the limit check are the same as in the prefixed reader.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.FormationType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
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
        /// Scalar fields are always written, even when zero, as a key byte followed by a varint.
        /// Each int is widened to ulong with sign extension, so a negative error code such as -1
        /// takes ten bytes.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GhostMonsterFormationChangeS2C instance)
        {
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte((byte)16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
            stream.WriteByte((byte)24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FormationType);
            // A null GhostMonster writes nothing for field 4. Readers then leave the property at
            // its existing value, which is null on a fresh instance.
            if (instance.GhostMonster != null)
            {
                stream.WriteByte((byte)34);
                // The nested message is first serialized into a scratch MemoryStream, because its
                // byte count has to be written as a prefix before its bytes. GetBuffer returns the
                // internal array, which may be longer than the data, so only size bytes are
                // copied. For example, a 20-byte nested body writes key 34, then the varint 20,
                // then those 20 bytes.
                using (var msInstanceLengthCalculator = new global::System.IO.MemoryStream())
                {
                    global::Msg.GhostMonster.Serialize(msInstanceLengthCalculator, instance.GhostMonster);
                    uint size = (uint)msInstanceLengthCalculator.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                    stream.Write(msInstanceLengthCalculator.GetBuffer(), 0, (int)size);
                }
            }
        }
        /// <summary>
        /// ToArray returns only the written bytes, in the form the byte-array Deserialize overloads
        /// read.
        /// </summary>
        public static byte[] SerializeToBytes(GhostMonsterFormationChangeS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
