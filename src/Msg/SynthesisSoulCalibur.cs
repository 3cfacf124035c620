/*
 * Holds a list of integer ids and a boolean and converts them to and from the protobuf wire format
 * with the SilentOrbit ProtocolParser. Serialize writes each list element under its own key,
 * followed by the boolean. The three stream readers that take an instance first make sure the list
 * exists, then append each id they meet. Reading into an instance that already has ids therefore
 * adds to them. The instance-creating overloads just delegate to those readers.
 */
namespace Msg
{
    [global::System.Serializable]
    public class SynthesisSoulCalibur
    {
        /// <summary>
        /// EatEquipIds uses key (1 &lt;&lt; 3) | 0 = 8 and IsMoney uses key (2 &lt;&lt; 3) | 0 =
        /// 16; both use the varint wire type.
        /// </summary>
        public const int EatEquipIdsFieldID = 1;
        public const int IsMoneyFieldID = 2;

        public SynthesisSoulCalibur() {}
        
        /// <summary>
        /// May be null before a read. Every Deserialize path that fills an instance replaces null
        /// with an empty list, so after a read it is not null.
        /// </summary>
        public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }
        
        public bool IsMoney { get; set; }

        #region Static Serialize/Deserialize methods
        /// <summary>
        /// A null list and an empty list produce the same bytes, so a round trip of either returns
        /// an empty list.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, SynthesisSoulCalibur instance)
        {
            if(instance.EatEquipIds != null)
            {
               // Elements are written unpacked, with one key byte per id: ids 3 and 7 give 08 03
               // 08 07. A negative id is sign-extended to ulong and takes ten varint bytes.
               foreach (var i in instance.EatEquipIds)
                {
                    stream.WriteByte((0x8) | 0);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            // IsMoney is written even when it is false, so the serialized message always contains
            // at least these two bytes.
            stream.WriteByte( 0x10 | 0 );
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsMoney);
        }

        /// <summary>
        /// Produces an unprefixed buffer for Deserialize(byte[]).
        /// </summary>
        public static byte[] SerializeToBytes(SynthesisSoulCalibur instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static SynthesisSoulCalibur Deserialize(global::System.IO.Stream stream)
        {
            SynthesisSoulCalibur instance = new SynthesisSoulCalibur();
            Deserialize(stream, instance);
            return instance;
        }

        public static SynthesisSoulCalibur DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            SynthesisSoulCalibur instance = new SynthesisSoulCalibur();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static SynthesisSoulCalibur DeserializeLength(global::System.IO.Stream stream, int length)
        {
            SynthesisSoulCalibur instance = new SynthesisSoulCalibur();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static SynthesisSoulCalibur Deserialize(byte[] buffer)
        {
            SynthesisSoulCalibur instance = new SynthesisSoulCalibur();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Appends to the instance's existing EatEquipIds list instead of replacing it, so reusing
        /// one instance across reads accumulates ids unless the caller clears the list.
        /// </summary>
        public static SynthesisSoulCalibur Deserialize(byte[] buffer, SynthesisSoulCalibur instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads until end of stream, treating all remaining bytes as this message.
        /// </summary>
        public static SynthesisSoulCalibur Deserialize(global::System.IO.Stream stream, SynthesisSoulCalibur instance)
        {
            // Creating the list before the loop lets each key-8 entry be added without a null
            // check. It also yields an empty list when no ids arrive.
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
                        // Wire order is kept, and duplicate ids are all added. The cast to int
                        // keeps the low 32 bits, so negative ids written by Serialize come back
                        // unchanged.
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        // If this key appears more than once, the last value wins.
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        // Any key other than 8 or 16 is decoded in full here and skipped according
                        // to its wire type. A field number of 0 throws because no valid key has
                        // it.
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
        /// Reads a varint byte count and stops when Position reaches it, so the stream must report
        /// Position. With a count of 0 the loop never runs, and only the empty list is set.
        /// </summary>
        public static SynthesisSoulCalibur DeserializeLengthDelimited(global::System.IO.Stream stream, SynthesisSoulCalibur instance)
        {
            if(instance.EatEquipIds == null)
                instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
            
            // A value that straddles the limit leaves Position past it. This check rejects that
            // case rather than reading into the data that follows.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Works like the length-delimited reader but takes the byte count from the caller.
        /// </summary>
        public static SynthesisSoulCalibur DeserializeLength(global::System.IO.Stream stream, int length, SynthesisSoulCalibur instance)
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
                        instance.EatEquipIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
