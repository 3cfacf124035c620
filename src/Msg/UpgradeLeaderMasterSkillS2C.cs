/*
 * Encodes and decodes a reply holding an integer ErrCode and two embedded messages, Leader (a
 * LeaderInfo) and Material, in the protocol buffers wire format with SilentOrbit's ProtocolParser.
 * Three decode loops share one switch and differ only in how they end: at end of stream, at a
 * limit set by a varint length prefix, or at a limit set from a length the caller gives. Embedded
 * messages are read by calling the length-delimited readers of LeaderInfo and Material, which take
 * their own prefix from the same stream. Serialize needs Leader, writes Material only when it is
 * not null, and sizes each embedded message in a scratch MemoryStream before writing its length
 * and bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
    [global::System.Serializable]
    public class UpgradeLeaderMasterSkillS2C
    {
        /// <summary>
        /// Key bytes come from these numbers. ErrCode as a varint is 8, and Leader and Material,
        /// being length-delimited (wire type 2), are 18 and 26.
        /// </summary>
        public const int ErrCodeFieldID = 1;

        public const int LeaderFieldID = 2;

        public const int MaterialFieldID = 3;

        public UpgradeLeaderMasterSkillS2C()
        {
        }

        public int ErrCode { get; set; }

        /// <summary>
        /// Null until field 2 is read or assigned. Serialize throws while it is null, although
        /// decoding accepts a reply without it.
        /// </summary>
        public LeaderInfo Leader { get; set; }

        /// <summary>
        /// Optional. It is null when field 3 is absent and is left out of the output when null.
        /// </summary>
        public Material Material { get; set; }

        public static UpgradeLeaderMasterSkillS2C Deserialize(Stream stream)
        {
            UpgradeLeaderMasterSkillS2C instance = new UpgradeLeaderMasterSkillS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkillS2C DeserializeLengthDelimited(Stream stream)
        {
            UpgradeLeaderMasterSkillS2C instance = new UpgradeLeaderMasterSkillS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkillS2C DeserializeLength(Stream stream, int length)
        {
            UpgradeLeaderMasterSkillS2C instance = new UpgradeLeaderMasterSkillS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkillS2C Deserialize(byte[] buffer)
        {
            UpgradeLeaderMasterSkillS2C instance = new UpgradeLeaderMasterSkillS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Decodes into an existing instance, so absent fields keep their values. A Leader or
        /// Material already set is given to the decoder rather than replaced.
        /// </summary>
        public static UpgradeLeaderMasterSkillS2C Deserialize(byte[] buffer, UpgradeLeaderMasterSkillS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until the stream is exhausted, so the reply must be the final content of the
        /// stream.
        /// </summary>
        public static UpgradeLeaderMasterSkillS2C Deserialize(Stream stream, UpgradeLeaderMasterSkillS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // Running out of data at a key position is the normal end here.
                if (keyByte == -1)
                {
                    break;
                }
                
                switch (keyByte)
                {
                    case 8:
                        // Truncating the 64-bit varint to int brings back a negative code that
                        // Serialize wrote sign-extended.
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // The first occurrence of field 2 creates a LeaderInfo. A repeat decodes
                        // into that same object through the overload that takes an instance.
                        if (instance.Leader == null)
                        {
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        // Material uses the same create-or-reuse rule as Leader.
                        if (instance.Material == null)
                        {
                            instance.Material = Material.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        Material.DeserializeLengthDelimited(stream, instance.Material);
                        continue;
                    default:
                    {
                        // ReadKey completes keys that are unknown or longer than one byte. Field 0
                        // means the stream is misaligned and is an error, while other unknown
                        // fields are skipped according to their wire type.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                        {
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }    
                }    
            }
            return instance;
        }

        public static UpgradeLeaderMasterSkillS2C DeserializeLengthDelimited(Stream stream, UpgradeLeaderMasterSkillS2C instance)
        {
            // The limit is counted from after the prefix. For example, a prefix of 25 that ends at
            // position 3 means the body occupies positions 3 to 27 and the loop stops at 28.
            long limit = (long)ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // The embedded LeaderInfo and Material reads advance Position by their own lengths, so
            // they must also end within this limit.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // End of data before the limit means the input is incomplete.
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Leader == null)
                        {
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if (instance.Material == null)
                        {
                            instance.Material = Material.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        Material.DeserializeLengthDelimited(stream, instance.Material);
                        continue;
                    default:
                    {
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                        {
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        ProtocolParser.SkipKey(stream, key); 
                        continue;
                    }
                }
            }
            // If a field, embedded messages included, ran past the boundary, Position exceeds the
            // limit and the reply is rejected.
            if (stream.Position != limit)
            {
                throw new InvalidOperationException("Read past max limit");
            }

            return instance;
        }

        public static UpgradeLeaderMasterSkillS2C DeserializeLength(Stream stream, int length, UpgradeLeaderMasterSkillS2C instance)
        {
            // The body length comes from the caller, so no prefix is read, but the same boundary
            // checks apply.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Leader == null)
                        {
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if (instance.Material == null)
                        {
                            instance.Material = Material.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        Material.DeserializeLengthDelimited(stream, instance.Material);
                        continue;
                    default:
                    {
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                        {
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        ProtocolParser.SkipKey(stream, key); 
                        continue;
                    }    
                }
            }
            if (stream.Position != limit)
            {
                throw new InvalidOperationException("Read past max limit");
            }

            return instance;
        }

        /// <summary>
        /// Emits ErrCode, Leader and Material in ascending field order.
        /// </summary>
        public static void Serialize(Stream stream, UpgradeLeaderMasterSkillS2C instance)
        {
            stream.WriteByte(8);
            // Written even when zero. Because the cast sign-extends, a negative code takes ten
            // varint bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // Because this check comes after ErrCode is written, a caller's stream already holds
            // those bytes if it throws.
            if (instance.Leader == null)
            {
                throw new ArgumentNullException("Leader", "Required by proto specification.");
            }
            stream.WriteByte(18);
            // The length must precede the body, so the embedded message is first written to a
            // scratch stream to measure it.
            using (var msTemp = new MemoryStream())
            {
                LeaderInfo.Serialize(msTemp, instance.Leader);
                uint length = (uint)msTemp.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer gives the scratch stream's backing array, which may have unused space
                // at the end, so exactly length bytes are copied.
                stream.Write(msTemp.GetBuffer(), 0, (int)length);
            }
            // When Material is null no key for field 3 is written at all, which is how its absence
            // is encoded.
            if (instance.Material != null)
            {
                stream.WriteByte(26);
                using (var msTemp = new MemoryStream())
                {
                    Material.Serialize(msTemp, instance.Material);
                    uint length = (uint)msTemp.Length;
                    ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msTemp.GetBuffer(), 0, (int)length);
                }
            }
        }

        /// <summary>
        /// If Serialize throws, for example on a null Leader, the exception escapes and no array is
        /// returned.
        /// </summary>
        public static byte[] SerializeToBytes(UpgradeLeaderMasterSkillS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
