/*
 * Reads and writes a one-field protocol buffers message that carries a single int,
 * CharperRewardId, as field 1. Whole-stream reads stop at end of stream, length-bounded reads go
 * through ReadUntil, and Serialize writes key byte 8 followed by the varint value.
 */
using System.IO;
namespace Msg
{
    [System.Serializable]
    public class GetChaperReward
    {
        public GetChaperReward() {}

        //default(int)
        public int CharperRewardId { get; set; }

        public static GetChaperReward Deserialize(System.IO.Stream stream)
        {
            GetChaperReward instance = new GetChaperReward();
            Deserialize(stream, instance);
            return instance;
        }
		
        public static GetChaperReward DeserializeLengthDelimited(System.IO.Stream stream)
        {
            GetChaperReward instance = new GetChaperReward();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GetChaperReward DeserializeLength(System.IO.Stream stream, int length)
        {
            GetChaperReward instance = new GetChaperReward();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GetChaperReward Deserialize(byte[] buffer)
        {
            GetChaperReward instance = new GetChaperReward();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fields absent from buffer leave the instance's current value as it was.
        /// </summary>
        public static GetChaperReward Deserialize(byte[] buffer, GetChaperReward instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
		
        /// <summary>
        /// Key byte 8 is field 1 with varint wire type (1 &lt;&lt; 3 | 0). Any other key is decoded
        /// by ReadKey and its value skipped, and a later field-1 value overwrites an earlier one.
        /// </summary>
        public static GetChaperReward Deserialize(Stream stream, GetChaperReward instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte){
                    case 8:
                        // A negative id is recovered from its 10-byte sign-extended varint because
                        // the cast keeps the low 32 bits.
                        instance.CharperRewardId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// The varint prefix gives the body length, which is added to the position after the prefix
        /// to get an absolute end position.
        /// </summary>
        public static GetChaperReward DeserializeLengthDelimited(Stream stream, GetChaperReward instance)
        {
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        public static GetChaperReward DeserializeLength(Stream stream, int length, GetChaperReward instance)
        {
            // A length of 0 returns the instance unchanged, and a negative length makes ReadUntil
            // throw on its first check.
            long limit = stream.Position + length;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// Stops only when the position equals limit exactly. Overshooting throws
        /// InvalidOperationException, and reaching end of stream early throws EndOfStreamException.
        /// </summary>
        private static GetChaperReward ReadUntil(Stream stream, long limit, GetChaperReward instance)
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
                        instance.CharperRewardId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// The field is always written, even when it is zero, so the output is never empty; the
        /// shortest output is the two bytes 8 and 0.
        /// </summary>
        public static void Serialize(Stream stream, GetChaperReward instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CharperRewardId);
        }
		
        public static byte[] SerializeToBytes(GetChaperReward instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Matches the key byte: 1 &lt;&lt; 3 with wire type 0 gives 8.
        /// </summary>
        public const int CharperRewardIdFieldID = 1;
    }
	
}
