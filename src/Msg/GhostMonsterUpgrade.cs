/*
 * Holds a ghost monster id and an upgrade count, and converts them to and from the Protocol
 * Buffers wire format using the SilentOrbit ProtocolParser helpers. The convenience overloads
 * either create a new instance or wrap a byte array in a MemoryStream, then hand off to one of
 * three stream readers. Those readers differ only in where they stop: at end of stream, after a
 * varint length prefix, or after a byte count the caller supplies. Each reader overwrites only the
 * fields it meets, so passing an existing instance merges into it. Serialize writes both fields
 * every time, and SerializeToBytes collects that output into an array.
 */
namespace Msg
{
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;
    
    
    [global::System.Serializable]
    public class GhostMonsterUpgrade
    {
        
        public GhostMonsterUpgrade()
        {
        }
        
        private int _GhostMonsterId;
        
        public int GhostMonsterId
        {
            get
            {
                return this._GhostMonsterId;
            }
            set
            {
                this._GhostMonsterId = value;
            }
        }
        
        private int _UpgradeTimes;
        
        public int UpgradeTimes
        {
            get
            {
                return this._UpgradeTimes;
            }
            set
            {
                this._UpgradeTimes = value;
            }
        }

        /// <summary>
        /// Each wire key byte is the field number shifted left three bits, with wire type 0
        /// (varint) in the low bits. Field 1 therefore gives key 8 and field 2 gives key 16, which
        /// are the cases matched in the readers below.
        /// </summary>
        public const int GhostMonsterIdFieldID = 1;
        public const int UpgradeTimesFieldID = 2;

        public static GhostMonsterUpgrade Deserialize(Stream stream)
        {
            GhostMonsterUpgrade instance = new GhostMonsterUpgrade();
            Deserialize(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgrade DeserializeLengthDelimited(Stream stream)
        {
            GhostMonsterUpgrade instance = new GhostMonsterUpgrade();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgrade DeserializeLength(Stream stream, int length)
        {
            GhostMonsterUpgrade instance = new GhostMonsterUpgrade();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Reads to the end of the buffer, so the buffer must hold exactly one message with no
        /// length prefix.
        /// </summary>
        public static GhostMonsterUpgrade Deserialize(byte[] buffer)
        {
            GhostMonsterUpgrade instance = new GhostMonsterUpgrade();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static GhostMonsterUpgrade Deserialize(byte[] buffer, GhostMonsterUpgrade instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Loops until ReadByte returns -1, so the message is taken to fill the rest of the stream.
        /// A field that is absent keeps whatever value the instance already had.
        /// </summary>
        public static GhostMonsterUpgrade Deserialize(Stream stream, GhostMonsterUpgrade instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits. A negative id is written as a sign-extended ten-byte varint (-1
                        // becomes 0xFFFFFFFFFFFFFFFF), so it comes back as -1.
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Keys that are not a known single byte, including multi-byte keys, finish
                    // decoding from the byte already read. Field 0 is not legal in the format and
                    // means the stream is corrupt. Any other unknown field is skipped, so extra
                    // fields from a sender do not stop the read.
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GhostMonsterUpgrade DeserializeLengthDelimited(Stream stream, GhostMonsterUpgrade instance)
        {
            // Reads a varint byte count and turns it into an absolute end offset, so the stream
            // must support Position. Example: reading a one-byte prefix of 4 at position 10 leaves
            // Position at 11, so the end is 15.
            long num = (long)ProtocolParser.ReadUInt32(stream);
            num += stream.Position;
            while (true)
            {
                // Landing exactly on the end offset is the normal exit. Passing it means the last
                // field ran across the boundary, and that throws.
                if (stream.Position >= num)
                {
                    if (stream.Position == num)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Inside a bounded message, running out of bytes before the end offset is an
                // error, unlike the unbounded reader, which treats end of stream as completion.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                       Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        else
                            ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GhostMonsterUpgrade DeserializeLength(Stream stream, int length, GhostMonsterUpgrade instance)
        {
            // Uses the same boundary checks as the length-delimited reader, but the byte count
            // comes from the caller, so no prefix is consumed. A length of 0 returns the instance
            // unchanged.
            long endPosition = stream.Position + length;
            while (true)
            {
                if(stream.Position >= endPosition)
                {
                    if (stream.Position == endPosition)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        else
                            ProtocolParser.SkipKey(stream, key);
                        break;    
                }
            }
            return instance;
        }

        public static void Serialize(Stream stream, GhostMonsterUpgrade instance)
        {
            // Both fields are written even when zero, each as its key byte followed by a varint.
            // For example, GhostMonsterId 5 and UpgradeTimes 300 produce 08 05 10 AC 02.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeTimes);
        }

        public static byte[] SerializeToBytes(GhostMonsterUpgrade instance)
        {
            // ToArray copies the whole buffer regardless of the current position, so no rewind is
            // needed after Serialize.
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

    }
    
}
