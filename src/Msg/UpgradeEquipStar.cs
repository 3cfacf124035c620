/*
 * Encodes and decodes a one-field request carrying an equipment instance id as a protobuf varint
 * in field 1. The stream and buffer overloads all reach ReadField, through either the read-to-end
 * loop or the length-limited ReadUntil, and Serialize writes the single key and value.
 */
namespace Msg
{
    [global::System.Serializable]
    public class UpgradeEquipStar
    {
        public UpgradeEquipStar() {}

        /// <summary>
        /// Field 1 with varint wire type 0 gives key byte 8, which is hard-coded in ReadField and
        /// Serialize.
        /// </summary>
        public const int EquipInstIdFieldID = 1;

        private int _equipInstId;
        public int EquipInstId
        {
            get { return _equipInstId; }
            set { _equipInstId = value; }
        }

        public static UpgradeEquipStar Deserialize(global::System.IO.Stream stream)
        {
            UpgradeEquipStar result = new UpgradeEquipStar();
            Deserialize(stream, result);
            return result;
        }

        public static UpgradeEquipStar DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            UpgradeEquipStar result = new UpgradeEquipStar();
            DeserializeLengthDelimited(stream, result);
            return result;
        }

        public static UpgradeEquipStar DeserializeLength(global::System.IO.Stream stream, int length)
        {
            UpgradeEquipStar result = new UpgradeEquipStar();
            DeserializeLength(stream, length, result);
            return result;
        }

        public static UpgradeEquipStar Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new UpgradeEquipStar());
        }

        public static UpgradeEquipStar Deserialize(byte[] buffer, UpgradeEquipStar instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(memory, instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads until the stream ends, so this form expects the message to fill the whole stream.
        /// </summary>
        public static UpgradeEquipStar Deserialize(global::System.IO.Stream stream, UpgradeEquipStar instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(keyByte, stream, instance);
            }
            return instance;
        }

        public static UpgradeEquipStar DeserializeLengthDelimited(global::System.IO.Stream stream, UpgradeEquipStar instance)
        {
            // The length prefix plus the current position gives the absolute end; for example, a
            // prefix of 2 read with the stream at position 1 gives a limit of 3.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        public static UpgradeEquipStar DeserializeLength(global::System.IO.Stream stream, int length, UpgradeEquipStar instance)
        {
            return ReadUntil(stream, stream.Position + length, instance);
        }

        private static UpgradeEquipStar ReadUntil(global::System.IO.Stream stream, long limit, UpgradeEquipStar instance)
        {
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(keyByte, stream, instance);
            }
            // Overshooting the limit means a field value ran past the message body.
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
            return instance;
        }

        private static void ReadField(int keyByte, global::System.IO.Stream stream, UpgradeEquipStar instance)
        {
            // Key 8 is the id. Any other key is decoded and its value skipped, and field number 0
            // is rejected as a sign of a broken stream.
            if (keyByte == 8)
            {
                // Truncating the 64-bit varint to int restores negative ids, which Serialize
                // writes sign-extended as 10-byte varints.
                instance.EquipInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                return;
            }
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }

        public static void Serialize(global::System.IO.Stream stream, UpgradeEquipStar instance)
        {
            // The id is always written, even when zero. For example, an id of 300 encodes as 08 AC
            // 02: the low 7 bits with the continuation bit give AC, and 300 >> 7 = 2 gives 02.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EquipInstId);
        }

        public static byte[] SerializeToBytes(UpgradeEquipStar instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                return memory.ToArray();
            }
        }
    }
}
