/*
 * Encodes and decodes a reply message in Protocol Buffers wire format, holding an error code, a
 * type number, a list of leader records, a float, a nested Bugy, coin and food counts and a nested
 * Material. Every deserialize overload ends in either the read-to-end loop or ReadUntil, and both
 * hand each key byte to ReadField, which fills the instance. Serialize writes each field as a key
 * byte followed by its value, and nested messages go through WriteBody so that a length prefix
 * comes before them. Instances are plain mutable holders with no shared state, and any overload
 * that takes an instance fills that object in place.
 */
namespace Msg
{
    [global::System.Serializable]
    public class UpgradeBugyS2C
    {
        /// <summary>
        /// Protobuf field numbers. The key bytes used below are (field &lt;&lt; 3) | wire type, so
        /// ErrCode as field 3 with varint type 0 gives 24. ReadField and Serialize hard-code those
        /// bytes, so changing a number here alone does not change the encoding.
        /// </summary>
        public const int ErrCodeFieldID = 3;
        public const int BugyTypeFieldID = 1;
        public const int LeaderInfoFieldID = 2;
        public const int AngeryFieldID = 4;
        public const int BugyFieldID = 5;
        public const int CoinFieldID = 6;
        public const int FoodFieldID = 7;
        public const int CurMaterialFieldID = 8;

        public UpgradeBugyS2C() {}

        private int _errCode;
        public int ErrCode
        {
            get { return _errCode; }
            set { _errCode = value; }
        }
        private int _bugyType;
        public int BugyType
        {
            get { return _bugyType; }
            set { _bugyType = value; }
        }
        /// <summary>
        /// Repeated field: each key 18 read appends one element. Both read loops create an empty
        /// list when it is null, so after any deserialize it is non-null.
        /// </summary>
        private global::System.Collections.Generic.List<LeaderInfo> _leaderInfo;
        public global::System.Collections.Generic.List<LeaderInfo> LeaderInfo
        {
            get { return _leaderInfo; }
            set { _leaderInfo = value; }
        }

        /// <summary>
        /// Encoded as fixed 32-bit (wire type 5), so its key is 4 &lt;&lt; 3 | 5 = 37.
        /// </summary>
        private float _angery;
        public float Angery
        {
            get { return _angery; }
            set { _angery = value; }
        }
        private Bugy _bugy = null;
        public Bugy Bugy
        {
            get { return _bugy; }
            set { _bugy = value; }
        }
        private int _coin;
        public int Coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _food;
        public int Food
        {
            get { return _food; }
            set { _food = value; }
        }
        private Material _curMaterial = null;
        public Material CurMaterial
        {
            get { return _curMaterial; }
            set { _curMaterial = value; }
        }

        public static UpgradeBugyS2C Deserialize(global::System.IO.Stream stream)
        {
            UpgradeBugyS2C result = new UpgradeBugyS2C();
            Deserialize(stream, result);
            return result;
        }

        public static UpgradeBugyS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            UpgradeBugyS2C result = new UpgradeBugyS2C();
            DeserializeLengthDelimited(stream, result);
            return result;
        }

        public static UpgradeBugyS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            UpgradeBugyS2C result = new UpgradeBugyS2C();
            DeserializeLength(stream, length, result);
            return result;
        }

        public static UpgradeBugyS2C Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new UpgradeBugyS2C());
        }

        public static UpgradeBugyS2C Deserialize(byte[] buffer, UpgradeBugyS2C instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(memory, instance);
            }
            return instance;
        }

        /// <summary>
        /// Stops cleanly only when the stream ends between fields, so the message must fill the
        /// rest of the stream. A value cut short fails inside the field reader instead.
        /// </summary>
        public static UpgradeBugyS2C Deserialize(global::System.IO.Stream stream, UpgradeBugyS2C instance)
        {
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader(stream);
            if (instance.LeaderInfo == null)
            {
                instance.LeaderInfo = new global::System.Collections.Generic.List<LeaderInfo>();
            }
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(keyByte, stream, reader, instance);
            }
            return instance;
        }

        public static UpgradeBugyS2C DeserializeLengthDelimited(global::System.IO.Stream stream, UpgradeBugyS2C instance)
        {
            // The varint prefix gives the body size and is turned into an absolute end position.
            // For example, a prefix of 12 read with the stream then at position 3 gives a limit of
            // 15. The stream must support Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        public static UpgradeBugyS2C DeserializeLength(global::System.IO.Stream stream, int length, UpgradeBugyS2C instance)
        {
            return ReadUntil(stream, stream.Position + length, instance);
        }

        private static UpgradeBugyS2C ReadUntil(global::System.IO.Stream stream, long limit, UpgradeBugyS2C instance)
        {
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader(stream);
            if (instance.LeaderInfo == null)
            {
                instance.LeaderInfo = new global::System.Collections.Generic.List<LeaderInfo>();
            }
            // Running out of bytes before the limit throws EndOfStreamException. A field whose
            // value crosses the limit leaves Position past it, and the check below throws.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(keyByte, stream, reader, instance);
            }
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
            return instance;
        }

        private static void ReadField(int keyByte, global::System.IO.Stream stream, global::System.IO.BinaryReader reader, UpgradeBugyS2C instance)
        {
            // Single-byte keys are matched directly, so fields may arrive in any order. A repeated
            // scalar key overwrites the earlier value.
            switch (keyByte)
            {
                case 24:
                    // The varint is read as 64 bits and cast down to the low 32 bits, so a
                    // negative int written sign-extended as a 10-byte varint comes back unchanged.
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 8:
                    instance.BugyType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 18:
                    instance.LeaderInfo.Add(global::Msg.LeaderInfo.DeserializeLengthDelimited(stream));
                    return;
                case 37:
                    // Consumes exactly 4 little-endian bytes through the BinaryReader, which
                    // shares the same stream as the varint reads.
                    instance.Angery = reader.ReadSingle();
                    return;
                case 42:
                    // A second occurrence of key 42 merges into the existing Bugy rather than
                    // replacing it, which matches protobuf rules for embedded messages.
                    if (instance.Bugy == null)
                    {
                        instance.Bugy = global::Msg.Bugy.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.Bugy.DeserializeLengthDelimited(stream, instance.Bugy);
                    }
                    return;
                case 48:
                    instance.Coin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 56:
                    instance.Food = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 66:
                    if (instance.CurMaterial == null)
                    {
                        instance.CurMaterial = global::Msg.Material.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.Material.DeserializeLengthDelimited(stream, instance.CurMaterial);
                    }
                    return;
            }
            // Any other key is decoded in full, which may read further bytes for field numbers
            // above 15, and its value is skipped so unknown fields are passed over. Field number 0
            // is never valid and signals a misaligned stream.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }

        /// <summary>
        /// Scalar fields are always written, even when zero, while nested messages and list items
        /// are written only when present. Fields go out in the order shown rather than by number,
        /// which ReadField accepts.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, UpgradeBugyS2C instance)
        {
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(stream);
            stream.WriteByte(24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BugyType);
            if (instance.LeaderInfo != null)
            {
                foreach (LeaderInfo leader in instance.LeaderInfo)
                {
                    stream.WriteByte(18);
                    using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                    {
                        global::Msg.LeaderInfo.Serialize(body, leader);
                        WriteBody(stream, body);
                    }
                }
            }
            stream.WriteByte(37);
            // Writes the float as 4 bytes straight after key 37, matching the ReadSingle on the
            // read side.
            writer.Write(instance.Angery);
            if (instance.Bugy != null)
            {
                stream.WriteByte(42);
                using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                {
                    global::Msg.Bugy.Serialize(body, instance.Bugy);
                    WriteBody(stream, body);
                }
            }
            stream.WriteByte(48);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Coin);
            stream.WriteByte(56);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Food);
            if (instance.CurMaterial != null)
            {
                stream.WriteByte(66);
                using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                {
                    global::Msg.Material.Serialize(body, instance.CurMaterial);
                    WriteBody(stream, body);
                }
            }
        }

        /// <summary>
        /// The body is fully serialized into its own buffer first because its length must precede
        /// it. GetBuffer can be longer than Length, so only length bytes are copied; for example, a
        /// 7-byte body produces a prefix of 07 followed by those 7 bytes.
        /// </summary>
        private static void WriteBody(global::System.IO.Stream stream, global::System.IO.MemoryStream body)
        {
            uint length = (uint)body.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(body.GetBuffer(), 0, (int)length);
        }

        public static byte[] SerializeToBytes(UpgradeBugyS2C instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                // ToArray returns exactly the bytes written, without the unused capacity of the
                // buffer.
                return memory.ToArray();
            }
        }
    }
}
