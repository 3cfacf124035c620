/*
 * Converts a reply message to and from the protocol buffers wire format using SilentOrbit's
 * ProtocolParser. The message holds an integer ErrCode and two embedded messages, Leader of type
 * LeaderInfo and Material. The three decode loops share one switch and differ only in how they
 * stop: at end of stream, after a varint length prefix, or after a length the caller gives.
 * Embedded messages are decoded by passing the stream to LeaderInfo and Material, whose
 * length-delimited readers take their own prefix. Serialize requires Leader and writes Material
 * only when it is set, sizing each embedded message in a scratch MemoryStream before writing its
 * length and bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
    [global::System.Serializable]
    public class ReduceLeaderMasterSkillS2C
    {
        /// <summary>
        /// Key bytes follow from these numbers. Field 1 as a varint gives 8, while fields 2 and 3
        /// use wire type 2 (length-delimited) and give 18 and 26.
        /// </summary>
        public const int ErrCodeFieldID = 1;

        public const int LeaderFieldID = 2;

        public const int MaterialFieldID = 3;

        public ReduceLeaderMasterSkillS2C()
        {
        }

        public int ErrCode { get; set; }

        /// <summary>
        /// Stays null until field 2 is decoded or the caller sets it. Serialize will not run while
        /// it is null, but decoding does not require it.
        /// </summary>
        public LeaderInfo Leader { get; set; }

        /// <summary>
        /// Optional. It stays null when field 3 is absent, and Serialize leaves it out when null.
        /// </summary>
        public Material Material { get; set; }

        public static ReduceLeaderMasterSkillS2C Deserialize(Stream stream)
        {
            ReduceLeaderMasterSkillS2C instance = new ReduceLeaderMasterSkillS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkillS2C DeserializeLengthDelimited(Stream stream)
        {
            ReduceLeaderMasterSkillS2C instance = new ReduceLeaderMasterSkillS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkillS2C DeserializeLength(Stream stream, int length)
        {
            ReduceLeaderMasterSkillS2C instance = new ReduceLeaderMasterSkillS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkillS2C Deserialize(byte[] buffer)
        {
            ReduceLeaderMasterSkillS2C instance = new ReduceLeaderMasterSkillS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Decodes into the caller's instance, so fields absent from the buffer keep their values.
        /// A Leader or Material already present is passed to the decoder instead of being replaced.
        /// </summary>
        public static ReduceLeaderMasterSkillS2C Deserialize(byte[] buffer, ReduceLeaderMasterSkillS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads to the end of the stream, so the reply must take up the rest of it.
        /// </summary>
        public static ReduceLeaderMasterSkillS2C Deserialize(Stream stream, ReduceLeaderMasterSkillS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // No more data at a key position ends the message normally.
                if (keyByte == -1)
                {
                    break;
                }
                
                switch (keyByte)
                {
                    case 8:
                        // Cutting the 64-bit varint down to int restores a negative code that
                        // Serialize wrote sign-extended.
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // The first occurrence of field 2 creates a new LeaderInfo. A later
                        // occurrence is decoded into the object already there, through the
                        // overload that takes an instance.
                        if (instance.Leader == null)
                        {
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        // Material follows the same create-or-reuse rule as Leader.
                        if (instance.Material == null)
                        {
                            instance.Material = Material.DeserializeLengthDelimited(stream);
                            continue;
                        }
                        Material.DeserializeLengthDelimited(stream, instance.Material);
                        continue;
                    default:
                    {
                        // Unknown keys, and keys longer than one byte, are finished by ReadKey.
                        // Field 0 cannot occur in valid data and signals a misaligned stream,
                        // while any other field is skipped according to its wire type.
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

        public static ReduceLeaderMasterSkillS2C DeserializeLengthDelimited(Stream stream, ReduceLeaderMasterSkillS2C instance)
        {
            // The limit is measured from just after the prefix. For example, a prefix of 40 that
            // ends at position 5 lets the loop run until position 45.
            long limit = (long)ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // The embedded LeaderInfo and Material reads move Position by their own lengths, so
            // they too must finish inside this limit.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // Running out of data before the limit means the input was truncated.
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
            // A Position past the limit means the last field, possibly an embedded message,
            // crossed the boundary, and the whole message is rejected.
            if (stream.Position != limit)
            {
                throw new InvalidOperationException("Read past max limit");
            }

            return instance;
        }

        public static ReduceLeaderMasterSkillS2C DeserializeLength(Stream stream, int length, ReduceLeaderMasterSkillS2C instance)
        {
            // The caller gives the body length directly. No prefix is read, but the same boundary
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
        /// Writes ErrCode, then Leader, then Material, in field-number order.
        /// </summary>
        public static void Serialize(Stream stream, ReduceLeaderMasterSkillS2C instance)
        {
            stream.WriteByte(8);
            // Always written, even when zero. A negative code becomes a ten-byte varint because
            // the cast sign-extends it.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // The check runs after ErrCode has been written, so when it throws, a caller's stream
            // already holds those bytes.
            if (instance.Leader == null)
            {
                throw new ArgumentNullException("Leader", "Required by proto specification.");
            }
            stream.WriteByte(18);
            // The length has to come before the body, so the embedded message is first written to
            // a scratch stream to learn its size.
            using (var msTemp = new MemoryStream())
            {
                LeaderInfo.Serialize(msTemp, instance.Leader);
                uint length = (uint)msTemp.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer returns the scratch stream's backing array, which may be longer than
                // the data, so only length bytes are written.
                stream.Write(msTemp.GetBuffer(), 0, (int)length);
            }
            // A missing Material is encoded by writing no key for field 3.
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
        /// Exceptions from Serialize, such as a null Leader, propagate, so no partial array is
        /// returned.
        /// </summary>
        public static byte[] SerializeToBytes(ReduceLeaderMasterSkillS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
