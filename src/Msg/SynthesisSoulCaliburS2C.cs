/*
 * Holds an integer error code, a list of integer ids and an optional nested Reward, and converts
 * them to and from the protobuf wire format through the SilentOrbit ProtocolParser. Serialize
 * always writes the error code, then one keyed varint per id, then the Reward as a length-prefixed
 * block when it is set. The readers that take an instance make sure the id list exists and then
 * loop over keys. The code is overwritten, ids are appended, the Reward is created or merged, and
 * unknown fields are skipped. The readers differ only in where they stop: at end of stream, after
 * a length read from the stream, or after a length passed in.
 */
namespace Msg
{
    [global::System.Serializable]
    public class SynthesisSoulCaliburS2C
    {
        /// <summary>
        /// Each key is the field number shifted left three bits, ORed with the wire type: ErrCode
        /// is 8, EatEquipIds is (2 &lt;&lt; 3) | 0 = 16, and Reward is (3 &lt;&lt; 3) | 2 = 26.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int EatEquipIdsFieldID = 2;
        public const int RewardFieldID = 3;

        public SynthesisSoulCaliburS2C() {}
        
        public int ErrCode { get; set; }
        
        /// <summary>
        /// Null until a read sets it to an empty list; Serialize treats null and empty the same
        /// way.
        /// </summary>
        public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }
        
        /// <summary>
        /// Optional; when it is null, no Reward bytes are written.
        /// </summary>
        public Reward Reward { get; set; }

        #region Static Serialize/Deserialize methods
        public static void Serialize(global::System.IO.Stream stream, SynthesisSoulCaliburS2C instance)
        {
            // Written even when it is zero, so a reader always sees an explicit error code.
            stream.WriteByte((0x8) | 0);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            if(instance.EatEquipIds != null)
            {
               // Each id gets its own 0x10 key rather than one packed block, so ids 4 and 9
               // produce 10 04 10 09.
               foreach (var i in instance.EatEquipIds)
                {
                    stream.WriteByte((0x10) | 0);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            if(instance.Reward != null)
            {
                stream.WriteByte((0x1A) | 2);
                // Reward is serialized into a temporary stream so its length can be written as a
                // varint before its bytes. A 3-byte Reward yields 1A 03 followed by those 3 bytes.
                using(var ms = new global::System.IO.MemoryStream())
                {
                    Msg.Reward.Serialize(ms, instance.Reward);
                    uint length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    ms.WriteTo(stream);
                }
            }
        }

        public static byte[] SerializeToBytes(SynthesisSoulCaliburS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static SynthesisSoulCaliburS2C Deserialize(global::System.IO.Stream stream)
        {
            SynthesisSoulCaliburS2C instance = new SynthesisSoulCaliburS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static SynthesisSoulCaliburS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            SynthesisSoulCaliburS2C instance = new SynthesisSoulCaliburS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static SynthesisSoulCaliburS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            SynthesisSoulCaliburS2C instance = new SynthesisSoulCaliburS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static SynthesisSoulCaliburS2C Deserialize(byte[] buffer)
        {
            SynthesisSoulCaliburS2C instance = new SynthesisSoulCaliburS2C();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fills a caller's instance. Existing ids stay and new ones are appended after them, and
        /// an existing Reward is merged into rather than replaced.
        /// </summary>
        public static SynthesisSoulCaliburS2C Deserialize(byte[] buffer, SynthesisSoulCaliburS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Has no length bound and consumes the stream to its end, so it should be called only when
        /// the stream holds exactly this message.
        /// </summary>
        public static SynthesisSoulCaliburS2C Deserialize(global::System.IO.Stream stream, SynthesisSoulCaliburS2C instance)
        {
            // The list is set up before reading so key-16 entries can be appended directly and an
            // empty result still has a list.
            if(instance.EatEquipIds == null)
                instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The cast to int keeps the low 32 bits, which restores negative codes
                        // sign-extended by Serialize. A later key 8 overwrites an earlier one.
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 26:
                        // If Reward is null it is created from the nested bytes; otherwise those
                        // bytes are merged into the existing object, so a Reward seen twice
                        // combines.
                        if(instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                    default:
                        // Decodes the full key, which may span several bytes for large field
                        // numbers, and skips its value by wire type so unknown fields are
                        // tolerated. Field 0 cannot occur in a valid key and throws.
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
        /// Expects a varint length before the message and stops at Position plus that length, so it
        /// can read one message out of a longer stream. The stream must report Position.
        /// </summary>
        public static SynthesisSoulCaliburS2C DeserializeLengthDelimited(global::System.IO.Stream stream, SynthesisSoulCaliburS2C instance)
        {
            if(instance.EatEquipIds == null)
                instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of bytes before the limit means the prefix promised more data than
                // the stream has.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 26:
                        if(instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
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
            
            // If a field's value overruns the limit, Position ends past it and the read fails
            // instead of consuming the next message's bytes.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// The bound comes from the caller. A length of 0 reads nothing and returns the instance
        /// with only the list set up.
        /// </summary>
        public static SynthesisSoulCaliburS2C DeserializeLength(global::System.IO.Stream stream, int length, SynthesisSoulCaliburS2C instance)
        {
            if(instance.EatEquipIds == null)
                instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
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
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 26:
                        if(instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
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
