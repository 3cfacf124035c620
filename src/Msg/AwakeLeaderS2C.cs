/*
 * Reads and writes a reply in protocol buffer wire format, made of a varint error code (field 1)
 * and an optional nested LeaderInfo (field 2) carried as a length-prefixed block. All three
 * parsing loops read key bytes one at a time, dispatch 8 and 18 directly, and send anything else
 * through ReadKey and SkipKey. They differ only in whether they stop at end of stream, at a
 * prefixed length, or at a caller-given length. Serialize writes the error code every time and the
 * LeaderInfo block only when Leader is non-null.
 */
namespace Msg {
    using pbc=global::SilentOrbit.ProtocolBuffers;
    using System;
    using System.IO;
    /// <summary>
    /// Leader 的一些东西
    ///
    /// message AwakeLeaderS2C
    /// </summary>
    [global::System.Serializable]
    public class AwakeLeaderS2C
    {
        public const int ErrCodeFieldID = 1;
        /// <summary>
        /// Field 2 with wire type 2 gives key byte 18. The same field sent as a varint would be key
        /// byte 16, which the switch does not match, so it would be skipped rather than parsed as a
        /// LeaderInfo.
        /// </summary>
        public const int LeaderFieldID = 2;
        #region Properties
        /// <summary>
        /// 错误码
        ///
        /// optional int32 err_code = 1
        /// </summary>
        public int ErrCode
        {
            get;
            set;
        }
        /// <summary>
        /// 领袖信息
        ///
        /// optional LeaderInfo leader = 2
        /// </summary>
        public LeaderInfo Leader
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Parse input into a new instance of this class
        /// </summary>
        public static AwakeLeaderS2C Deserialize(Stream stream)
        {
            // Because a new object is parsed, Leader stays null when the input has no field-2
            // block.
            AwakeLeaderS2C instance = new AwakeLeaderS2C();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class assuming it is length delimited
        /// </summary>
        public static AwakeLeaderS2C DeserializeLengthDelimited(Stream stream)
        {
            AwakeLeaderS2C instance = new AwakeLeaderS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class, with length
        /// </summary>
        public static AwakeLeaderS2C DeserializeLength(Stream stream, int length)
        {
            AwakeLeaderS2C instance = new AwakeLeaderS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into a new instance of this class
        /// </summary>
        public static AwakeLeaderS2C Deserialize(byte[] buffer)
        {
            AwakeLeaderS2C instance = new AwakeLeaderS2C();
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into an existing instance of this class
        /// </summary>
        public static AwakeLeaderS2C Deserialize(byte[] buffer, AwakeLeaderS2C instance)
        {
            // Reads into the given object, so an ErrCode or Leader already set on it survives if
            // the buffer lacks that field.
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class
        /// </summary>
        public static AwakeLeaderS2C Deserialize(Stream stream, AwakeLeaderS2C instance)
        {
            // Ends only at end of stream, so any bytes after this reply in the same stream would
            // be parsed as more of its fields.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // The first field-2 block creates the LeaderInfo; any later one in the
                        // same input is read into that same object through the two-argument
                        // overload.
                        if(instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it is length delimited
        /// </summary>
        public static AwakeLeaderS2C DeserializeLengthDelimited(Stream stream, AwakeLeaderS2C instance)
        {
            // Example: a body of ErrCode 2 and no Leader is hex 08 02, so its prefix is 2 and
            // _limit is Position plus 2.
            long _limit = pbc::ProtocolParser.ReadUInt32(stream);
            _limit += stream.Position;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            // This check also catches a nested LeaderInfo whose own block ran past this reply's
            // end, as long as its reader returned normally.
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it has length
        /// </summary>
        public static AwakeLeaderS2C DeserializeLength(Stream stream, int length, AwakeLeaderS2C instance)
        {
            // A zero length reads nothing and returns the instance unchanged. A length longer than
            // the remaining data ends in EndOfStreamException when a key byte is due and none is
            // left.
            long _limit = stream.Position + length;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
       
        /// <summary>
        /// ErrCode is sent even when 0, so a receiver always finds field 1; with ErrCode 0 and
        /// Leader null the output is hex 08 00.
        /// </summary>
        public static void Serialize(Stream stream, AwakeLeaderS2C instance)
        {
            stream.WriteByte((byte)8);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // A null Leader writes nothing for field 2, so reading the output into a fresh
            // instance gives a null Leader again.
            if(instance.Leader != null)
            {
                stream.WriteByte((byte)18);
                // The body goes to a scratch stream so its length is known before the varint size
                // is written; a body under 128 bytes takes a one-byte size.
                using(var ms = new MemoryStream())
                {
                    Msg.LeaderInfo.Serialize(ms, instance.Leader);
                    uint size = (uint)ms.Length;
                    pbc::ProtocolParser.WriteUInt32(stream, size);
                    // Copies only size bytes from the backing array, because GetBuffer may include
                    // unused capacity beyond Length.
                    stream.Write(ms.GetBuffer(), 0, (int)size);
                }
            }
        }
        
        /// <summary>
        /// Output order is field 1 then field 2, with no outer prefix; DeserializeLengthDelimited
        /// can read it only once its byte count has been written in front.
        /// </summary>
        public static byte[] SerializeToBytes(AwakeLeaderS2C instance)
        {
            using(MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }
    }
    
}
