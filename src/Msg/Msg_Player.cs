/*
 * Defines four message classes that convert between objects and the Protocol Buffers wire format,
 * using the SilentOrbit ProtocolParser helpers for varints, bools and keys. Each class has a
 * Serialize method that writes every field as a one-byte key followed by a varint or a
 * length-prefixed nested body. Its Deserialize overloads all end in a private ReadField switch
 * that fills the instance field by field. Whole-stream reads stop at end of stream, while
 * length-delimited and fixed-length reads go through ReadUntil, which stops at a computed stream
 * position. Nested messages are handed to their own classes' Serialize and
 * DeserializeLengthDelimited methods, and unrecognised keys are skipped.
 */
namespace Msg
{
    #region Messages

    /// <summary>
    /// 玩家活动信息
    /// </summary>
    [global::System.Serializable]
    public class PlayerActivity
    {
        /// <summary>
        /// Field numbers of the wire format. Each key byte is the field number shifted left three
        /// bits plus the wire type: field 1 with length-delimited type 2 gives 8 + 2 = 10, and
        /// fields 2 to 4 as varints (type 0) give 16, 24 and 32. Serialize and ReadField use those
        /// key bytes as literals, so these constants and the literals must be kept in step by hand.
        /// </summary>
        public const int ProgressFieldID = 1;
        public const int TakenIdFieldID = 2;
        public const int TakenClassificationIdsFieldID = 3;
        public const int TakenRankActivityIdsFieldID = 4;

        /// <summary>
        /// 玩家活动进度
        /// </summary>
        public global::System.Collections.Generic.List<global::Msg.ActivityProgress> Progress { get; set; }

        /// <summary>
        /// 领取奖励id
        /// </summary>
        public global::System.Collections.Generic.List<int> TakenId { get; set; }

        /// <summary>
        /// Repeated field 3. Each element is written with its own key 24 and varint, and reading
        /// appends, so the list order follows the order of keys on the wire.
        /// </summary>
        public global::System.Collections.Generic.List<int> TakenClassificationIds { get; set; }

        /// <summary>
        /// Repeated field 4, written and read the same way as field 3 but with key byte 32.
        /// </summary>
        public global::System.Collections.Generic.List<int> TakenRankActivityIds { get; set; }

        /// <summary>
        /// Reads a whole stream into a fresh instance. Fields are read until ReadByte reports end
        /// of stream, so the stream must hold this message and nothing after it.
        /// </summary>
        public static PlayerActivity Deserialize(global::System.IO.Stream stream)
        {
            return Deserialize(stream, new PlayerActivity());
        }

        /// <summary>
        /// Reads a varint length prefix and then exactly that many bytes, for a message embedded in
        /// a larger stream.
        /// </summary>
        public static PlayerActivity DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            return DeserializeLengthDelimited(stream, new PlayerActivity());
        }

        /// <summary>
        /// Same as the length-delimited form, except the caller supplies the byte count instead of
        /// a prefix read from the stream.
        /// </summary>
        public static PlayerActivity DeserializeLength(global::System.IO.Stream stream, int length)
        {
            return DeserializeLength(stream, length, new PlayerActivity());
        }

        public static PlayerActivity Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new PlayerActivity());
        }

        public static PlayerActivity Deserialize(byte[] buffer, PlayerActivity instance)
        {
            // The MemoryStream wraps the caller's array and is disposed once parsing ends. The
            // filled instance is returned after the using block.
            using (var memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize((global::System.IO.Stream)memory, instance);
            }
            return instance;
        }

        public static PlayerActivity Deserialize(global::System.IO.Stream stream, PlayerActivity instance)
        {
            // Lists are created only when null, so deserializing into an instance that already
            // holds items appends to them. For example, TakenId [5] plus one key 16 carrying 7
            // gives [5, 7].
            PrepareLists(instance);
            while (true)
            {
                // A result of -1 here means the stream ended cleanly between two fields, which is
                // the normal way this overload stops.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(stream, keyByte, instance);
            }
            return instance;
        }

        public static PlayerActivity DeserializeLengthDelimited(global::System.IO.Stream stream, PlayerActivity instance)
        {
            PrepareLists(instance);
            // The prefix is a varint. Adding Position, taken after the prefix was consumed, turns
            // it into an absolute end offset: prefix 5 with Position 3 gives limit 8. This needs a
            // stream that supports Position, such as MemoryStream.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static PlayerActivity DeserializeLength(global::System.IO.Stream stream, int length, PlayerActivity instance)
        {
            PrepareLists(instance);
            // length is added to Position without checks. A length of 0 makes limit equal to
            // Position, so ReadUntil reads nothing and the instance comes back with only its lists
            // prepared.
            long limit = stream.Position + length;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static void Serialize(global::System.IO.Stream stream, PlayerActivity instance)
        {
            // A null list writes nothing, the same as an empty one. Repeated fields get no outer
            // length prefix; each element carries its own key.
            if (instance.Progress != null)
            {
                foreach (global::Msg.ActivityProgress progress in instance.Progress)
                {
                    stream.WriteByte(10);
                    // The nested message goes into a scratch buffer first, because its byte length
                    // has to be written before its body.
                    using (var buffer = new global::System.IO.MemoryStream())
                    {
                        global::Msg.ActivityProgress.Serialize(buffer, progress);
                        // GetBuffer exposes the internal array, which can be longer than the data
                        // written, so only the first size bytes are copied. For example, a 5-byte
                        // body is emitted as key 10, length 5, then the 5 bytes.
                        uint size = (uint)buffer.Length;
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                        stream.Write(buffer.GetBuffer(), 0, (int)size);
                    }
                }
            }
            if (instance.TakenId != null)
            {
                foreach (int id in instance.TakenId)
                {
                    stream.WriteByte(16);
                    // Casting a negative int to ulong sign-extends it, so -1 becomes all 64 bits
                    // set and takes the longest varint form. ReadField's cast back to int keeps
                    // the low 32 bits and restores -1.
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)id);
                }
            }
            if (instance.TakenClassificationIds != null)
            {
                foreach (int id in instance.TakenClassificationIds)
                {
                    stream.WriteByte(24);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)id);
                }
            }
            if (instance.TakenRankActivityIds != null)
            {
                foreach (int id in instance.TakenRankActivityIds)
                {
                    stream.WriteByte(32);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)id);
                }
            }
        }

        /// <summary>
        /// ToArray returns a copy sized to the written data, so the result does not share the
        /// MemoryStream's internal buffer.
        /// </summary>
        public static byte[] SerializeToBytes(PlayerActivity instance)
        {
            using (var memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Only the Deserialize paths call this. A newly constructed instance that was never
        /// deserialized can still have null lists, and Serialize handles that by writing nothing
        /// for them.
        /// </summary>
        private static void PrepareLists(PlayerActivity instance)
        {
            if (instance.Progress == null)
            {
                instance.Progress = new global::System.Collections.Generic.List<global::Msg.ActivityProgress>();
            }
            if (instance.TakenId == null)
            {
                instance.TakenId = new global::System.Collections.Generic.List<int>();
            }
            if (instance.TakenClassificationIds == null)
            {
                instance.TakenClassificationIds = new global::System.Collections.Generic.List<int>();
            }
            if (instance.TakenRankActivityIds == null)
            {
                instance.TakenRankActivityIds = new global::System.Collections.Generic.List<int>();
            }
        }

        /// <summary>
        /// Used by the length-based overloads. It reads fields while Position is below limit, then
        /// checks that reading landed exactly on limit.
        /// </summary>
        private static void ReadUntil(global::System.IO.Stream stream, long limit, PlayerActivity instance)
        {
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // The data ran out before limit, meaning the declared length was longer than
                    // the bytes available.
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(stream, keyByte, instance);
            }
            // Position past limit means the last field ran over the end of this message into the
            // bytes that follow. The read fails here rather than quietly consuming them.
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
        }

        /// <summary>
        /// Dispatches on the raw first key byte. Only the exact bytes listed are handled directly.
        /// Any other byte, including a known field number paired with a different wire type, drops
        /// to the generic key decode below and is skipped.
        /// </summary>
        private static void ReadField(global::System.IO.Stream stream, int keyByte, PlayerActivity instance)
        {
            switch (keyByte)
            {
                case 10:
                    // Each occurrence of key 10 adds a new element; entries for field 1 are never
                    // merged with one another.
                    instance.Progress.Add(global::Msg.ActivityProgress.DeserializeLengthDelimited(stream));
                    return;
                case 16:
                    // The varint is read as 64 bits and truncated to int, which undoes the sign
                    // extension applied in Serialize.
                    instance.TakenId.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                    return;
                case 24:
                    instance.TakenClassificationIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                    return;
                case 32:
                    instance.TakenRankActivityIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                    return;
            }
            // The key byte has already been consumed from the stream, so it is passed to ReadKey
            // instead of being read again. ReadKey then yields the field number and wire type.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in the protobuf format, so seeing it is treated as a
            // corrupt stream.
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            // SkipKey moves past the unknown field according to its wire type. Unknown fields are
            // discarded and are not written again by Serialize.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
    }
    
    /// <summary>
    /// Message with two scalar fields: Serverid as a varint under key 8, and SendTime as a bool
    /// under key 16. It has no lists, so unlike PlayerActivity its read paths need no preparation
    /// step.
    /// </summary>
    [global::System.Serializable]
    public class CrossHeartBeat
    {
        public const int ServeridFieldID = 1;
        public const int SendTimeFieldID = 2;

        /// <summary>
        /// Reads as 0 on an instance whose stream held no key 8.
        /// </summary>
        public int Serverid { get; set; }
        
        public bool SendTime { get; set; }

        public static CrossHeartBeat Deserialize(global::System.IO.Stream stream)
        {
            return Deserialize(stream, new CrossHeartBeat());
        }

        public static CrossHeartBeat DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            return DeserializeLengthDelimited(stream, new CrossHeartBeat());
        }

        public static CrossHeartBeat DeserializeLength(global::System.IO.Stream stream, int length)
        {
            return DeserializeLength(stream, length, new CrossHeartBeat());
        }

        public static CrossHeartBeat Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new CrossHeartBeat());
        }

        public static CrossHeartBeat Deserialize(byte[] buffer, CrossHeartBeat instance)
        {
            using (var memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize((global::System.IO.Stream)memory, instance);
            }
            return instance;
        }

        /// <summary>
        /// Scalars are assigned rather than appended. If a key repeats, the last value read wins,
        /// and fields missing from the stream keep whatever values the instance already had.
        /// </summary>
        public static CrossHeartBeat Deserialize(global::System.IO.Stream stream, CrossHeartBeat instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(stream, keyByte, instance);
            }
            return instance;
        }

        public static CrossHeartBeat DeserializeLengthDelimited(global::System.IO.Stream stream, CrossHeartBeat instance)
        {
            // Same scheme as PlayerActivity: a varint prefix plus the current Position gives the
            // absolute end offset handed to ReadUntil.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static CrossHeartBeat DeserializeLength(global::System.IO.Stream stream, int length, CrossHeartBeat instance)
        {
            long limit = stream.Position + length;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static void Serialize(global::System.IO.Stream stream, CrossHeartBeat instance)
        {
            // Both fields are written every time, even when Serverid is 0 and SendTime is false.
            // The output is therefore never empty: key 8, one varint byte, key 16 and the bool
            // make at least four bytes.
            stream.WriteByte(8);
            // A negative Serverid is sign-extended to 64 bits here and truncated back to int in
            // ReadField, so the value survives a round trip.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Serverid);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.SendTime);
        }

        public static byte[] SerializeToBytes(CrossHeartBeat instance)
        {
            using (var memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                return memory.ToArray();
            }
        }

        private static void ReadUntil(global::System.IO.Stream stream, long limit, CrossHeartBeat instance)
        {
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(stream, keyByte, instance);
            }
            // Catches a last field whose varint ran over the length declared for this message.
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
        }

        private static void ReadField(global::System.IO.Stream stream, int keyByte, CrossHeartBeat instance)
        {
            switch (keyByte)
            {
                case 8:
                    // Only the low 32 bits of the decoded varint are kept.
                    instance.Serverid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 16:
                    instance.SendTime = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    return;
            }
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 cannot appear in valid data, so the stream is treated as corrupt rather than
            // skipped.
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
    }
    
    /// <summary>
    /// Message with a long Time under key 8, a bool SendTime under key 16, and an optional nested
    /// ServerActivityTimeModule under key 26 (field 3, length-delimited).
    /// </summary>
    [global::System.Serializable]
    public class CrossHeartBeatS2C
    {
        public const int TimeFieldID = 1;
        public const int SendTimeFieldID = 2;
        public const int ServerActivityTimeModuleFieldID = 3;

        public long Time { get; set; }
        
        public bool SendTime { get; set; }
        
        public Msg.ServerActivityTimeModule ServerActivityTimeModule { get; set; }

        public static CrossHeartBeatS2C Deserialize(global::System.IO.Stream stream)
        {
            return Deserialize(stream, new CrossHeartBeatS2C());
        }

        public static CrossHeartBeatS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            return DeserializeLengthDelimited(stream, new CrossHeartBeatS2C());
        }

        public static CrossHeartBeatS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
            return DeserializeLength(stream, length, new CrossHeartBeatS2C());
        }

        public static CrossHeartBeatS2C Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new CrossHeartBeatS2C());
        }

        public static CrossHeartBeatS2C Deserialize(byte[] buffer, CrossHeartBeatS2C instance)
        {
            using (var memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize((global::System.IO.Stream)memory, instance);
            }
            return instance;
        }

        public static CrossHeartBeatS2C Deserialize(global::System.IO.Stream stream, CrossHeartBeatS2C instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(stream, keyByte, instance);
            }
            return instance;
        }

        public static CrossHeartBeatS2C DeserializeLengthDelimited(global::System.IO.Stream stream, CrossHeartBeatS2C instance)
        {
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static CrossHeartBeatS2C DeserializeLength(global::System.IO.Stream stream, int length, CrossHeartBeatS2C instance)
        {
            long limit = stream.Position + length;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static void Serialize(global::System.IO.Stream stream, CrossHeartBeatS2C instance)
        {
            stream.WriteByte(8);
            // A long cast to ulong keeps all 64 bits, and ReadField casts them back to long, so
            // negative times round-trip exactly.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Time);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.SendTime);
            // The module is optional: a null value writes no key at all, and a stream without key
            // 26 leaves the property unchanged on read.
            if (instance.ServerActivityTimeModule != null)
            {
                stream.WriteByte(26);
                using (var buffer = new global::System.IO.MemoryStream())
                {
                    global::Msg.ServerActivityTimeModule.Serialize(buffer, instance.ServerActivityTimeModule);
                    // The nested length must be known before the body is written, so the size
                    // comes from the scratch buffer and only that many bytes of its internal array
                    // are copied.
                    uint size = (uint)buffer.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                    stream.Write(buffer.GetBuffer(), 0, (int)size);
                }
            }
        }

        public static byte[] SerializeToBytes(CrossHeartBeatS2C instance)
        {
            using (var memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                return memory.ToArray();
            }
        }

        private static void ReadUntil(global::System.IO.Stream stream, long limit, CrossHeartBeatS2C instance)
        {
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(stream, keyByte, instance);
            }
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
        }

        private static void ReadField(global::System.IO.Stream stream, int keyByte, CrossHeartBeatS2C instance)
        {
            switch (keyByte)
            {
                case 8:
                    // The unsigned 64-bit varint is reinterpreted as long with no range check.
                    instance.Time = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 16:
                    instance.SendTime = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    return;
                case 26:
                    // If a module already exists, from an earlier key 26 or from the instance
                    // passed in, the new bytes are merged into it rather than replacing it.
                    // Scalars in the later occurrence override, and its lists append.
                    if (instance.ServerActivityTimeModule == null)
                    {
                        instance.ServerActivityTimeModule = global::Msg.ServerActivityTimeModule.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.ServerActivityTimeModule.DeserializeLengthDelimited(stream, instance.ServerActivityTimeModule);
                    }
                    return;
            }
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
    }
    
    /// <summary>
    /// Message with an int Uid under key 8 and two nested messages, CrossDressRankInfo under key 18
    /// and OtherPlayerAtkInfo under key 26. Serialize treats both nested messages as required.
    /// </summary>
    [global::System.Serializable]
    public class SignUpCrossDressServer
    {
        public const int UidFieldID = 1;
        public const int CrossDressRankInfoFieldID = 2;
        public const int OtherPlayerAtkInfoFieldID = 3;

        public int Uid { get; set; }
        
        public Msg.CrossDressRankInfo CrossDressRankInfo { get; set; }
        
        public Msg.OtherPlayerAtkInfo OtherPlayerAtkInfo { get; set; }

        public static SignUpCrossDressServer Deserialize(global::System.IO.Stream stream)
        {
            return Deserialize(stream, new SignUpCrossDressServer());
        }

        public static SignUpCrossDressServer DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            return DeserializeLengthDelimited(stream, new SignUpCrossDressServer());
        }

        public static SignUpCrossDressServer DeserializeLength(global::System.IO.Stream stream, int length)
        {
            return DeserializeLength(stream, length, new SignUpCrossDressServer());
        }

        public static SignUpCrossDressServer Deserialize(byte[] buffer)
        {
            return Deserialize(buffer, new SignUpCrossDressServer());
        }

        public static SignUpCrossDressServer Deserialize(byte[] buffer, SignUpCrossDressServer instance)
        {
            using (var memory = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize((global::System.IO.Stream)memory, instance);
            }
            return instance;
        }

        /// <summary>
        /// Reading does not check the required fields. A stream without key 18 leaves
        /// CrossDressRankInfo null, and serializing that instance again then throws.
        /// </summary>
        public static SignUpCrossDressServer Deserialize(global::System.IO.Stream stream, SignUpCrossDressServer instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                ReadField(stream, keyByte, instance);
            }
            return instance;
        }

        public static SignUpCrossDressServer DeserializeLengthDelimited(global::System.IO.Stream stream, SignUpCrossDressServer instance)
        {
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static SignUpCrossDressServer DeserializeLength(global::System.IO.Stream stream, int length, SignUpCrossDressServer instance)
        {
            long limit = stream.Position + length;
            ReadUntil(stream, limit, instance);
            return instance;
        }

        public static void Serialize(global::System.IO.Stream stream, SignUpCrossDressServer instance)
        {
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
            // This check runs after Uid has already gone out. On a shared stream, key 8 and the
            // Uid bytes are left behind when it throws, while SerializeToBytes just lets the
            // exception leave and returns nothing.
            if (instance.CrossDressRankInfo == null)
            {
                throw new global::System.ArgumentNullException("CrossDressRankInfo", "Required by proto specification.");
            }
            // Key 18 is field 2 with the length-delimited wire type.
            stream.WriteByte(18);
            using (var buffer = new global::System.IO.MemoryStream())
            {
                global::Msg.CrossDressRankInfo.Serialize(buffer, instance.CrossDressRankInfo);
                uint size = (uint)buffer.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                stream.Write(buffer.GetBuffer(), 0, (int)size);
            }
            // By this point Uid and the whole CrossDressRankInfo body are already on the stream,
            // so a throw here leaves more bytes behind than the first check.
            if (instance.OtherPlayerAtkInfo == null)
            {
                throw new global::System.ArgumentNullException("OtherPlayerAtkInfo", "Required by proto specification.");
            }
            stream.WriteByte(26);
            // A separate scratch buffer holds this nested body, so its length prefix counts only
            // OtherPlayerAtkInfo bytes.
            using (var buffer = new global::System.IO.MemoryStream())
            {
                global::Msg.OtherPlayerAtkInfo.Serialize(buffer, instance.OtherPlayerAtkInfo);
                uint size = (uint)buffer.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
                stream.Write(buffer.GetBuffer(), 0, (int)size);
            }
        }

        public static byte[] SerializeToBytes(SignUpCrossDressServer instance)
        {
            using (var memory = new global::System.IO.MemoryStream())
            {
                Serialize(memory, instance);
                return memory.ToArray();
            }
        }

        private static void ReadUntil(global::System.IO.Stream stream, long limit, SignUpCrossDressServer instance)
        {
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new global::System.IO.EndOfStreamException();
                }
                ReadField(stream, keyByte, instance);
            }
            if (stream.Position != limit)
            {
                throw new global::System.InvalidOperationException("Read past max limit");
            }
        }

        private static void ReadField(global::System.IO.Stream stream, int keyByte, SignUpCrossDressServer instance)
        {
            switch (keyByte)
            {
                case 8:
                    // Only the low 32 bits of the decoded varint are kept, reversing the sign
                    // extension done in Serialize.
                    instance.Uid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    return;
                case 18:
                    // A repeated key 18, or an instance passed in with this object already set,
                    // merges into the existing object instead of replacing it.
                    if (instance.CrossDressRankInfo == null)
                    {
                        instance.CrossDressRankInfo = global::Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream, instance.CrossDressRankInfo);
                    }
                    return;
                case 26:
                    // Same merge rule for key 26: later bytes update the existing
                    // OtherPlayerAtkInfo rather than creating a new one.
                    if (instance.OtherPlayerAtkInfo == null)
                    {
                        instance.OtherPlayerAtkInfo = global::Msg.OtherPlayerAtkInfo.DeserializeLengthDelimited(stream);
                    }
                    else
                    {
                        global::Msg.OtherPlayerAtkInfo.DeserializeLengthDelimited(stream, instance.OtherPlayerAtkInfo);
                    }
                    return;
            }
            // Any key byte not matched above, including fields 1 to 3 under other wire types, is
            // decoded and skipped here.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0u)
            {
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
    }


    #endregion
}
