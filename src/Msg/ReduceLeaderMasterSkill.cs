/*
 * Converts a message of two integers, LeaderId and SkillId, to and from the protocol buffers wire
 * format using the SilentOrbit ProtocolParser helpers. Every Deserialize overload ends up in one
 * of three loops. The loops share one switch and differ only in where they stop: at the end of the
 * stream, after a varint length prefix read first, or after a length the caller passes. Each loop
 * recognises the one-byte keys 8 and 16 and passes any other key to ProtocolParser to be skipped.
 * Serialize always writes both fields, and SerializeToBytes runs it over a MemoryStream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
    [global::System.Serializable]
    public class ReduceLeaderMasterSkill
    {
        /// <summary>
        /// These are the wire field numbers. A key byte is the field number shifted left by three
        /// with the wire type in the low three bits, so field 1 as a varint (type 0) is 8 and field
        /// 2 is 16.
        /// </summary>
        public const int LeaderIdFieldID = 1;

        public const int SkillIdFieldID = 2;

        public ReduceLeaderMasterSkill()
        {
        }

        public int LeaderId { get; set; }

        public int SkillId { get; set; }

        /// <summary>
        /// The convenience factories start from a new instance, so any field absent from the input
        /// stays 0.
        /// </summary>
        public static ReduceLeaderMasterSkill Deserialize(Stream stream)
        {
            ReduceLeaderMasterSkill instance = new ReduceLeaderMasterSkill();
            Deserialize(stream, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkill DeserializeLengthDelimited(Stream stream)
        {
            ReduceLeaderMasterSkill instance = new ReduceLeaderMasterSkill();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkill DeserializeLength(Stream stream, int length)
        {
            ReduceLeaderMasterSkill instance = new ReduceLeaderMasterSkill();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ReduceLeaderMasterSkill Deserialize(byte[] buffer)
        {
            ReduceLeaderMasterSkill instance = new ReduceLeaderMasterSkill();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the caller's instance instead of a new one, so fields missing from the buffer keep
        /// the values the instance already had.
        /// </summary>
        public static ReduceLeaderMasterSkill Deserialize(byte[] buffer, ReduceLeaderMasterSkill instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Consumes the stream to its end, so the message must be the last thing in it. If a key
        /// repeats, the later value overwrites the earlier one.
        /// </summary>
        public static ReduceLeaderMasterSkill Deserialize(Stream stream, ReduceLeaderMasterSkill instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // Reaching the end of data between fields is the normal end of a message here,
                // unlike in the bounded loops below.
                if (keyByte == -1)
                {
                    break;
                }
                
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and cast down to int. A negative value
                        // that Serialize wrote sign-extended comes back unchanged: -1 goes out as
                        // 0xFFFFFFFFFFFFFFFF, and its low 32 bits give -1 again.
                        instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                    {
                        // Any other byte starts the key of an unknown field, or of a key longer
                        // than one byte, and ReadKey finishes reading that key's varint from this
                        // first byte.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 never occurs in valid protocol buffers data, so it means
                        // the reader is misaligned or the input is corrupt, not that the field is
                        // unknown.
                        if (field == 0u)
                        {
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        // Skipping by wire type lets input with extra fields still parse, with
                        // those fields dropped.
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }    
                }    
            }
            return instance;
        }

        public static ReduceLeaderMasterSkill DeserializeLengthDelimited(Stream stream, ReduceLeaderMasterSkill instance)
        {
            // The prefix counts only the body bytes that follow it, so the limit is computed from
            // the position after the prefix. For example, a prefix of 4 that ends at position 11
            // gives a limit of 15. The stream must support reading Position.
            long limit = (long)ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // Inside a bounded message, end of stream means the data was cut short.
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
            // A value that ran across the boundary leaves Position past the limit, and this check
            // rejects it instead of quietly taking bytes that belong to whatever follows.
            if (stream.Position != limit)
            {
                throw new InvalidOperationException("Read past max limit");
            }

            return instance;
        }

        public static ReduceLeaderMasterSkill DeserializeLength(Stream stream, int length, ReduceLeaderMasterSkill instance)
        {
            // Works like the length-delimited loop, but the caller supplies the body length and no
            // prefix is read.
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
        /// Both keys are written even when their values are zero, each followed by its value as a
        /// varint.
        /// </summary>
        public static void Serialize(Stream stream, ReduceLeaderMasterSkill instance)
        {
            stream.WriteByte(8);
            // The cast sign-extends a negative int, so its varint takes ten bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.SkillId);
        }

        public static byte[] SerializeToBytes(ReduceLeaderMasterSkill instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, without the stream's spare capacity.
                return ms.ToArray();
            }
        }
    }
}
