/*
 * Carries an error code, an embedded CowryInfo message and a money amount, and reads and writes
 * them in the protocol-buffer wire format through the SilentOrbit ProtocolParser. Convenience
 * overloads build an instance or wrap a byte array, then hand off to three readers. These readers
 * find the message end in three ways: the end of the stream, a varint length prefix, or a length
 * given by the caller. The embedded CowryInfo is read by its own length-delimited reader, which
 * consumes its own prefix, so the outer loop resumes right after it. Serialize requires Cowry to
 * be set and writes it by first encoding it into a temporary buffer to learn its length.
 */
namespace Msg
{
    [System.Serializable]
    public class LockCowryRandomAttS2C
    {
        /// <summary>
        /// Key bytes combine these numbers with the wire type. Fields 1 and 3 are varints (keys 8
        /// and 24), and field 2 is length-delimited (wire type 2, key 18).
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int CowryFieldID = 2;
        public const int CurMoneyFieldID = 3;

        public LockCowryRandomAttS2C()
        {
        }

        public static LockCowryRandomAttS2C Deserialize(System.IO.Stream stream)
        {
            LockCowryRandomAttS2C instance = new LockCowryRandomAttS2C();
            LockCowryRandomAttS2C.Deserialize(stream, instance);
            return instance;
        }

        public static LockCowryRandomAttS2C DeserializeLengthDelimited(System.IO.Stream stream)
        {
            LockCowryRandomAttS2C instance = new LockCowryRandomAttS2C();
            LockCowryRandomAttS2C.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static LockCowryRandomAttS2C DeserializeLength(System.IO.Stream stream, int length)
        {
            LockCowryRandomAttS2C instance = new LockCowryRandomAttS2C();
            LockCowryRandomAttS2C.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Treats the whole array as one message with no length prefix.
        /// </summary>
        public static LockCowryRandomAttS2C Deserialize(byte[] buffer)
        {
            LockCowryRandomAttS2C instance = new LockCowryRandomAttS2C();
            using (var ms = new System.IO.MemoryStream(buffer))
                LockCowryRandomAttS2C.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Refills the given instance; scalars not in the buffer keep their values, and an existing
        /// Cowry is merged into rather than replaced.
        /// </summary>
        public static LockCowryRandomAttS2C Deserialize(byte[] buffer, LockCowryRandomAttS2C instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                LockCowryRandomAttS2C.Deserialize(ms, instance);
            return instance;
        }

        public static LockCowryRandomAttS2C Deserialize(System.IO.Stream stream, LockCowryRandomAttS2C instance)
        {
            while (true)
            {
                // End of stream is the normal end of an unbounded message.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key 18 is field 2 with wire type 2. When Cowry already exists, a repeated
                    // field 2 is merged into that object instead of replacing it, so values from
                    // both occurrences combine.
                    case 18:
                        if (instance.Cowry == null)
                            instance.Cowry = Msg.CowryInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.CowryInfo.DeserializeLengthDelimited(stream, instance.Cowry);
                        continue;
                    case 24:
                        instance.CurMoney = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Bytes not matched above go back to ReadKey to decode the full key, which
                    // covers multi-byte keys and unknown fields. A field number of 0 means the
                    // stream is misaligned and throws; any other field is skipped by its wire
                    // type.
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field != 0U)
                        {
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                        throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static LockCowryRandomAttS2C DeserializeLengthDelimited(System.IO.Stream stream, LockCowryRandomAttS2C instance)
        {
            // Reads the body length prefix and turns it into an absolute end position, which needs
            // a stream that supports Position.
            long limit = (long) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of bytes before the limit means the input was cut short.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Cowry == null)
                            instance.Cowry = Msg.CowryInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.CowryInfo.DeserializeLengthDelimited(stream, instance.Cowry);
                        continue;
                    case 24:
                        instance.CurMoney = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field != 0U)
                        {
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                        throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            // A nested Cowry or a varint that crossed the limit leaves Position beyond it, and
            // this check rejects such a message.
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static LockCowryRandomAttS2C DeserializeLength(System.IO.Stream stream, int length, LockCowryRandomAttS2C instance)
        {
            // Same as the length-delimited reader, but the caller gives the body length, for
            // example when an outer frame already carries it.
            long limit = stream.Position + (long) length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Cowry == null)
                            instance.Cowry = Msg.CowryInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.CowryInfo.DeserializeLengthDelimited(stream, instance.Cowry);
                        continue;
                    case 24:
                        instance.CurMoney = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field != 0U)
                        {
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                        }
                        throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static void Serialize(System.IO.Stream stream, LockCowryRandomAttS2C instance)
        {
            // ErrCode is written first, as key 8 plus a varint; zero values are written too.
            stream.WriteByte((byte) 8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ErrCode);
            // Cowry is required. The exception comes after the ErrCode bytes have already gone to
            // the stream and before the field-2 key is written.
            if (instance.Cowry == null)
                throw new System.ArgumentNullException("Cowry", "Required by proto specification.");
            stream.WriteByte((byte) 18);
            // The nested message is encoded into a temporary stream first, because its byte length
            // must come before its body. GetBuffer returns the underlying array, which can be
            // longer than the data, so only Length bytes are copied. A 3-byte CowryInfo is written
            // as 12, 03, then those 3 bytes.
            using (var memoryStream = new System.IO.MemoryStream())
            {
                Msg.CowryInfo.Serialize(memoryStream, instance.Cowry);
                uint length = (uint) memoryStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(memoryStream.GetBuffer(), 0, (int) length);
            }
            stream.WriteByte((byte) 24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.CurMoney);
        }

        public static byte[] SerializeToBytes(LockCowryRandomAttS2C instance)
        {
            // Returns the unprefixed message bytes; ToArray copies only what was written.
            using (var memoryStream = new System.IO.MemoryStream())
            {
                LockCowryRandomAttS2C.Serialize(memoryStream, instance);
                return memoryStream.ToArray();
            }
        }

        public int ErrCode { get; set; }

        /// <summary>
        /// Must be non-null before Serialize. After a read it stays null if field 2 was absent and
        /// no Cowry was there before.
        /// </summary>
        public Msg.CowryInfo Cowry { get; set; }

        public int CurMoney { get; set; }
    }
}
