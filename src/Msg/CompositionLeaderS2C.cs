/*
 * Reads and writes a four-field protocol buffers message: an error code, an optional nested leader
 * record, an optional nested part record and a current coin count. The three reader loops work
 * like those for single-field messages (until end of stream, until a varint length prefix is used
 * up, or until a count from the caller is used up). Each loop passes the two nested fields to the
 * nested types' own length-delimited readers. Serialize writes the fields in field-number order
 * and encodes each nested record into a scratch memory stream first, so that its length can be
 * written before it.
 */
namespace Msg
{
    [global::System.Serializable]
    public class CompositionLeaderS2C
    {
        /// <summary>
        /// The tag bytes in the readers are number &lt;&lt; 3 | wire type. That gives 8 and 32 for
        /// varint fields 1 and 4, and 18 and 26 for length-delimited fields 2 and 3.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int LeaderFieldID = 2;
        public const int PartFieldID = 3;
        public const int CurCoinFieldID = 4;

        public CompositionLeaderS2C() {}
        
        public int ErrCode { get; set; }
        
        /// <summary>
        /// Stays null until field 2 is read or the property is assigned; Serialize leaves the field
        /// out when it is null.
        /// </summary>
        public LeaderInfo Leader { get; set; }
        
        /// <summary>
        /// Follows the same null rule as Leader, for field 3.
        /// </summary>
        public Msg.Part Part { get; set; }
        
        public int CurCoin { get; set; }

        public static Msg.CompositionLeaderS2C Deserialize(global::System.IO.Stream stream)
        {
            var instance = new Msg.CompositionLeaderS2C();
            Msg.CompositionLeaderS2C.Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.CompositionLeaderS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new Msg.CompositionLeaderS2C();
            Msg.CompositionLeaderS2C.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static Msg.CompositionLeaderS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new Msg.CompositionLeaderS2C();
            Msg.CompositionLeaderS2C.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Msg.CompositionLeaderS2C Deserialize(byte[] buffer)
        {
            var instance = new Msg.CompositionLeaderS2C();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Msg.CompositionLeaderS2C.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into an existing instance. Fields missing from the buffer keep their earlier
        /// values, and nested records that already exist are filled in place instead of replaced.
        /// </summary>
        public static Msg.CompositionLeaderS2C Deserialize(byte[] buffer, Msg.CompositionLeaderS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Msg.CompositionLeaderS2C.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Runs until end of stream, so the stream must hold only this message. A scalar field seen
        /// twice keeps the last value.
        /// </summary>
        public static Msg.CompositionLeaderS2C Deserialize(global::System.IO.Stream stream, Msg.CompositionLeaderS2C instance)
        {
            while (true)
            {
                var b = stream.ReadByte();
                if (b == -1)
                    break;
                
                switch (b)
                {
                    case 8:
                        // The cast to int keeps the low 32 bits of the varint. This matches
                        // Serialize, which widens the int to ulong with sign extension, so a
                        // negative code such as -1 takes ten bytes and reads back as -1.
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // The nested reader consumes its own length prefix and stops at that
                        // boundary, so the outer loop resumes at the next tag. An existing Leader
                        // is updated in place and keeps any fields the stream does not set.
                        if (instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if (instance.Part == null)
                            instance.Part = Msg.Part.DeserializeLengthDelimited(stream);
                        else
                            Msg.Part.DeserializeLengthDelimited(stream, instance.Part);
                        continue;
                    case 32:
                        instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Unknown tags, including multi-byte keys for higher field numbers, are
                        // read in full and their values are skipped by wire type. Field 0 means
                        // the reader is out of step with the data.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static Msg.CompositionLeaderS2C DeserializeLengthDelimited(global::System.IO.Stream stream, Msg.CompositionLeaderS2C instance)
        {
            // The limit is an absolute end position. For example, a prefix of 10 read at offset 4
            // leaves position 5 and a limit of 15. The stream must report Position.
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
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if (instance.Part == null)
                            instance.Part = Msg.Part.DeserializeLengthDelimited(stream);
                        else
                            Msg.Part.DeserializeLengthDelimited(stream, instance.Part);
                        continue;
                    case 32:
                        instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Catches a nested record or value that ran past the declared end, including one whose
            // own prefix claimed more bytes than the outer length allowed.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            
            return instance;
        }

        public static Msg.CompositionLeaderS2C DeserializeLength(global::System.IO.Stream stream, int length, Msg.CompositionLeaderS2C instance)
        {
            // The caller supplies the byte count instead of a prefix. A length of 0 returns the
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
                            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            if (instance.Leader == null)
                                instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                            else
                                Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                            continue;
                        case 26:
                            if (instance.Part == null)
                                instance.Part = Msg.Part.DeserializeLengthDelimited(stream);
                            else
                                Msg.Part.DeserializeLengthDelimited(stream, instance.Part);
                            continue;
                        case 32:
                            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(global::System.IO.Stream stream, Msg.CompositionLeaderS2C instance)
        {
            // ErrCode and CurCoin are written even when they are zero, so every output has at
            // least those two tag-value pairs. With both zero and no nested records, the bytes are
            // 08 00 20 00.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            if (instance.Leader != null)
            {
                stream.WriteByte(18);
                // The nested record's length is unknown until it is encoded, so it is serialized
                // into a scratch stream first and its size is written as the varint prefix before
                // the bytes are copied.
                using(var ms = new global::System.IO.MemoryStream())
                {
                    Msg.LeaderInfo.Serialize(ms, instance.Leader);
                    
                    // GetBuffer returns the internal array, which can be longer than the data
                    // written, so only the first ms.Length bytes are copied.
                    var data = ms.GetBuffer();
                    uint length = (uint)ms.Length;
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(data, 0, (int)length);
                }
            }
            if (instance.Part != null)
            {
                // Uses the same framing as Leader, under tag 26 for field 3.
                stream.WriteByte(26);
                using(var ms = new global::System.IO.MemoryStream())
                {
                    Msg.Part.Serialize(ms, instance.Part);
                    
                    var data = ms.GetBuffer();
                    uint length = (uint)ms.Length;
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(data, 0, (int)length);
                }
            }
            // Tag 32 is field 4 with wire type varint.
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
        }

        /// <summary>
        /// ErrCode and CurCoin round-trip through Deserialize(byte[]), and nested records that were
        /// null stay null because their fields are left out.
        /// </summary>
        public static byte[] SerializeToBytes(Msg.CompositionLeaderS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Msg.CompositionLeaderS2C.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    
    }
    
}
