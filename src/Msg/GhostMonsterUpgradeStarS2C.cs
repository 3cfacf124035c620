/*
 * Carries an error code, an integer, a coin count and three optional nested messages
 * (GhostMonster, Material and Part) in protobuf form, converting them with the SilentOrbit
 * ProtocolParser. The three readers share one key switch and differ only in where they stop: at
 * end of stream, at a varint length prefix, or at a length the caller gives. The other Deserialize
 * overloads create an instance or wrap a byte array, then hand off to those readers. Nested
 * messages are read through each type's DeserializeLengthDelimited and written with a length
 * prefix measured in a scratch stream. Serialize emits fields in ascending field number: scalars
 * always, nested messages only when non-null.
 */
namespace Msg
{
    [global::System.Serializable]
    public class GhostMonsterUpgradeStarS2C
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
        /// 炼魂兽数据
        /// </summary>
        public GhostMonster GhostMonster { get; set; }
        /// <summary>
        /// 当前金币数量
        /// </summary>
        public int CurCoin { get; set; }
        /// <summary>
        /// 消耗的材料
        /// </summary>
        public Material CostMaterial { get; set; }
        /// <summary>
        /// 消耗的部件
        /// </summary>
        public Part CostPart { get; set; }
        /// <summary>
        /// Keys are built as field number &lt;&lt;3 | wire type, so CurCoin gives 5&lt;&lt;3|0 = 40
        /// and CostPart gives 7&lt;&lt;3|2 = 58. None of these constants is 3, so any key for field
        /// 3 falls to the default branch and is skipped.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int GhostMonsterIdFieldID = 2;
        public const int GhostMonsterFieldID = 4;
        public const int CurCoinFieldID = 5;
        public const int CostMaterialFieldID = 6;
        public const int CostPartFieldID = 7;
        public static GhostMonsterUpgradeStarS2C Deserialize(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterUpgradeStarS2C();
            Deserialize(stream, instance);
            return instance;
        }
        public static GhostMonsterUpgradeStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new GhostMonsterUpgradeStarS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static GhostMonsterUpgradeStarS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new GhostMonsterUpgradeStarS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Reads the whole array with the end-of-stream reader, so the array must hold one message
        /// with no length prefix.
        /// </summary>
        public static GhostMonsterUpgradeStarS2C Deserialize(byte[] buffer)
        {
            var instance = new GhostMonsterUpgradeStarS2C();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Fills the caller's instance. Properties with no key in the buffer keep their old values,
        /// and nested objects already present are read into rather than replaced.
        /// </summary>
        public static GhostMonsterUpgradeStarS2C Deserialize(byte[] buffer, GhostMonsterUpgradeStarS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GhostMonsterUpgradeStarS2C Deserialize(global::System.IO.Stream stream, GhostMonsterUpgradeStarS2C instance)
        {
            // Loops until ReadByte returns -1. The message carries no end marker of its own, so
            // this consumes the rest of the stream.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                // Key 8 is field 1 as a varint. Truncating the ulong to int in an unchecked
                // context restores values that were written from negative ints.
                case 8:
                    instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // Key 34 is field 4, length-delimited (4<<3|2). The fully qualified name refers to
                // the type, not to the property of the same name.
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                    continue;
                // Key 40 is field 5, CurCoin, read as a varint.
                case 40:
                    instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // Key 50 is field 6 with wire type 2. If CostMaterial is already set, the bytes
                // are merged into that object through the two-argument overload, so repeated
                // field-6 entries all update one object.
                case 50:
                    if (instance.CostMaterial == null)
                        instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
                    else
                        Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
                    continue;
                // Key 58 is field 7, handled the same way as field 6 but for CostPart.
                case 58:
                    if (instance.CostPart == null)
                        instance.CostPart = Part.DeserializeLengthDelimited(stream);
                    else
                        Part.DeserializeLengthDelimited(stream, instance.CostPart);
                    continue;
                    // Unmatched key bytes go to ReadKey, which decodes multi-byte keys starting
                    // from this byte. Field 0 throws as invalid. Any other unknown field is passed
                    // to SkipKey, which moves past its value.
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
        public static GhostMonsterUpgradeStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream, GhostMonsterUpgradeStarS2C instance)
        {
            // The limit is the varint prefix plus the position after it. For example, a prefix of
            // 30 whose read ends at position 2 makes the loop read until position 32.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of bytes before the limit throws, because the prefix claimed more
                // data than the stream holds.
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
                // Each nested reader stops at its own prefixed limit, which must fall inside this
                // message's limit for the check at the end to pass.
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                    continue;
                case 40:
                    instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 50:
                    if (instance.CostMaterial == null)
                        instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
                    else
                        Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
                    continue;
                case 58:
                    if (instance.CostPart == null)
                        instance.CostPart = Part.DeserializeLengthDelimited(stream);
                    else
                        Part.DeserializeLengthDelimited(stream, instance.CostPart);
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
            // If the last field's value crossed the limit, the position ends up past it. This
            // throws instead of returning a message built partly from the data that follows.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static GhostMonsterUpgradeStarS2C DeserializeLength(global::System.IO.Stream stream, int length, GhostMonsterUpgradeStarS2C instance)
        {
            // A length from the caller replaces the prefix; the loop and final check work as in
            // the prefixed reader. A length of 0 returns the instance untouched.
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
                case 34:
                    if (instance.GhostMonster == null)
                        instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                    continue;
                case 40:
                    instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 50:
                    if (instance.CostMaterial == null)
                        instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
                    else
                        Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
                    continue;
                case 58:
                    if (instance.CostPart == null)
                        instance.CostPart = Part.DeserializeLengthDelimited(stream);
                    else
                        Part.DeserializeLengthDelimited(stream, instance.CostPart);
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
        /// ErrCode, GhostMonsterId and CurCoin are always written, even when zero, each as a key
        /// byte plus a varint. Negative values are sign-extended to ten bytes. Nested fields are
        /// written only when non-null, so the field order on the wire is 1, 2, 4, 5, 6, 7.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GhostMonsterUpgradeStarS2C instance)
        {
            stream.WriteByte((byte)8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte((byte)16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
            // A null GhostMonster writes nothing, and a reader then leaves that property as it
            // was.
            if (instance.GhostMonster != null)
            {
                stream.WriteByte((byte)34);
                // The nested message is written to a scratch stream first to learn its length,
                // which must come before its bytes. Only size bytes of GetBuffer are copied,
                // because the internal array can be longer than the data. For example, a 9-byte
                // body yields key 34, then the byte 9, then the 9 bytes.
                using (var msInstanceLengthCalculator = new global::System.IO.MemoryStream())
                {
                    global::Msg.GhostMonster.Serialize(msInstanceLengthCalculator, instance.GhostMonster);
                    uint size = (uint)msInstanceLengthCalculator.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                    stream.Write(msInstanceLengthCalculator.GetBuffer(), 0, (int)size);
                }
            }
            // CurCoin is written between the nested fields so that field numbers stay ascending.
            // The readers accept fields in any order.
            stream.WriteByte((byte)40);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
            // CostMaterial goes through the same scratch-stream length step, using key 50.
            if (instance.CostMaterial != null)
            {
                stream.WriteByte((byte)50);
                using (var msInstanceLengthCalculator = new global::System.IO.MemoryStream())
                {
                    Material.Serialize(msInstanceLengthCalculator, instance.CostMaterial);
                    uint size = (uint)msInstanceLengthCalculator.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                    stream.Write(msInstanceLengthCalculator.GetBuffer(), 0, (int)size);
                }
            }
            // CostPart follows with key 58. A null value writes nothing.
            if (instance.CostPart != null)
            {
                stream.WriteByte((byte)58);
                using (var msInstanceLengthCalculator = new global::System.IO.MemoryStream())
                {
                    Part.Serialize(msInstanceLengthCalculator, instance.CostPart);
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
        public static byte[] SerializeToBytes(GhostMonsterUpgradeStarS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
