/*
 * Reads and writes an attack result message in the protocol buffers wire format, using the
 * SilentOrbit ProtocolParser helpers for varints, bools, keys and skipping. The public Deserialize
 * overloads either create a new instance or fill one passed in. The whole-stream and byte-array
 * forms read until the stream ends, while the length-delimited and fixed-length forms compute an
 * end position and pass it to ReadUntil. Both read loops switch on the raw key byte, store each
 * known field, read nested Reward values through Reward's own length-delimited reader, and skip
 * unknown fields. Serialize writes the fields in field-number order, and SerializeToBytes wraps it
 * in a memory stream.
 */
using System.IO;
namespace Msg
{
    [System.Serializable]
    public class AttackPVES2C
    {
        public AttackPVES2C() {}

        //default(int)
        public int ErrCode { get; set; }

        //default(int)
        public int TodayAttNum { get; set; }

        //default(int)
        public int NewStar { get; set; }

        //default(Reward)
        public Reward Reward { get; set; }

        //default(int)
        public int PveId { get; set; }

        //default(long)
        public long LastAttackTime { get; set; }

        //default(bool)
        public bool Result { get; set; }

        //default(int)
        public int RewardType { get; set; }

        //default(Reward)
        public Reward RewardEnclosure { get; set; }

        /// <summary>
        /// Reads until the stream reports end of input, so any bytes that follow this message in
        /// the same stream are read as part of it.
        /// </summary>
        public static AttackPVES2C Deserialize(System.IO.Stream stream)
        {
            AttackPVES2C instance = new AttackPVES2C();
            Deserialize(stream, instance);
            return instance;
        }
		
        /// <summary>
        /// Expects a varint length prefix before the message body; the two-argument overload shows
        /// how the end position is computed from it.
        /// </summary>
        public static AttackPVES2C DeserializeLengthDelimited(System.IO.Stream stream)
        {
            AttackPVES2C instance = new AttackPVES2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// length counts bytes from the current stream position, so the stream must support
        /// Position.
        /// </summary>
        public static AttackPVES2C DeserializeLength(System.IO.Stream stream, int length)
        {
            AttackPVES2C instance = new AttackPVES2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static AttackPVES2C Deserialize(byte[] buffer)
        {
            AttackPVES2C instance = new AttackPVES2C();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the caller's instance, so any field absent from buffer keeps whatever value the
        /// instance already had.
        /// </summary>
        public static AttackPVES2C Deserialize(byte[] buffer, AttackPVES2C instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
		
        /// <summary>
        /// Each key byte is (field number &lt;&lt; 3) | wire type. So 8 is field 1 as a varint, 34
        /// is field 4 (32) with wire type 2 (a length-delimited nested message), and 74 is field 9
        /// (72 + 2). Only keys that fit in one byte are matched directly. Any other key, including
        /// fields above 15 whose key needs more than one byte, falls to the default branch.
        /// </summary>
        public static AttackPVES2C Deserialize(Stream stream, AttackPVES2C instance)
        {
            while (true)
            {
                // A value of -1 marks end of stream, and that is the only normal way this loop
                // ends.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte){
                    case 8:
                        // Negative values are written as sign-extended 64-bit varints, and the
                        // cast keeps the low 32 bits. So -1, read back as 0xFFFFFFFFFFFFFFFF,
                        // becomes -1 again.
                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.TodayAttNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.NewStar = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        // A second occurrence of field 4 is read into the existing Reward object
                        // instead of replacing it with a new one.
                        if(instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                    case 40:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        // The cast reinterprets all 64 bits, so a negative time survives the round
                        // trip unchanged.
                        instance.LastAttackTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 56:
                        instance.Result = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 64:
                        instance.RewardType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 74:
                        if(instance.RewardEnclosure == null)
                            instance.RewardEnclosure = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.RewardEnclosure);
                        continue;
                    default:
                        // ReadKey combines the byte already read with any continuation bytes to
                        // get the full field number and wire type. SkipKey then consumes that
                        // field's payload, so fields this class does not know are passed over.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 is not valid in protocol buffers, so reaching it means
                        // the reader has lost its place in the data.
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
		
        
            return instance;
        }
	
        /// <summary>
        /// The prefix is read first and the current position is then added, which gives an absolute
        /// end. For example, if reading a prefix of 5 leaves the stream at position 11, the limit
        /// is 16.
        /// </summary>
        public static AttackPVES2C DeserializeLengthDelimited(Stream stream, AttackPVES2C instance)
        {
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// A length of 0 returns the instance untouched. A negative length puts the limit behind
        /// the position, so ReadUntil throws at once.
        /// </summary>
        public static AttackPVES2C DeserializeLength(Stream stream, int length, AttackPVES2C instance)
        {
            long limit = stream.Position + length;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// Reads fields until the stream sits exactly at limit, using a switch that mirrors the
        /// whole-stream reader. Going past the limit means a field's data crossed the boundary and
        /// throws InvalidOperationException. Running out of stream before the limit throws
        /// EndOfStreamException.
        /// </summary>
        private static AttackPVES2C ReadUntil(Stream stream, long limit, AttackPVES2C instance)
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
                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.TodayAttNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.NewStar = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if(instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                    case 40:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.LastAttackTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 56:
                        instance.Result = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 64:
                        instance.RewardType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 74:
                        if(instance.RewardEnclosure == null)
                            instance.RewardEnclosure = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.RewardEnclosure);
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
        /// Every scalar is written even when it is zero, so the output always carries fields 1 to 3
        /// and 5 to 8. The two Reward fields are written only when they are non-null. A null
        /// instance throws NullReferenceException at the first property read.
        /// </summary>
        public static void Serialize(Stream stream, AttackPVES2C instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TodayAttNum);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.NewStar);
            if (instance.Reward != null)
            {
                stream.WriteByte(34);
                // The nested Reward is written to a scratch stream first because its length must
                // be written before its bytes.
                using (var ms = new MemoryStream())
                {
                    Msg.Reward.Serialize(ms, instance.Reward);
                    var bytes = (uint)ms.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytes);
                    // GetBuffer returns the backing array, which can be longer than the data, so
                    // only the first ms.Length bytes are copied.
                    stream.Write(ms.GetBuffer(), 0, (int)bytes);
                }
            }

            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PveId);
            stream.WriteByte(48);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LastAttackTime);
            stream.WriteByte(56);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Result);
            stream.WriteByte(64);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardType);
            if (instance.RewardEnclosure != null)
            {
                stream.WriteByte(74);
                using (var ms = new MemoryStream())
                {
                    Msg.Reward.Serialize(ms, instance.RewardEnclosure);
                    var bytes = (uint)ms.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytes);
                    stream.Write(ms.GetBuffer(), 0, (int)bytes);
                }
            }

        }
		
        /// <summary>
        /// ToArray copies only the bytes actually written into a new array.
        /// </summary>
        public static byte[] SerializeToBytes(AttackPVES2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Field numbers behind the key bytes above. A key is the FieldID &lt;&lt; 3 plus the wire
        /// type; for example, RewardFieldID 4 with wire type 2 gives 34.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int TodayAttNumFieldID = 2;
        public const int NewStarFieldID = 3;
        public const int RewardFieldID = 4;
        public const int PveIdFieldID = 5;
        public const int LastAttackTimeFieldID = 6;
        public const int ResultFieldID = 7;
        public const int RewardTypeFieldID = 8;
        public const int RewardEnclosureFieldID = 9;
    }
	
}
