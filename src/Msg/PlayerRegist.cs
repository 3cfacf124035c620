/*
 * Encodes and decodes a nine-field registration message in the protocol buffers wire format: four
 * strings, one nested DeviceInfo and four integers. The Deserialize overloads funnel into three
 * loops that stop at end of stream, at a varint length prefix, or at a caller-given length. Each
 * loop switches on the one-byte key of every known field and skips unknown ones. Serialize writes
 * all nine fields in ascending field order, throwing on a null string or DeviceInfo, so the
 * strings and DeviceInfo are required on the write side but optional on the read side.
 */
namespace Msg
{
    [global::System.Serializable]
    public class PlayerRegist
    {
        #region FieldID

        /// <summary>
        /// Each key byte in the loops is field number &lt;&lt; 3 | wire type, with wire type 2 for
        /// the strings and DeviceInfo and 0 for the integers: field 1 gives 10, field 4 gives 34,
        /// field 5 gives 40 and field 9 gives 72.
        /// </summary>
        public const int PlatformIdFieldID = 1;
        public const int PlatformUserIdFieldID = 2;
        public const int UNameFieldID = 3;
        public const int DeviceInfoFieldID = 4;
        public const int SexFieldID = 5;
        public const int HeadIdFieldID = 6;
        public const int ChannelIdFieldID = 7;
        public const int ServerIdFieldID = 8;
        public const int LanguageIdFieldID = 9;

        #endregion

        public PlayerRegist()
        {

        }

        #region Deserialize

        /// <summary>
        /// Reads to end of stream; when more data follows the message, use the length-bounded
        /// forms.
        /// </summary>
        public static PlayerRegist Deserialize(global::System.IO.Stream stream)
        {
            PlayerRegist instance = new PlayerRegist();
            Deserialize(stream, instance);
            return instance;
        }

        public static PlayerRegist DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            PlayerRegist instance = new PlayerRegist();

            DeserializeLengthDelimited(stream, instance);

            return instance;
        }

        public static PlayerRegist DeserializeLength(global::System.IO.Stream stream, int length)
        {
            PlayerRegist instance = new PlayerRegist();

            DeserializeLength(stream, length, instance);

            return instance;
        }

        public static PlayerRegist Deserialize(byte[] buffer)
        {
            PlayerRegist instance = new PlayerRegist();

            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        /// <summary>
        /// Merges into the passed instance: fields absent from the buffer keep whatever values the
        /// instance already had.
        /// </summary>
        public static PlayerRegist Deserialize(byte[] buffer, PlayerRegist instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }

            return instance;
        }

        public static PlayerRegist Deserialize(global::System.IO.Stream stream, PlayerRegist instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();

                // End of stream is the normal finish here; on a new instance, fields never seen
                // stay null for strings and DeviceInfo and 0 for the integers.
                if (keyByte == -1)
                {
                    break;
                }

                switch (keyByte)
                {
                    // String fields are length-prefixed UTF-8; if the same field appears twice,
                    // the later value overwrites the earlier one.
                    case 10:
                        {
                            instance.PlatformId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 18:
                        {
                            instance.PlatformUserId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 26:
                        {
                            instance.UName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 34:
                        {

                            // A repeated DeviceInfo field merges into the existing object instead
                            // of replacing it.
                            if (instance.DeviceInfo == null)
                                instance.DeviceInfo = global::Msg.DeviceInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.DeviceInfo.DeserializeLengthDelimited(stream, instance.DeviceInfo);

                            continue;
                        }
                    case 40:
                        {
                            // The varint is read as 64 bits and cast to int, which in the default
                            // unchecked context keeps the low 32 bits, so a negative value that
                            // Serialize sign-extended to 64 bits comes back unchanged.
                            instance.Sex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 48:
                        {
                            instance.HeadId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 58:
                        {
                            instance.ChannelId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 64:
                        {
                            instance.ServerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 72:
                        {
                            instance.LanguageId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    // Any key not in the cases above, including a known field number sent with a
                    // different wire type, is fully decoded by ReadKey and skipped; only field 0
                    // is rejected as a sign of a corrupt stream.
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

        public static PlayerRegist DeserializeLengthDelimited(global::System.IO.Stream stream, PlayerRegist instance)
        {
            // The prefix is a varint byte count made absolute by adding the Position after it.
            // Example: a prefix of 40 that ends at position 3 gives a limit of 43.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);

            limit += stream.Position;

            while (true)
            {
                // Stopping exactly at limit ends the message; overshooting means a field ran past
                // the declared size, and that is rejected.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();

                // Running out of data before limit is an error in the bounded forms.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 10:
                        {
                            instance.PlatformId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 18:
                        {
                            instance.PlatformUserId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 26:
                        {
                            instance.UName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 34:
                        {

                            if (instance.DeviceInfo == null)
                                instance.DeviceInfo = global::Msg.DeviceInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.DeviceInfo.DeserializeLengthDelimited(stream, instance.DeviceInfo);

                            continue;
                        }
                    case 40:
                        {
                            instance.Sex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 48:
                        {
                            instance.HeadId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 58:
                        {
                            instance.ChannelId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 64:
                        {
                            instance.ServerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 72:
                        {
                            instance.LanguageId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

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

        public static PlayerRegist DeserializeLength(global::System.IO.Stream stream, int length, PlayerRegist instance)
        {
            // The caller supplies the byte count, so no prefix is read; the loop is otherwise the
            // same as in DeserializeLengthDelimited.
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
                            instance.PlatformId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 18:
                        {
                            instance.PlatformUserId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 26:
                        {
                            instance.UName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 34:
                        {

                            if (instance.DeviceInfo == null)
                                instance.DeviceInfo = global::Msg.DeviceInfo.DeserializeLengthDelimited(stream);
                            else
                                global::Msg.DeviceInfo.DeserializeLengthDelimited(stream, instance.DeviceInfo);

                            continue;
                        }
                    case 40:
                        {
                            instance.Sex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 48:
                        {
                            instance.HeadId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 58:
                        {
                            instance.ChannelId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);

                            continue;
                        }
                    case 64:
                        {
                            instance.ServerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

                            continue;
                        }
                    case 72:
                        {
                            instance.LanguageId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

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

        public static void Serialize(global::System.IO.Stream stream, PlayerRegist instance)
        {
            // Each required field is checked just before it is written, so a null later in the
            // list throws after earlier fields are already on the stream. A caller writing to a
            // shared stream is left with partial output, while SerializeToBytes only loses its own
            // memory stream.
            if (instance.PlatformId == null)
                throw new global::System.ArgumentNullException("PlatformId", "Required by proto specification.");

            stream.WriteByte((byte)10);

            // WriteBytes puts a varint length before the UTF-8 bytes, which is the
            // length-delimited form that ReadString consumes on the way back.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlatformId));
            if (instance.PlatformUserId == null)
                throw new global::System.ArgumentNullException("PlatformUserId", "Required by proto specification.");

            stream.WriteByte((byte)18);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlatformUserId));
            if (instance.UName == null)
                throw new global::System.ArgumentNullException("UName", "Required by proto specification.");

            stream.WriteByte((byte)26);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.UName));
            if (instance.DeviceInfo == null)
                throw new global::System.ArgumentNullException("DeviceInfo", "Required by proto specification.");

            stream.WriteByte((byte)34);

            // DeviceInfo's length must precede its bytes, so it is encoded into a scratch stream
            // first; only the first Length bytes of GetBuffer are copied because the internal
            // array may be larger.
            using (global::System.IO.MemoryStream ms4 = new global::System.IO.MemoryStream())
            {
                global::Msg.DeviceInfo.Serialize(ms4, instance.DeviceInfo);
                uint bytesToWrite4 = (uint)ms4.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesToWrite4);
                stream.Write(ms4.GetBuffer(), 0, (int)bytesToWrite4);
            }

            // Integer fields are always written, even when 0. A negative int is sign-extended by
            // the cast to ulong, so -1 takes ten varint bytes.
            stream.WriteByte((byte)40);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Sex);
            // Example: HeadId 150 is written as key 48 followed by the varint bytes 0x96 0x01.
            stream.WriteByte((byte)48);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeadId);
            if (instance.ChannelId == null)
                throw new global::System.ArgumentNullException("ChannelId", "Required by proto specification.");

            stream.WriteByte((byte)58);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.ChannelId));
            // Fields go out in ascending number, but the read loops dispatch on each key and
            // accept any order.
            stream.WriteByte((byte)64);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerId);
            stream.WriteByte((byte)72);

            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LanguageId);
        }

        public static byte[] SerializeToBytes(PlayerRegist instance)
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
        /// Required for Serialize; a null value throws ArgumentNullException before this field is
        /// written.
        /// </summary>
        public string PlatformId { get; set; }

        public string PlatformUserId { get; set; }

        public string UName { get; set; }

        /// <summary>
        /// Required for Serialize; it is written as a nested length-delimited message under key 34.
        /// </summary>
        public DeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// This and the other int properties default to 0 when absent on read and are always
        /// present in the output.
        /// </summary>
        public int Sex { get; set; }

        public int HeadId { get; set; }

        public string ChannelId { get; set; }

        public int ServerId { get; set; }

        public int LanguageId { get; set; }

        #endregion
    }
}
