/*
 * Encodes and decodes a single-integer message in the protocol buffers wire format. Deserialize
 * overloads either create or reuse an instance and then run one of three loops that stop at end of
 * stream, at a varint length prefix, or at a caller-given length. Each loop reads key 8 into
 * RechargeId and skips anything else. Serialize always emits that one field, so the output is
 * never empty.
 */
namespace Msg
{
    [global::System.Serializable]
    public class StartRecharge
    {
        #region FieldID

        /// <summary>
        /// Field 1 as a varint (wire type 0) gives key byte 1 &lt;&lt; 3 | 0 = 8.
        /// </summary>
        public const int RechargeIdFieldID = 1;

        #endregion

        public StartRecharge()
        {

        }

        #region Deserialize

        /// <summary>
        /// Reads to end of stream; use the length-bounded forms when other data follows.
        /// </summary>
        public static StartRecharge Deserialize(global::System.IO.Stream stream)
        {
            StartRecharge instance = new StartRecharge();
            Deserialize(stream, instance);
            return instance;
        }

        public static StartRecharge DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            StartRecharge instance = new StartRecharge();

            DeserializeLengthDelimited(stream, instance);

            return instance;
        }

        public static StartRecharge DeserializeLength(global::System.IO.Stream stream, int length)
        {
            StartRecharge instance = new StartRecharge();

            DeserializeLength(stream, length, instance);

            return instance;
        }

        public static StartRecharge Deserialize(byte[] buffer)
        {
            StartRecharge instance = new StartRecharge();

            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        /// <summary>
        /// Merges into the given instance; if key 8 is absent, RechargeId keeps its old value.
        /// </summary>
        public static StartRecharge Deserialize(byte[] buffer, StartRecharge instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        public static StartRecharge Deserialize(global::System.IO.Stream stream, StartRecharge instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();

                // End of stream is the normal finish here; a fresh instance with no key 8 keeps
                // RechargeId 0.
                if (keyByte == -1)
                {
                    break;
                }

                switch (keyByte)
                {
                    case 8:
                        {
                            // Read as a 64-bit varint and cast to int, which in the default
                            // unchecked context keeps the low 32 bits; a later key 8 overwrites an
                            // earlier one.
                            instance.RechargeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    // Any other key, including field 1 sent with a length-delimited wire type, is
                    // decoded by ReadKey and skipped; field 0 means corrupt input and throws.
                    default:
                        {
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);

                            uint field = key.Field;
                            if (field == 0)
                            {
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            }
                            else
                            {
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            }

                            continue;
                        }
                }
            }

            return instance;
        }

        public static StartRecharge DeserializeLengthDelimited(global::System.IO.Stream stream, StartRecharge instance)
        {
            // The varint prefix counts bytes after itself: a prefix of 2 ending at position 1
            // gives limit 3, which is exactly one key byte plus a one-byte value.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);

            limit += stream.Position;

            while (true)
            {
                // Stopping exactly at limit ends the message; going past it means the value
                // overran the declared length.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();

                // A stream that ends before limit is reported as an error, not as a normal finish.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        {
                            instance.RechargeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    default:
                        {
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);

                            uint field = key.Field;
                            if (field == 0)
                            {
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            }
                            else
                            {
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            }

                            continue;
                        }
                }
            }

            return instance;
        }

        public static StartRecharge DeserializeLength(global::System.IO.Stream stream, int length, StartRecharge instance)
        {
            // The same bounded loop with a caller-supplied length and no prefix read.
            long limit = stream.Position + length;

            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();

                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        {
                            instance.RechargeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    default:
                        {
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);

                            uint field = key.Field;
                            if (field == 0)
                            {
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            }
                            else
                            {
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            }

                            continue;
                        }
                }
            }

            return instance;
        }

        #endregion

        #region Serialize

        public static void Serialize(global::System.IO.Stream stream, StartRecharge instance)
        {
            // Always written, even when 0: RechargeId 0 gives 08 00, and 300 gives 08 AC 02. A
            // negative value is sign-extended by the cast and takes ten varint bytes.
            stream.WriteByte((byte)8);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeId);
        }

        public static byte[] SerializeToBytes(StartRecharge instance)
        {
            // ToArray copies just the written bytes out of the memory stream.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #endregion

        #region Properities

        public int RechargeId { get; set; }

        #endregion
    }
}
