/*
 * Encodes and decodes a message holding one optional nested PlayerInfo in the protocol buffers
 * wire format, using the SilentOrbit ProtocolParser helpers for varints, keys and skipping. Every
 * Deserialize overload ends in one of three loops that differ only in where they stop: at end of
 * stream, at the end given by a varint length prefix, or at a length the caller supplies. The
 * loops fill an instance field by field, so passing an existing instance merges new data into it.
 * Serialize writes the nested message behind its length, which means encoding it into a scratch
 * stream first.
 */
namespace Msg
{
    [global::System.Serializable]
    public class GetPlayerInfoS2C
    {
        #region FieldID

        /// <summary>
        /// The key byte 10 matched below is this field number shifted left by three and ORed with
        /// wire type 2 (length-delimited): 1 &lt;&lt; 3 | 2 = 10.
        /// </summary>
        public const int PlayerInfoFieldID = 1;

        #endregion

        public GetPlayerInfoS2C()
        {

        }

        #region Deserialize

        /// <summary>
        /// Reads until the stream ends, so the message must be the last data in the stream; a
        /// message framed inside a larger stream needs DeserializeLengthDelimited or
        /// DeserializeLength.
        /// </summary>
        public static GetPlayerInfoS2C Deserialize(global::System.IO.Stream stream)
        {
            GetPlayerInfoS2C instance = new GetPlayerInfoS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static GetPlayerInfoS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            GetPlayerInfoS2C instance = new GetPlayerInfoS2C();

            DeserializeLengthDelimited(stream, instance);

            return instance;
        }

        public static GetPlayerInfoS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            GetPlayerInfoS2C instance = new GetPlayerInfoS2C();

            DeserializeLength(stream, length, instance);

            return instance;
        }

        public static GetPlayerInfoS2C Deserialize(byte[] buffer)
        {
            GetPlayerInfoS2C instance = new GetPlayerInfoS2C();

            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        /// <summary>
        /// Merges into the given instance: a PlayerInfo already set is updated in place, and
        /// anything absent from the buffer keeps its old value.
        /// </summary>
        public static GetPlayerInfoS2C Deserialize(byte[] buffer, GetPlayerInfoS2C instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        public static GetPlayerInfoS2C Deserialize(global::System.IO.Stream stream, GetPlayerInfoS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();

                // ReadByte returns -1 only at end of stream, which for this unbounded overload is
                // the normal, error-free finish.
                if (keyByte == -1)
                {
                    break;
                }

                switch (keyByte)
                {
                    // Only the one-byte key for field 1 with wire type 2 is matched; field 1 sent
                    // with another wire type, such as byte 8 (wire type 0), falls to default and
                    // is skipped.
                    case 10:
                        {

                            // A repeated field 1 merges into the PlayerInfo read earlier instead
                            // of replacing it.
                            if (instance.PlayerInfo == null)
                                instance.PlayerInfo = global::Msg.PlayerInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.PlayerInfo.DeserializeLengthDelimited(stream, instance.PlayerInfo);

                            continue;
                        }
                    default:
                        {
                            // The first key byte is already consumed, so it is handed to ReadKey,
                            // which finishes decoding keys that need more than one byte (field
                            // numbers above 15) and yields field number and wire type.
                            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);

                            uint field = key.Field;
                            // Field 0 cannot occur in valid input, so it signals a misaligned or
                            // corrupt stream; any other unknown field is skipped by its wire type
                            // so later fields still parse.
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

        public static GetPlayerInfoS2C DeserializeLengthDelimited(global::System.IO.Stream stream, GetPlayerInfoS2C instance)
        {
            // The varint prefix is a byte count; adding the Position after the prefix gives the
            // absolute end. Example: a prefix of 5 read from position 0 leaves Position at 1, so
            // limit is 6. The stream must support Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);

            limit += stream.Position;

            while (true)
            {
                // Landing exactly on limit ends the message; being past it means a field's own
                // length ran over the declared end, and that is rejected.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();

                // Within a declared length, the stream running out is an error, unlike the
                // unbounded Deserialize where it is the normal finish.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 10:
                        {

                            if (instance.PlayerInfo == null)
                                instance.PlayerInfo = global::Msg.PlayerInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.PlayerInfo.DeserializeLengthDelimited(stream, instance.PlayerInfo);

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

        public static GetPlayerInfoS2C DeserializeLength(global::System.IO.Stream stream, int length, GetPlayerInfoS2C instance)
        {
            // Same loop as DeserializeLengthDelimited, except the caller supplies the byte count,
            // so no prefix is read.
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
                    case 10:
                        {

                            if (instance.PlayerInfo == null)
                                instance.PlayerInfo = global::Msg.PlayerInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.PlayerInfo.DeserializeLengthDelimited(stream, instance.PlayerInfo);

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

        public static void Serialize(global::System.IO.Stream stream, GetPlayerInfoS2C instance)
        {

            // A null PlayerInfo writes nothing, so an empty instance serializes to zero bytes, and
            // reading those back leaves PlayerInfo null.
            if (instance.PlayerInfo != null)
            {
                stream.WriteByte((byte)10);

                // The nested length has to precede its bytes, so PlayerInfo is encoded into a
                // scratch stream first to learn its size.
                using (global::System.IO.MemoryStream ms2 = new global::System.IO.MemoryStream())
                {
                    global::Msg.PlayerInfo.Serialize(ms2, instance.PlayerInfo);
                    uint bytesToWrite2 = (uint)ms2.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesToWrite2);
                    // GetBuffer exposes the stream's internal array, which can be longer than the
                    // data, so only the first Length bytes are copied.
                    stream.Write(ms2.GetBuffer(), 0, (int)bytesToWrite2);
                }
            }
        }

        public static byte[] SerializeToBytes(GetPlayerInfoS2C instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #endregion

        #region Properities

        /// <summary>
        /// Null means the field is absent; it is the only member this message reads or writes.
        /// </summary>
        public PlayerInfo PlayerInfo { get; set; }

        #endregion
    }
}
