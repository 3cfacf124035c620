/*
 * Holds an integer error code plus two optional nested messages and converts them to and from the
 * Protocol Buffers wire format using the SilentOrbit ProtocolParser helpers. Serialize writes the
 * error code first. It then writes each nested message that is not null as a length-prefixed
 * block. The Deserialize family reads keys one at a time, fills or merges into an instance, and
 * skips unknown fields. The overloads that create an instance delegate to the three readers that
 * take one, which differ only in how they find where the message ends.
 */
namespace Msg
{
    [global::System.Serializable]
    public class LeaderUpgradeLGS2C
    {
        /// <summary>
        /// These are the field numbers used on the wire. Each key byte below is the field number
        /// shifted left three bits, ORed with the wire type. For example, CostFieldID 3 gives (3
        /// &lt;&lt; 3) | 2 = 26, which is the 0x1A key.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int LeaderFieldID = 2;
        public const int CostFieldID = 3;

        public LeaderUpgradeLGS2C() {}
        
        public int ErrCode { get; set; }

        /// <summary>
        /// A null value means the field is absent, and Serialize then writes no bytes for it.
        /// </summary>
        public LeaderInfo Leader { get; set; }

        public Cost Cost { get; set; }

        #region Static Serialize/Deserialize methods
        /// <summary>
        /// Writes the message with no outer length prefix, so a reader must find its end from the
        /// end of the stream or from a separately supplied length.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, LeaderUpgradeLGS2C instance)
        {
            // ErrCode is written even when it is zero. The int is cast to ulong, so a negative
            // code is sign-extended to 64 bits and takes the longest varint form; for example, -1
            // becomes 0xFFFFFFFFFFFFFFFF.
            stream.WriteByte((0x8) | 0);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            if(instance.Leader != null)
            {
                stream.WriteByte((0x12) | 2);
                // The nested message goes to a scratch stream first because its byte length must
                // be written before its bytes. For a 5-byte LeaderInfo the output is 0x12, then
                // 0x05, then those 5 bytes.
                using(var ms = new global::System.IO.MemoryStream())
                {
                    LeaderInfo.Serialize(ms, instance.Leader);
                    uint length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    ms.WriteTo(stream);
                }
            }
            if(instance.Cost != null)
            {
                stream.WriteByte((0x1A) | 2);
                using(var ms = new global::System.IO.MemoryStream())
                {
                    Msg.Cost.Serialize(ms, instance.Cost);
                    uint length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    ms.WriteTo(stream);
                }
            }
        }

        /// <summary>
        /// Returns one whole message with no length prefix, which Deserialize(byte[]) reads back.
        /// </summary>
        public static byte[] SerializeToBytes(LeaderUpgradeLGS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static LeaderUpgradeLGS2C Deserialize(global::System.IO.Stream stream)
        {
            LeaderUpgradeLGS2C instance = new LeaderUpgradeLGS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static LeaderUpgradeLGS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            LeaderUpgradeLGS2C instance = new LeaderUpgradeLGS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static LeaderUpgradeLGS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            LeaderUpgradeLGS2C instance = new LeaderUpgradeLGS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the buffer in a MemoryStream and reads to its end, so the buffer must hold exactly
        /// one message.
        /// </summary>
        public static LeaderUpgradeLGS2C Deserialize(byte[] buffer)
        {
            LeaderUpgradeLGS2C instance = new LeaderUpgradeLGS2C();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Merges the buffer into an existing instance. Fields present in the bytes overwrite or
        /// merge, and absent fields keep their current values.
        /// </summary>
        public static LeaderUpgradeLGS2C Deserialize(byte[] buffer, LeaderUpgradeLGS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads until ReadByte reports end of stream, so it consumes everything left. It suits
        /// only a stream that holds one unprefixed message.
        /// </summary>
        public static LeaderUpgradeLGS2C Deserialize(global::System.IO.Stream stream, LeaderUpgradeLGS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Single-byte keys for the three known fields are matched directly. Any other byte
                // is decoded in the default branch as a key that may span several bytes.
                switch (keyByte)
                {
                    case 8:
                        // The cast keeps the low 32 bits, undoing the sign extension done by
                        // Serialize, so -1 round-trips. If the key appears more than once, the
                        // last value wins.
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // If Leader already exists, the nested bytes are merged into that object
                        // rather than replacing it; otherwise a new LeaderInfo is created from
                        // them.
                        if(instance.Leader == null)
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if(instance.Cost == null)
                            instance.Cost = Msg.Cost.DeserializeLengthDelimited(stream);
                        else
                            Msg.Cost.DeserializeLengthDelimited(stream, instance.Cost);
                        continue;
                    default:
                        // Unknown fields are decoded and then skipped by wire type, so messages
                        // that carry extra fields still parse. Field number 0 never appears in a
                        // valid key, so it aborts the read.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            return instance;
        }
        /// <summary>
        /// Reads a varint length first and stops after that many bytes, so several messages can sit
        /// back to back in one stream. It relies on stream.Position, which the stream must support.
        /// </summary>
        public static LeaderUpgradeLGS2C DeserializeLengthDelimited(global::System.IO.Stream stream, LeaderUpgradeLGS2C instance)
        {
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Reaching end of stream inside the declared length means the data was cut short,
                // whereas the unbounded reader treats end of stream as the normal finish.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Leader == null)
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if(instance.Cost == null)
                            instance.Cost = Msg.Cost.DeserializeLengthDelimited(stream);
                        else
                            Msg.Cost.DeserializeLengthDelimited(stream, instance.Cost);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            // A field whose value runs past the limit leaves Position beyond it. This check
            // rejects that case rather than silently consuming bytes that belong to whatever
            // follows.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Works like the length-delimited reader, except that the caller supplies the byte count
        /// instead of it being read from the stream. Reading starts at the current Position.
        /// </summary>
        public static LeaderUpgradeLGS2C DeserializeLength(global::System.IO.Stream stream, int length, LeaderUpgradeLGS2C instance)
        {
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
                    case 18:
                        if(instance.Leader == null)
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if(instance.Cost == null)
                            instance.Cost = Msg.Cost.DeserializeLengthDelimited(stream);
                        else
                            Msg.Cost.DeserializeLengthDelimited(stream, instance.Cost);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        #endregion
    }
    
}
