/*
 * Encodes and decodes a message of two integers, LeaderId and SkillId, in the protocol buffers
 * wire format through SilentOrbit's ProtocolParser. The overloads that take a buffer or build a
 * new instance all pass through one of three loops. One loop reads to end of stream, one reads a
 * varint length prefix first, and one is bounded by a length the caller passes. All three
 * recognise the one-byte keys 8 and 16 and skip any other field by its wire type. Serialize always
 * emits both fields, and SerializeToBytes collects that output into an array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
    [global::System.Serializable]
    public class UpgradeLeaderMasterSkill
    {
        /// <summary>
        /// Field numbers on the wire. Shifted left by three with wire type 0 (varint) in the low
        /// bits, they give the key bytes 8 and 16 that the loops below match.
        /// </summary>
        public const int LeaderIdFieldID = 1;

        public const int SkillIdFieldID = 2;

        public UpgradeLeaderMasterSkill()
        {
        }

        public int LeaderId { get; set; }

        public int SkillId { get; set; }

        public static UpgradeLeaderMasterSkill Deserialize(Stream stream)
        {
            UpgradeLeaderMasterSkill instance = new UpgradeLeaderMasterSkill();
            Deserialize(stream, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkill DeserializeLengthDelimited(Stream stream)
        {
            UpgradeLeaderMasterSkill instance = new UpgradeLeaderMasterSkill();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkill DeserializeLength(Stream stream, int length)
        {
            UpgradeLeaderMasterSkill instance = new UpgradeLeaderMasterSkill();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static UpgradeLeaderMasterSkill Deserialize(byte[] buffer)
        {
            UpgradeLeaderMasterSkill instance = new UpgradeLeaderMasterSkill();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads into an existing instance, so fields the buffer lacks are left as they were.
        /// </summary>
        public static UpgradeLeaderMasterSkill Deserialize(byte[] buffer, UpgradeLeaderMasterSkill instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Keeps reading until the stream ends, so nothing else may follow the message in the
        /// stream. A key seen twice keeps the last value.
        /// </summary>
        public static UpgradeLeaderMasterSkill Deserialize(Stream stream, UpgradeLeaderMasterSkill instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // End of data at a key position is how this unbounded loop finishes, not an error.
                if (keyByte == -1)
                {
                    break;
                }
                
                switch (keyByte)
                {
                    case 8:
                        // The 64-bit varint is cut down to int, which undoes the sign extension
                        // Serialize applies. For example, -5 is written as a ten-byte varint and
                        // reads back as -5.
                        instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                    {
                        // Other bytes begin the key of an unrecognised field or a key longer than
                        // one byte, and ReadKey reads the rest of that key starting from this
                        // byte.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field 0 is never valid in protocol buffers data, so the reader must be
                        // out of step with the input.
                        if (field == 0u)
                        {
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        // Unknown fields are stepped over according to their wire type, so input
                        // with extra fields still decodes.
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }    
                }    
            }
            return instance;
        }

        public static UpgradeLeaderMasterSkill DeserializeLengthDelimited(Stream stream, UpgradeLeaderMasterSkill instance)
        {
            // The prefix covers only the bytes after it, so the limit is counted from the position
            // after the prefix. For example, a prefix of 6 that ends at position 2 sets the limit
            // to 8. Position must be readable on the stream.
            long limit = (long)ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // End of stream before the limit means the input was truncated.
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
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
            // If a varint or a skipped value crossed the boundary, Position ends beyond the limit
            // and the message is rejected.
            if (stream.Position != limit)
            {
                throw new InvalidOperationException("Read past max limit");
            }

            return instance;
        }

        public static UpgradeLeaderMasterSkill DeserializeLength(Stream stream, int length, UpgradeLeaderMasterSkill instance)
        {
            // Has the same body as the length-delimited loop, except the length comes from the
            // caller and no prefix is consumed.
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
                        instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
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
        /// Both keys are written even for zero values, each followed by a varint.
        /// </summary>
        public static void Serialize(Stream stream, UpgradeLeaderMasterSkill instance)
        {
            stream.WriteByte(8);
            // A negative int is sign-extended by the cast to ulong, which makes its varint ten
            // bytes long.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.SkillId);
        }

        public static byte[] SerializeToBytes(UpgradeLeaderMasterSkill instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns just the bytes that were written.
                return ms.ToArray();
            }
        }
    }
}
