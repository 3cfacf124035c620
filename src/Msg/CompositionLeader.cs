/*
 * Reads and writes a one-field protocol buffers message holding an integer leader type id. Every
 * reader overload ends in one of three loops: read until end of stream, read until a varint length
 * prefix is used up, or read until a byte count given by the caller is used up. Each loop handles
 * tag byte 8 (field 1, varint) and skips any other field. Serialize always writes that tag and its
 * value, and SerializeToBytes runs it against a memory stream.
 */
namespace Msg
{
    [global::System.Serializable]
    public class CompositionLeader
    {
        /// <summary>
        /// Field number 1 with wire type 0 (varint) gives the tag byte 8, computed as 1 &lt;&lt; 3
        /// | 0, which the readers and Serialize hard-code.
        /// </summary>
        public const int LeaderTypeIdFieldID = 1;

        public CompositionLeader() {}
        
        public int LeaderTypeId { get; set; }

        public static Msg.CompositionLeader Deserialize(global::System.IO.Stream stream)
        {
            var instance = new Msg.CompositionLeader();
            Msg.CompositionLeader.Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.CompositionLeader DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new Msg.CompositionLeader();
            Msg.CompositionLeader.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static Msg.CompositionLeader DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new Msg.CompositionLeader();
            Msg.CompositionLeader.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Msg.CompositionLeader Deserialize(byte[] buffer)
        {
            var instance = new Msg.CompositionLeader();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Msg.CompositionLeader.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into the given instance, so a buffer that lacks field 1 leaves the existing
        /// LeaderTypeId in place.
        /// </summary>
        public static Msg.CompositionLeader Deserialize(byte[] buffer, Msg.CompositionLeader instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Msg.CompositionLeader.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads fields until ReadByte returns -1, so it consumes everything left in the stream and
        /// cannot read a message embedded among other data. An empty stream leaves the instance
        /// untouched, and a repeated field 1 overwrites the earlier value.
        /// </summary>
        public static Msg.CompositionLeader Deserialize(global::System.IO.Stream stream, Msg.CompositionLeader instance)
        {
            while (true)
            {
                var b = stream.ReadByte();
                if (b == -1)
                    break;
                
                switch (b)
                {
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits. A negative id, which Serialize writes as a 10-byte varint, reads
                        // back as the same int.
                        instance.LeaderTypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other tag begins a key whose varint may continue past this first
                        // byte. ReadKey reads the rest of the key, and SkipKey discards the value
                        // according to its wire type, so unknown fields are tolerated. Field 0 is
                        // never valid and signals input the reader is out of step with.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static Msg.CompositionLeader DeserializeLengthDelimited(global::System.IO.Stream stream, Msg.CompositionLeader instance)
        {
            // The length prefix counts the bytes after itself, so it is added to the position
            // reached after reading it. For example, prefix 2 read at offset 0 leaves position 1
            // and a limit of 3, which covers the bytes 08 05 for LeaderTypeId 5. The stream must
            // report Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                var b = stream.ReadByte();
                if (b == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (b)
                {
                    case 8:
                        instance.LeaderTypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // A value that runs past the limit ends the loop with the position beyond it, and this
            // check rejects that case instead of returning.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            
            return instance;
        }

        public static Msg.CompositionLeader DeserializeLength(global::System.IO.Stream stream, int length, Msg.CompositionLeader instance)
        {
            // The byte count comes from the caller instead of a prefix. A length of 0 returns the
            // instance unchanged.
            long endPosition = stream.Position + length;
            while (stream.Position < endPosition)
            {
                    //Read the next field header
                    var tempByte = stream.ReadByte();
                    
                    
                    //Is it the terminator?
                    if (tempByte == -1)
                        throw new global::System.IO.EndOfStreamException();
                    
                    switch (tempByte)
                    {
                        case 8:
                            instance.LeaderTypeId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        default:
                            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)tempByte, stream);
                            if(key.Field == 0)
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
            }
            if (stream.Position != endPosition)
                throw new global::System.InvalidOperationException("Read past max limit");
            
            return instance;
        }

        public static void Serialize(global::System.IO.Stream stream, Msg.CompositionLeader instance)
        {
            // Field 1 is written even when it is zero, so the output is never empty; LeaderTypeId
            // 5 produces 08 05.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderTypeId);
        }

        public static byte[] SerializeToBytes(Msg.CompositionLeader instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Msg.CompositionLeader.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    
    }
    
}
