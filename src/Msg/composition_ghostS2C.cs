/*
 * Encodes and decodes two protocol buffer messages by hand using the SilentOrbit ProtocolParser
 * helpers. One message carries a single integer id. The other carries an error code, an optional
 * nested Msg.GhostMonster, an optional nested Msg.Part and a coin count. Each class offers the
 * same entry points: decoding that runs to the end of the stream, decoding bounded by a length,
 * wrappers over byte arrays, and Serialize/SerializeToBytes. Every decoding loop reads one key
 * byte, hands it to ReadField, and passes keys it doesn't know to SkipUnknown, so the only state
 * involved is the instance being filled.
 */
namespace Msg
{
    /// <summary>
    /// Holds one integer, sent as field 1 with the varint wire type; an id of 0 is still written,
    /// as the two bytes 08 00.
    /// </summary>
    [global::System.Serializable]
    public class CompositionGhostMonster
    {
        /// <summary>
        /// A key byte is (field &lt;&lt; 3) | wire type, so field 1 with varint type 0 gives the 8
        /// that ReadField tests for and Serialize writes.
        /// </summary>
        public const int GhostMonsterIdFieldID = 1;

        public CompositionGhostMonster() {}

        /// <summary>
        /// Reads until the end of the stream, so the stream should hold exactly this one message;
        /// any bytes after it are parsed as further fields.
        /// </summary>
        public static CompositionGhostMonster Deserialize(global::System.IO.Stream stream)
        {
            CompositionGhostMonster instance = new CompositionGhostMonster();
            Deserialize(stream, instance);
            return instance;
        }

        public static CompositionGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            CompositionGhostMonster instance = new CompositionGhostMonster();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller gives the byte count instead of a prefix, and the read ends at the current
        /// Position plus length.
        /// </summary>
        public static CompositionGhostMonster DeserializeLength(global::System.IO.Stream stream, int length)
        {
            CompositionGhostMonster instance = new CompositionGhostMonster();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CompositionGhostMonster Deserialize(byte[] buffer)
        {
            CompositionGhostMonster instance = new CompositionGhostMonster();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        /// <summary>
        /// Fills the given instance rather than a new one, so fields absent from the buffer keep
        /// their old values and fields present overwrite them.
        /// </summary>
        public static CompositionGhostMonster Deserialize(byte[] buffer, CompositionGhostMonster instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        public static CompositionGhostMonster Deserialize(global::System.IO.Stream stream, CompositionGhostMonster instance)
        {
            while (true)
            {
                // End of stream is the only normal exit from this loop, and it is only clean when
                // it falls between fields.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // A matched key consumes its value; if the same key appears twice, the later value
                // wins.
                if (ReadField(stream, keyByte, instance))
                {
                    continue;
                }
                SkipUnknown(stream, keyByte);
            }
            return instance;
        }

        public static CompositionGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream, CompositionGhostMonster instance)
        {
            // Reads the varint length prefix, then adds Position to make the limit absolute.
            // Example: bytes 02 08 05 at position 0 give a prefix of 2 and a Position of 1, so the
            // limit is 3; DeserializeUntil reads key 8 and value 5, reaches position 3 and stops
            // with GhostMonsterId 5. The stream must report Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return DeserializeUntil(stream, limit, instance);
        }

        public static CompositionGhostMonster DeserializeLength(global::System.IO.Stream stream, int length, CompositionGhostMonster instance)
        {
            long limit = stream.Position + length;
            return DeserializeUntil(stream, limit, instance);
        }

        private static CompositionGhostMonster DeserializeUntil(global::System.IO.Stream stream, long limit, CompositionGhostMonster instance)
        {
            while (true)
            {
                // Checked before each key so that reading stops exactly at the limit; ending past
                // it, which happens when a value runs over the boundary, throws instead of quietly
                // taking bytes that follow the message.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    throw new global::System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike the unbounded Deserialize, running out of data before the limit is an
                // error, because the length promised more bytes.
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                if (ReadField(stream, keyByte, instance))
                {
                    continue;
                }
                SkipUnknown(stream, keyByte);
            }
            return instance;
        }

        private static bool ReadField(global::System.IO.Stream stream, int keyByte, CompositionGhostMonster instance)
        {
            // Compares the raw first byte, which works because a key for a field number below 16
            // fits in one varint byte.
            if (keyByte == 8)
            {
                // The value is read as 64 bits and truncated to int. A negative id survives the
                // round trip: Serialize sign-extends -1 to 0xFFFFFFFFFFFFFFFF, and the cast here
                // brings it back to -1.
                instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                return true;
            }
            return false;
        }

        private static void SkipUnknown(global::System.IO.Stream stream, int keyByte)
        {
            // ReadKey takes the first byte, which has already been consumed, reads any further key
            // bytes from the stream, and yields the field number and wire type.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 never appears in a valid message, so seeing it means the input is
            // misaligned or corrupt, and decoding stops.
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            // SkipKey consumes the value according to its wire type so that the loop resumes at
            // the next key; fields unknown to this class are dropped this way.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }

        public static void Serialize(global::System.IO.Stream stream, CompositionGhostMonster instance)
        {
            // Written without a check, so a value of zero is sent too; the ulong cast sign-extends
            // negative values to a ten-byte varint.
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
        }

        public static byte[] SerializeToBytes(CompositionGhostMonster instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, so the array has exactly the message
                // length.
                return ms.ToArray();
            }
        }
        
        private int _GhostMonsterId;
        public int GhostMonsterId
        {
            get { return _GhostMonsterId; }
            set { _GhostMonsterId = value; }
        }
    }
    
    /// <summary>
    /// Has four fields. ErrCode and CurCoin are varints and are always written. GhostMonster and
    /// Part are length-delimited nested messages that are written only when non-null, and they stay
    /// null after decoding when they are absent from the input.
    /// </summary>
    [global::System.Serializable]
    public class CompositionGhostMonsterS2C
    {
        public const int ErrCodeFieldID = 1;
        /// <summary>
        /// The key bytes follow the same rule: field 2 with wire type 2 gives (2 &lt;&lt; 3) | 2 =
        /// 18, field 3 gives 26, and CurCoin, field 4 with varint type 0, gives 32.
        /// </summary>
        public const int GhostMonsterFieldID = 2;
        public const int PartFieldID = 3;
        public const int CurCoinFieldID = 4;

        public CompositionGhostMonsterS2C() {}

        public static CompositionGhostMonsterS2C Deserialize(global::System.IO.Stream stream)
        {
            CompositionGhostMonsterS2C instance = new CompositionGhostMonsterS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static CompositionGhostMonsterS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            CompositionGhostMonsterS2C instance = new CompositionGhostMonsterS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CompositionGhostMonsterS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            CompositionGhostMonsterS2C instance = new CompositionGhostMonsterS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CompositionGhostMonsterS2C Deserialize(byte[] buffer)
        {
            CompositionGhostMonsterS2C instance = new CompositionGhostMonsterS2C();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        public static CompositionGhostMonsterS2C Deserialize(byte[] buffer, CompositionGhostMonsterS2C instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        public static CompositionGhostMonsterS2C Deserialize(global::System.IO.Stream stream, CompositionGhostMonsterS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                if (ReadField(stream, keyByte, instance))
                {
                    continue;
                }
                SkipUnknown(stream, keyByte);
            }
            return instance;
        }

        public static CompositionGhostMonsterS2C DeserializeLengthDelimited(global::System.IO.Stream stream, CompositionGhostMonsterS2C instance)
        {
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return DeserializeUntil(stream, limit, instance);
        }

        public static CompositionGhostMonsterS2C DeserializeLength(global::System.IO.Stream stream, int length, CompositionGhostMonsterS2C instance)
        {
            long limit = stream.Position + length;
            return DeserializeUntil(stream, limit, instance);
        }

        private static CompositionGhostMonsterS2C DeserializeUntil(global::System.IO.Stream stream, long limit, CompositionGhostMonsterS2C instance)
        {
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    throw new global::System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                if (ReadField(stream, keyByte, instance))
                {
                    continue;
                }
                SkipUnknown(stream, keyByte);
            }
            return instance;
        }

        private static bool ReadField(global::System.IO.Stream stream, int keyByte, CompositionGhostMonsterS2C instance)
        {
            switch (keyByte)
            {
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return true;
                case 18:
                    // When GhostMonster is already set, whether by an earlier field 2 or by an
                    // instance passed in, the new bytes merge into that object instead of
                    // replacing it.
                    if (instance.GhostMonster == null)
                    {
                        // The nested read is bounded by its own length prefix, so it stops at the
                        // end of its bytes and control comes back here for the next outer key.
                        instance.GhostMonster = Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                    }
                    return true;
                case 26:
                    // Follows the same merge-or-create rule as field 2, using the methods of
                    // Msg.Part.
                    if (instance.Part == null)
                    {
                        instance.Part = Msg.Part.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        Msg.Part.DeserializeLengthDelimited(stream, instance.Part);
                    }
                    return true;
                case 32:
                    // Truncated to int in the same way as ErrCode, so negative counts round-trip.
                    instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return true;
            }
            return false;
        }

        private static void SkipUnknown(global::System.IO.Stream stream, int keyByte)
        {
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }

        public static void Serialize(global::System.IO.Stream stream, CompositionGhostMonsterS2C instance)
        {
            // Fields are written in the order 1, 2, 3, 4, but decoding doesn't depend on that
            // order because ReadField dispatches on each key as it arrives.
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            if (instance.GhostMonster != null)
            {
                stream.WriteByte((byte)18);
                // The nested message is first written to a scratch stream, because its length
                // prefix has to come before its bytes and the length is only known once it is
                // serialized.
                using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
                {
                    Msg.GhostMonster.Serialize(ms, instance.GhostMonster);
                    uint length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    // GetBuffer returns the internal array, which can be longer than the data, so
                    // only the first length bytes are copied; this avoids the extra copy that
                    // ToArray would make.
                    stream.Write(ms.GetBuffer(), 0, (int)length);
                }
            }
            if (instance.Part != null)
            {
                stream.WriteByte((byte)26);
                using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
                {
                    Msg.Part.Serialize(ms, instance.Part);
                    uint length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(ms.GetBuffer(), 0, (int)length);
                }
            }
            stream.WriteByte((byte)32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
        }

        public static byte[] SerializeToBytes(CompositionGhostMonsterS2C instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        private int _ErrCode;
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Null means the field is absent: Serialize omits key 18, and ReadField creates a new
        /// object when the field arrives.
        /// </summary>
        private Msg.GhostMonster _GhostMonster = null;
        public Msg.GhostMonster GhostMonster
        {
            get { return _GhostMonster; }
            set { _GhostMonster = value; }
        }
        /// <summary>
        /// Null likewise means absent, so key 26 is omitted when serializing and ReadField creates
        /// a new object on decode.
        /// </summary>
        private Msg.Part _Part = null;
        public Msg.Part Part
        {
            get { return _Part; }
            set { _Part = value; }
        }
        private int _CurCoin;
        public int CurCoin
        {
            get { return _CurCoin; }
            set { _CurCoin = value; }
        }
    }
}
