#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Msg
{

    /// <summary>
    /// Holds one int, field 1, encoded as a varint. Serialize writes it even when it is zero, so an
    /// instance with NoUse 0 still encodes as the two bytes 08 00 rather than as an empty message.
    /// </summary>
    [global::System.Serializable]
    public class PvpBattleBegin
    {
        public PvpBattleBegin()
        {}

        /// <summary>
        /// Reads until the stream reports its end, so the stream must hold exactly one message with
        /// nothing after it.
        /// </summary>
        public static PvpBattleBegin Deserialize(global::System.IO.Stream stream)
        {
            var instance = new PvpBattleBegin();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint length prefix first, so it can pull one message out of a stream that
        /// holds several in a row.
        /// </summary>
        public static PvpBattleBegin DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new PvpBattleBegin();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Consumes exactly length bytes from the current position, and the stream must support
        /// Position.
        /// </summary>
        public static PvpBattleBegin DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new PvpBattleBegin();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The whole buffer is treated as one message, and the MemoryStream is disposed once
        /// parsing is done.
        /// </summary>
        public static PvpBattleBegin Deserialize(byte[] buffer)
        {
            var instance = new PvpBattleBegin();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the given instance instead of a new one. Fields absent from the buffer keep their
        /// current values, and the same instance is returned.
        /// </summary>
        public static PvpBattleBegin Deserialize(byte[] buffer, PvpBattleBegin instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static PvpBattleBegin Deserialize(global::System.IO.Stream stream, PvpBattleBegin instance)
        {
            while (true)
            {
                // ReadByte gives -1 only at end of stream, which is how this unbounded loop ends
                // normally.
                var key = stream.ReadByte();
                if (key == -1)
                    break;
                switch (key)
                {
                    // Key byte 8 is field 1 shifted left by three with wire type 0 (varint), that
                    // is, NoUse.
                    case 8:
                    // The value is read as 64 bits and cast to int, which in an unchecked context
                    // keeps the low 32 bits. A negative value that Serialize wrote sign-extended
                    // therefore comes back intact, for example -1 as 0xFFFFFFFFFFFFFFFF reads back
                    // as -1.
                    instance.NoUse = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                    
                        // Any other byte starts the key of a field this class does not handle, or
                        // of a known field with another wire type. ReadKey decodes it, and field
                        // numbers above 15 need more than one key byte. SkipKey then moves past
                        // the value, so extra fields from a sender are ignored.
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        // Field number 0 is not valid in the protocol buffers format, so the data
                        // is treated as corrupt instead of being skipped.
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static PvpBattleBegin DeserializeLengthDelimited(global::System.IO.Stream stream, PvpBattleBegin instance)
        {
            // The prefix is read as a varint uint32 and cast to int. A prefix above int.MaxValue
            // turns negative, which puts the limit behind the current position, so the first check
            // in DeserializeLength throws InvalidOperationException.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static PvpBattleBegin DeserializeLength(global::System.IO.Stream stream, int length, PvpBattleBegin instance)
        {
            // The limit is an absolute stream position, so this needs a stream whose Position can
            // be read.
            long limit = stream.Position + length;
            while (true)
            {
                // This is checked before each key. Landing exactly on the limit ends the message,
                // and landing past it means a value ran over the declared length. For example,
                // length 1 followed by 08 96 01 reads three bytes and then throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                var key = stream.ReadByte();
                // Inside a bounded message, end of stream before the limit means truncated data,
                // so this throws where the unbounded loop would stop.
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case 8:
                    instance.NoUse = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static void Serialize(global::System.IO.Stream stream, PvpBattleBegin instance)
        {
            stream.WriteByte(8);
            // The int is widened to ulong, so a negative value sign-extends into a ten-byte
            // varint, while 300 encodes as AC 02.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.NoUse);
        }
        
        public static byte[] SerializeToBytes(PvpBattleBegin instance)
        {
            // ToArray copies only the bytes written, not the MemoryStream's whole internal buffer.
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #region Property declarations

        /// <summary>
        /// Reading and writing use the literal key byte 8, not this constant, so editing the
        /// constant alone changes nothing on the wire.
        /// </summary>
        public const int NoUseFieldID = 1;
        private int _NoUse;
        /// <summary>
        /// 无用字段方便序列化
        /// </summary>
        public int NoUse
        {
            get { return _NoUse; }
            set { _NoUse = value; }
        }
        #endregion
    }

    /// <summary>
    /// Uses the same wire layout as PvpBattleBegin, one varint in field 1, so bytes produced by
    /// either class parse as the other. Only the property storage differs.
    /// </summary>
    [global::System.Serializable]
    public class PvpBattleBeginS2c
    {
        public PvpBattleBeginS2c()
        {}

        public static PvpBattleBeginS2c Deserialize(global::System.IO.Stream stream)
        {
            var instance = new PvpBattleBeginS2c();
            Deserialize(stream, instance);
            return instance;
        }

        public static PvpBattleBeginS2c DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new PvpBattleBeginS2c();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static PvpBattleBeginS2c DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new PvpBattleBeginS2c();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static PvpBattleBeginS2c Deserialize(byte[] buffer)
        {
            var instance = new PvpBattleBeginS2c();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static PvpBattleBeginS2c Deserialize(byte[] buffer, PvpBattleBeginS2c instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static PvpBattleBeginS2c Deserialize(global::System.IO.Stream stream, PvpBattleBeginS2c instance)
        {
            while (true)
            {
                // As in PvpBattleBegin, end of stream is the normal stop here, and every unknown
                // key is skipped rather than rejected.
                var key = stream.ReadByte();
                if (key == -1)
                    break;
                switch (key)
                {
                    case 8:
                    instance.NoUse = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static PvpBattleBeginS2c DeserializeLengthDelimited(global::System.IO.Stream stream, PvpBattleBeginS2c instance)
        {
            // The length prefix is a varint, so a message of up to 127 bytes costs a single prefix
            // byte.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static PvpBattleBeginS2c DeserializeLength(global::System.IO.Stream stream, int length, PvpBattleBeginS2c instance)
        {
            // Reads past the limit throw InvalidOperationException, and an early end of stream
            // throws EndOfStreamException.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                var key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case 8:
                    instance.NoUse = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static void Serialize(global::System.IO.Stream stream, PvpBattleBeginS2c instance)
        {
            // The key and value are always written, so the encoding is never empty, for example 08
            // 00 when NoUse is 0.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.NoUse);
        }
        
        public static byte[] SerializeToBytes(PvpBattleBeginS2c instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #region Property declarations

        public const int NoUseFieldID = 1;

        /// <summary>
        /// 无用字段方便序列化
        /// </summary>
        public int NoUse {get;set;}
        #endregion
    }

    /// <summary>
    /// Encodes X, Y and Z as fixed32 fields 1 to 3, each written as a key byte plus four bytes.
    /// Serialize always writes all three, so one Vector3 always encodes to 15 bytes.
    /// </summary>
    [global::System.Serializable]
    public class Vector3
    {
        public Vector3()
        {}

        public static Vector3 Deserialize(global::System.IO.Stream stream)
        {
            var instance = new Vector3();
            Deserialize(stream, instance);
            return instance;
        }

        public static Vector3 DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new Vector3();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static Vector3 DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new Vector3();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static Vector3 Deserialize(byte[] buffer)
        {
            var instance = new Vector3();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Vector3 Deserialize(byte[] buffer, Vector3 instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Vector3 Deserialize(global::System.IO.Stream stream, Vector3 instance)
        {
            // The BinaryReader is left undisposed because disposing it would also close the
            // caller's stream.
            var br = new global::System.IO.BinaryReader(stream);
            while (true)
            {
                var key = stream.ReadByte();
                if (key == -1)
                    break;
                switch (key)
                {
                    // Key 13 is field 1 with wire type 5 (fixed32). Likewise 21 is field 2 and 29
                    // is field 3, each followed by exactly four bytes.
                    case 13:
                    // ReadSingle takes four bytes as a little-endian IEEE 754 float, which is the
                    // layout fixed32 uses.
                    instance.X = br.ReadSingle();
                    continue;
                    case 21:
                    instance.Y = br.ReadSingle();
                    continue;
                    case 29:
                    instance.Z = br.ReadSingle();
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static Vector3 DeserializeLengthDelimited(global::System.IO.Stream stream, Vector3 instance)
        {
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static Vector3 DeserializeLength(global::System.IO.Stream stream, int length, Vector3 instance)
        {
            // The reader is created before the limit is computed, and creating it does not move
            // Position.
            var br = new global::System.IO.BinaryReader(stream);
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                var key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    // The same three keys are used as in the unbounded loop, but a float that runs
                    // past the limit is caught by the check at the top of the next pass.
                    case 13:
                    instance.X = br.ReadSingle();
                    continue;
                    case 21:
                    instance.Y = br.ReadSingle();
                    continue;
                    case 29:
                    instance.Z = br.ReadSingle();
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static void Serialize(global::System.IO.Stream stream, Vector3 instance)
        {
            // BinaryWriter writes floats little-endian on every platform, as fixed32 requires, and
            // it is left undisposed so the caller's stream stays open.
            var bw = new global::System.IO.BinaryWriter(stream);
            // For example, X = 1.0f writes 0D 00 00 80 3F: the key, then 0x3F800000 in
            // little-endian order.
            stream.WriteByte(13);
            bw.Write(instance.X);
            stream.WriteByte(21);
            bw.Write(instance.Y);
            stream.WriteByte(29);
            bw.Write(instance.Z);
        }
        
        public static byte[] SerializeToBytes(Vector3 instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #region Property declarations

        public const int XFieldID = 1;

        public float X {get;set;}

        public const int YFieldID = 2;

        public float Y {get;set;}

        public const int ZFieldID = 3;

        public float Z {get;set;}
        #endregion
    }

    /// <summary>
    /// Carries a team id as varint field 1 and an optional nested Vector3 as length-delimited field
    /// 2.
    /// </summary>
    [global::System.Serializable]
    public class MoveCommand
    {
        public MoveCommand()
        {}

        public static MoveCommand Deserialize(global::System.IO.Stream stream)
        {
            var instance = new MoveCommand();
            Deserialize(stream, instance);
            return instance;
        }

        public static MoveCommand DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new MoveCommand();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static MoveCommand DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new MoveCommand();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static MoveCommand Deserialize(byte[] buffer)
        {
            var instance = new MoveCommand();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static MoveCommand Deserialize(byte[] buffer, MoveCommand instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static MoveCommand Deserialize(global::System.IO.Stream stream, MoveCommand instance)
        {
            while (true)
            {
                var key = stream.ReadByte();
                if (key == -1)
                    break;
                switch (key)
                {
                    case 8:
                    // The same 64-bit read and int truncation as NoUse apply, so negative ids
                    // survive a round trip.
                    instance.SrcTeamId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    // Key 18 (0x12) is field 2 with wire type 2 (length-delimited). Pos is read
                    // through Vector3's prefix-aware reader, so it consumes only its own bytes and
                    // the outer loop carries on after it.
                    case 18:
                    // When Pos already exists it is filled in place, so the caller's Vector3
                    // object is kept, and any coordinate missing from the new data keeps its old
                    // value.
                    if(instance.Pos == null)
                        instance.Pos = global::Msg.Vector3.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.Vector3.DeserializeLengthDelimited(stream, instance.Pos);
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static MoveCommand DeserializeLengthDelimited(global::System.IO.Stream stream, MoveCommand instance)
        {
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static MoveCommand DeserializeLength(global::System.IO.Stream stream, int length, MoveCommand instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                var key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case 8:
                    instance.SrcTeamId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                    // In the bounded loop, the nested Vector3 sets its own limit inside this one.
                    // If it ends past the outer limit, the check on the next pass throws.
                    case 18:
                    if(instance.Pos == null)
                        instance.Pos = global::Msg.Vector3.DeserializeLengthDelimited(stream);
                    else
                        global::Msg.Vector3.DeserializeLengthDelimited(stream, instance.Pos);
                    continue;
                    default:
                    
                        var field = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        if (field.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static void Serialize(global::System.IO.Stream stream, MoveCommand instance)
        {
            // SrcTeamId is always written, even when it is zero.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SrcTeamId);
            // A null Pos is left out entirely, and reading that data leaves Pos unchanged, which
            // is null on a new instance.
            if(instance.Pos != null)
            {
                stream.WriteByte(18);
                // The nested message goes to a scratch stream first, because its length has to be
                // written before its bytes.
                using (var msPos = new global::System.IO.MemoryStream())
                {
                    global::Msg.Vector3.Serialize(msPos, instance.Pos);
                    // A Vector3 always serializes to 15 bytes, so the prefix is the single byte
                    // 0F. A MoveCommand with SrcTeamId 0 and a Pos is therefore 08 00 12 0F
                    // followed by 15 bytes, 19 bytes in all.
                    uint lengthPos = (uint)msPos.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, lengthPos);
                    // GetBuffer returns the internal array, which can be longer than the data
                    // written, so exactly lengthPos bytes are copied from it.
                    stream.Write(msPos.GetBuffer(), 0, (int)lengthPos);
                }
            }
        }
        
        public static byte[] SerializeToBytes(MoveCommand instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        #region Property declarations

        /// <summary>
        /// Matches key byte 8, field 1 shifted left by three. The read and write code use that
        /// literal byte, not this constant.
        /// </summary>
        public const int SrcTeamIdFieldID = 1;

        public int SrcTeamId {get;set;}

        /// <summary>
        /// Matches key byte 18, field 2 shifted left by three plus wire type 2. The code uses the
        /// literal, so the two must be changed together by hand.
        /// </summary>
        public const int PosFieldID = 2;

        public global::Msg.Vector3 Pos {get;set;}
        #endregion
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
