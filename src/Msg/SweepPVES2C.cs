/*
 * Reads and writes a sweep result message in protocol buffers format whose Rewards and
 * RewardEnclosure fields are repeated, each element a length-delimited nested Reward. Every public
 * stream reader makes sure both lists exist before reading, then appends one Reward per matching
 * key, so reading into an instance that already holds elements adds to them. The private ReadUntil
 * relies on its callers having created the lists. Serialize writes each list element as its own
 * keyed, length-prefixed entry and skips a list that is null.
 */
using System.IO;
using System.Collections.Generic;
namespace Msg
{
    [System.Serializable]
    public class SweepPVES2C
    {
        public SweepPVES2C() {}

        //default(int)
        public int ErrCode { get; set; }

        /// <summary>
        /// Null until a reader or caller sets it. Any stream-based Deserialize call replaces null
        /// with an empty list, so a message without field 2 yields an empty list, not null.
        /// </summary>
        public List<Reward> Rewards { get; set; }

        //default(long)
        public long LastAttackTime { get; set; }

        //default(int)
        public int PveId { get; set; }

        //default(int)
        public int RewardType { get; set; }

        /// <summary>
        /// Handled the same way as Rewards, but under field 6.
        /// </summary>
        public List<Reward> RewardEnclosure { get; set; }

        public static SweepPVES2C Deserialize(System.IO.Stream stream)
        {
            SweepPVES2C instance = new SweepPVES2C();
            Deserialize(stream, instance);
            return instance;
        }
		
        public static SweepPVES2C DeserializeLengthDelimited(System.IO.Stream stream)
        {
            SweepPVES2C instance = new SweepPVES2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static SweepPVES2C DeserializeLength(System.IO.Stream stream, int length)
        {
            SweepPVES2C instance = new SweepPVES2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static SweepPVES2C Deserialize(byte[] buffer)
        {
            SweepPVES2C instance = new SweepPVES2C();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static SweepPVES2C Deserialize(byte[] buffer, SweepPVES2C instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
		
        /// <summary>
        /// Keys 18 and 50 are fields 2 and 6 with wire type 2, that is (2 &lt;&lt; 3) | 2 and (6
        /// &lt;&lt; 3) | 2. The others, 8, 24, 32 and 40, are the varint fields 1, 3, 4 and 5.
        /// </summary>
        public static SweepPVES2C Deserialize(Stream stream, SweepPVES2C instance)
        {
            // The lists are created before the loop because the cases below call Add on them
            // without a null check.
            if(instance.Rewards == null) instance.Rewards = new List<Reward>();
            if(instance.RewardEnclosure == null) instance.RewardEnclosure = new List<Reward>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte){
                    case 8:
                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // Each occurrence appends a new element, so three field-2 entries give
                        // three Rewards in the order they arrived.
                        instance.Rewards.Add(Msg.Reward.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The cast reinterprets the 64-bit varint, so negative times round-trip
                        // unchanged.
                        instance.LastAttackTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.RewardType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.RewardEnclosure.Add(Msg.Reward.DeserializeLengthDelimited(stream));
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
        /// The lists are created here and in DeserializeLength because ReadUntil does not create
        /// them.
        /// </summary>
        public static SweepPVES2C DeserializeLengthDelimited(Stream stream, SweepPVES2C instance)
        {
            if(instance.Rewards == null) instance.Rewards = new List<Reward>();
            if(instance.RewardEnclosure == null) instance.RewardEnclosure = new List<Reward>();
            // ReadUInt32 reads the body length, and adding the position after it gives the
            // absolute end.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            return ReadUntil(stream, limit, instance);
        }

        public static SweepPVES2C DeserializeLength(Stream stream, int length, SweepPVES2C instance)
        {
            // A negative length puts the limit behind the position, so ReadUntil throws
            // immediately.
            if(instance.Rewards == null) instance.Rewards = new List<Reward>();
            if(instance.RewardEnclosure == null) instance.RewardEnclosure = new List<Reward>();
            long limit = stream.Position + length;
            return ReadUntil(stream, limit, instance);
        }

        /// <summary>
        /// May only be called once both lists are non-null. It stops exactly at limit, throws
        /// InvalidOperationException past it, and throws EndOfStreamException if the stream ends
        /// first.
        /// </summary>
        private static SweepPVES2C ReadUntil(Stream stream, long limit, SweepPVES2C instance)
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
                    case 18:
                        instance.Rewards.Add(Msg.Reward.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.LastAttackTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.PveId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.RewardType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.RewardEnclosure.Add(Msg.Reward.DeserializeLengthDelimited(stream));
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
        /// Scalars are always written. Each list is written element by element, in list order, each
        /// element with its own key byte, so an empty or null list writes nothing for that field.
        /// </summary>
        public static void Serialize(Stream stream, SweepPVES2C instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            if(instance.Rewards != null)
            {
                foreach(var element in instance.Rewards)
                {
                    stream.WriteByte(18);
                    // Each element is serialized to a scratch stream to learn its length, which
                    // must be written before its bytes.
                    using (var ms = new MemoryStream())
                    {
                        Msg.Reward.Serialize(ms, element);
                        var bytes = (uint)ms.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytes);
                        // Only the first ms.Length bytes of GetBuffer's backing array are real
                        // data.
                        stream.Write(ms.GetBuffer(), 0, (int)bytes);
                    }
                }
            }

            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LastAttackTime);
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PveId);
            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardType);
            if(instance.RewardEnclosure != null)
            {
                foreach(var element in instance.RewardEnclosure)
                {
                    stream.WriteByte(50);
                    using (var ms = new MemoryStream())
                    {
                        Msg.Reward.Serialize(ms, element);
                        var bytes = (uint)ms.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytes);
                        stream.Write(ms.GetBuffer(), 0, (int)bytes);
                    }
                }
            }

        }
		
        public static byte[] SerializeToBytes(SweepPVES2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Field numbers behind the key bytes; for example, RewardEnclosureFieldID 6 with wire type
        /// 2 gives 50.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int RewardsFieldID = 2;
        public const int LastAttackTimeFieldID = 3;
        public const int PveIdFieldID = 4;
        public const int RewardTypeFieldID = 5;
        public const int RewardEnclosureFieldID = 6;
    }
	
}
