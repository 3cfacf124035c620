/*
 * Encodes and decodes a protobuf reply carrying an error code, a success flag, a nested Equip, a
 * nested Material, a coin count and a nested LeaderInfo. Deserialize overloads read either to the
 * end of the stream or up to a length limit, feeding each key byte to ReadField. Serialize writes
 * the fields in field order, and nested messages are written through WriteBody with a length
 * prefix.
 */
namespace Msg
{
    [global::System.Serializable]
    public class UpgradeEquipStarS2C
    {
        public UpgradeEquipStarS2C() {}

        /// <summary>
        /// Key bytes are (field &lt;&lt; 3) | wire type. For example, IsSuccess as field 2 with
        /// varint type 0 gives 16, and Equip as field 3 with length-delimited type 2 gives 26.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int IsSuccessFieldID = 2;
        public const int EquipFieldID = 3;
        public const int CurMaterialFieldID = 4;
        public const int CurCoinFieldID = 5;
        public const int LeaderInfoFieldID = 6;

        private int _errCode;
        public int ErrCode
        {
            get { return _errCode; }
            set { _errCode = value; }
        }
        private bool _isSuccess;
        public bool IsSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private Equip _equip = null;
        public Equip Equip
        {
            get { return _equip; }
            set { _equip = value; }
        }
        private Material _curMaterial = null;
        public Material CurMaterial
        {
            get { return _curMaterial; }
            set { _curMaterial = value; }
        }
        private int _curCoin;
        public int CurCoin
        {
            get { return _curCoin; }
            set { _curCoin = value; }
        }
        private LeaderInfo _leaderInfo = null;
        public LeaderInfo LeaderInfo
        {
            get { return _leaderInfo; }
            set { _leaderInfo = value; }
        }

        public static UpgradeEquipStarS2C Deserialize(global::System.IO.Stream stream)
        {
            UpgradeEquipStarS2C result = new UpgradeEquipStarS2C();
            Deserialize(stream, result);
            return result;
        }

        public static UpgradeEquipStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            UpgradeEquipStarS2C result = new UpgradeEquipStarS2C();
            DeserializeLengthDelimited(stream, result);
            return result;
        }

        public static UpgradeEquipStarS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            UpgradeEquipStarS2C result = new UpgradeEquipStarS2C();
            DeserializeLength(stream, length, result);
            return result;
        }

        public static UpgradeEquipStarS2C Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new UpgradeEquipStarS2C());
        }

        public static UpgradeEquipStarS2C Deserialize(byte[] buffer, UpgradeEquipStarS2C instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(memory, instance);
            }
            return instance;
        }

        /// <summary>
        /// Ending the stream between fields ends the message. There is no length check here, so
        /// trailing data belonging to something else would be read as fields.
        /// </summary>
        public static UpgradeEquipStarS2C Deserialize(global::System.IO.Stream stream, UpgradeEquipStarS2C instance)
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

        public static UpgradeEquipStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream, UpgradeEquipStarS2C instance)
        {
            // The prefix gives the body size, and adding the current position gives the absolute
            // stop point for ReadUntil.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        public static UpgradeEquipStarS2C DeserializeLength(global::System.IO.Stream stream, int length, UpgradeEquipStarS2C instance)
        {
            return ReadUntil(stream, stream.Position + length, instance);
        }

        private static UpgradeEquipStarS2C ReadUntil(global::System.IO.Stream stream, long limit, UpgradeEquipStarS2C instance)
        {
            // A stream that ends before the limit throws, and ending beyond the limit means the
            // last value overran the body.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(keyByte, stream, instance);
            }
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
            return instance;
        }

        private static void ReadField(int keyByte, global::System.IO.Stream stream, UpgradeEquipStarS2C instance)
        {
            switch (keyByte)
            {
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 16:
                    // ReadBool reads a varint, and Serialize writes the flag as 1 or 0 under key
                    // 16.
                    instance.IsSuccess = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    return;
                case 26:
                    // When Equip is already set, another key 26 merges the new body into the
                    // existing object instead of replacing it, as protobuf requires for embedded
                    // messages. CurMaterial and LeaderInfo below work the same way.
                    if (instance.Equip == null)
                    {
                        instance.Equip = global::Msg.Equip.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.Equip.DeserializeLengthDelimited(stream, instance.Equip);
                    }
                    return;
                case 34:
                    if (instance.CurMaterial == null)
                    {
                        instance.CurMaterial = global::Msg.Material.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.Material.DeserializeLengthDelimited(stream, instance.CurMaterial);
                    }
                    return;
                case 40:
                    // The varint is cast down to its low 32 bits, so a negative count written
                    // sign-extended reads back correctly.
                    instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 50:
                    if (instance.LeaderInfo == null)
                    {
                        instance.LeaderInfo = global::Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
                    }
                    return;
            }
            // Unknown keys are decoded in full, which may read more bytes for field numbers above
            // 15, and then skipped. A key whose field number is 0 throws because it cannot occur
            // in valid data.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }

        /// <summary>
        /// ErrCode, IsSuccess and CurCoin are written even when they are zero or false. Each nested
        /// message is written only when it is non-null, so a reader sees such a field as absent and
        /// leaves its property null.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, UpgradeEquipStarS2C instance)
        {
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsSuccess);
            if (instance.Equip != null)
            {
                stream.WriteByte(26);
                using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                {
                    global::Msg.Equip.Serialize(body, instance.Equip);
                    WriteBody(stream, body);
                }
            }
            if (instance.CurMaterial != null)
            {
                stream.WriteByte(34);
                using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                {
                    global::Msg.Material.Serialize(body, instance.CurMaterial);
                    WriteBody(stream, body);
                }
            }
            stream.WriteByte(40);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
            if (instance.LeaderInfo != null)
            {
                stream.WriteByte(50);
                using (global::System.IO.MemoryStream body = new global::System.IO.MemoryStream())
                {
                    global::Msg.LeaderInfo.Serialize(body, instance.LeaderInfo);
                    WriteBody(stream, body);
                }
            }
        }

        /// <summary>
        /// The nested body is serialized into a separate buffer so its length is known before it is
        /// written. Only Length bytes of GetBuffer are copied because the buffer's capacity can
        /// exceed the data.
        /// </summary>
        private static void WriteBody(global::System.IO.Stream stream, global::System.IO.MemoryStream body)
        {
            uint length = (uint)body.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(body.GetBuffer(), 0, (int)length);
        }

        public static byte[] SerializeToBytes(UpgradeEquipStarS2C instance)
        {
            using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                // ToArray copies just the written bytes, trimming the unused capacity of the
                // buffer.
                return memory.ToArray();
            }
        }
    }
}
