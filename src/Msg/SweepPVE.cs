/*
 * Reads and writes a protocol buffers message with two varint ints, PveId as field 1 and Num as
 * field 2. The Deserialize overloads fill either a new or a given instance. They read either to
 * end of stream or, through ReadUntil, up to a computed end position. Serialize always writes both
 * fields in order, and SerializeToBytes returns the result as a new array.
 */
using System.IO;
namespace Msg
{
    [System.Serializable]
    public class SweepPVE
    {
        public SweepPVE() {}

        //default(int)
        public int PveId { get; set; }

        //default(int)
        public int Num { get; set; }

        public static SweepPVE Deserialize(System.IO.Stream stream)
        {
            SweepPVE instance = new SweepPVE();
            Deserialize(stream, instance);
            return instance;
        }
		
        public static SweepPVE DeserializeLengthDelimited(System.IO.Stream stream)
        {
            SweepPVE instance = new SweepPVE();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static SweepPVE DeserializeLength(System.IO.Stream stream, int length)
        {
            SweepPVE instance = new SweepPVE();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static SweepPVE Deserialize(byte[] buffer)
        {
            SweepPVE instance = new SweepPVE();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fields absent from buffer keep the values the instance already held.
        /// </summary>
        public static SweepPVE Deserialize(byte[] buffer, SweepPVE instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
		
        /// <summary>
        /// Key 8 is field 1 and key 16 is field 2 (2 &lt;&lt; 3), both varints. Fields may arrive
        /// in any order and may repeat, and the last value read wins. Unknown fields are skipped.
        /// </summary>
        public static SweepPVE Deserialize(Stream stream, SweepPVE instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte){
                    case 8:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // A negative Num is restored from its sign-extended varint because the
                        // cast keeps the low 32 bits.
                        instance.Num = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
		
        
            return instance;
        }
	
        /// <summary>
        /// The length prefix is read before the position is taken, so the limit counts from the
        /// first byte of the body. For example, a one-byte prefix of 4 that leaves the position at
        /// 3 gives a limit of 7.
        /// </summary>
        public static SweepPVE DeserializeLengthDelimited(Stream stream, SweepPVE instance)
        {
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// The stream must support Position. A length of 0 leaves the instance unchanged.
        /// </summary>
        public static SweepPVE DeserializeLength(Stream stream, int length, SweepPVE instance)
        {
            long limit = stream.Position + length;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// Checks the limit before each key, so a field whose value runs past limit is caught on
        /// the next pass with InvalidOperationException, not while it is being read.
        /// </summary>
        private static SweepPVE ReadUntil(Stream stream, long limit, SweepPVE instance)
        {
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new global::System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte){
                    case 8:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.Num = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            return instance;
        }

        /// <summary>
        /// Writes both fields unconditionally. For example, PveId 5 and Num 1 encode as the four
        /// bytes 8, 5, 16, 1.
        /// </summary>
        public static void Serialize(Stream stream, SweepPVE instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PveId);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Num);
        }
		
        public static byte[] SerializeToBytes(SweepPVE instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Field numbers behind the key bytes 8 and 16.
        /// </summary>
        public const int PveIdFieldID = 1;
        public const int NumFieldID = 2;
    }
	
}
