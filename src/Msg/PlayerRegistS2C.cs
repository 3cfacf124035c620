/*
 * Encodes and decodes a reply carrying an error code, a uid and an optional token in the protocol
 * buffers wire format. The Deserialize overloads create or reuse an instance and end in one of
 * three loops that stop at end of stream, at a varint length prefix, or at a caller-given length.
 * Each loop dispatches on one-byte keys and skips unknown fields. Serialize always writes the two
 * integers and writes Token only when it is non-null.
 */
namespace Msg
{
    [global::System.Serializable]
    public class PlayerRegistS2C
    {
        #region FieldID

        /// <summary>
        /// The keys matched below are field &lt;&lt; 3 | wire type: 8 and 16 are fields 1 and 2 as
        /// varints (wire type 0), and 26 is field 3 as length-delimited (wire type 2).
        /// </summary>
        public const int ErrorCodeFieldID = 1;
        public const int UidFieldID = 2;
        public const int TokenFieldID = 3;

        #endregion

        public PlayerRegistS2C()
        {

        }

        #region Deserialize

        /// <summary>
        /// Reads to end of stream, so this message must be the last data in the stream.
        /// </summary>
        public static PlayerRegistS2C Deserialize(global::System.IO.Stream stream)
        {
            PlayerRegistS2C instance = new PlayerRegistS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static PlayerRegistS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            PlayerRegistS2C instance = new PlayerRegistS2C();

            DeserializeLengthDelimited(stream, instance);

            return instance;
        }

        public static PlayerRegistS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            PlayerRegistS2C instance = new PlayerRegistS2C();

            DeserializeLength(stream, length, instance);

            return instance;
        }

        public static PlayerRegistS2C Deserialize(byte[] buffer)
        {
            PlayerRegistS2C instance = new PlayerRegistS2C();

            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        /// <summary>
        /// Merges into the given instance: fields missing from the buffer keep their current
        /// values.
        /// </summary>
        public static PlayerRegistS2C Deserialize(byte[] buffer, PlayerRegistS2C instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        public static PlayerRegistS2C Deserialize(global::System.IO.Stream stream, PlayerRegistS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();

                // End of stream is the normal way out of this unbounded loop.
                if (keyByte == -1)
                {
                    break;
                }

                switch (keyByte)
                {
                    case 8:
                        {
                            // The 64-bit varint is cast to int; in the default unchecked context
                            // only the low 32 bits survive, which restores negative values that
                            // were sign-extended on write.
                            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 16:
                        {
                            instance.Uid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 26:
                        {
                            // Token stays null on a new instance when key 26 never appears, so
                            // null after reading means the sender omitted it.
                            instance.Token = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    // Unknown keys, or a known field number with an unexpected wire type, are
                    // decoded by ReadKey and skipped; field 0 is rejected as corrupt input.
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

        public static PlayerRegistS2C DeserializeLengthDelimited(global::System.IO.Stream stream, PlayerRegistS2C instance)
        {
            // Prefix plus the Position after it gives the absolute end; a prefix of 7 ending at
            // position 2 gives limit 9.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);

            limit += stream.Position;

            while (true)
            {
                // Landing exactly on limit ends the message; overshooting means a field ran past
                // the declared size.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();

                // Within a declared length, end of stream before limit is an error.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        {
                            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 16:
                        {
                            instance.Uid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 26:
                        {
                            instance.Token = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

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

        public static PlayerRegistS2C DeserializeLength(global::System.IO.Stream stream, int length, PlayerRegistS2C instance)
        {
            // Same bounded loop, with the byte count supplied by the caller and no prefix read.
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
                            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 16:
                        {
                            instance.Uid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 26:
                        {
                            instance.Token = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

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

        public static void Serialize(global::System.IO.Stream stream, PlayerRegistS2C instance)
        {
            // ErrorCode and Uid are written even when 0. Example: ErrorCode 0 and Uid 5 with a
            // null Token serialize to the bytes 08 00 10 05.
            stream.WriteByte((byte)8);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
            stream.WriteByte((byte)16);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
            // Null writes no key at all, while an empty string writes key 26 followed by a zero
            // length, so the two remain distinguishable after a round trip.
            if (instance.Token != null)
            {
                stream.WriteByte((byte)26);

                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Token));
            }
        }

        public static byte[] SerializeToBytes(PlayerRegistS2C instance)
        {
            // ToArray returns only the bytes written, not the memory stream's larger internal
            // buffer.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #endregion

        #region Properities

        public int ErrorCode { get; set; }

        public int Uid { get; set; }

        /// <summary>
        /// Optional: null means absent, and it is the only member Serialize may leave out.
        /// </summary>
        public string Token { get; set; }

        #endregion
    }
}
