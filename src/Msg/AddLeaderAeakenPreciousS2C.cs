/*
 * Reads and writes a reply message in protocol buffer wire format. It holds an integer error code
 * as varint field 1, plus two nested messages, LeaderInfo as field 2 and FunctionsItem as field 3,
 * each stored as a length-prefixed block. The three parsing loops share one switch; for nested
 * fields they hand the stream to the nested type's DeserializeLengthDelimited, creating the object
 * the first time and reusing it afterwards. Serialize always writes the error code but writes a
 * nested field only when it is non-null, first rendering it into a scratch MemoryStream to learn
 * its size.
 */
namespace Msg {
    using pbc=global::SilentOrbit.ProtocolBuffers;
    using System;
    using System.IO;
    /// <summary>
    /// aeaken
    ///
    /// message AddLeaderAeakenPreciousS2C
    /// </summary>
    [global::System.Serializable]
    public class AddLeaderAeakenPreciousS2C
    {
        /// <summary>
        /// Field number of ErrCode, sent as key byte 8 (1 &lt;&lt; 3, wire type 0).
        /// </summary>
        public const int ErrCodeFieldID = 1;
        /// <summary>
        /// Field number of Leader. Key byte 18 is 2 &lt;&lt; 3 plus wire type 2, marking a
        /// length-prefixed block.
        /// </summary>
        public const int LeaderFieldID = 2;
        /// <summary>
        /// Field number of FunctionsItem, matching key byte 26, that is 3 &lt;&lt; 3 plus wire type
        /// 2.
        /// </summary>
        public const int FunctionsItemFieldID = 3;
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
        /// <summary>
        /// 开启了什么功能
        ///
        /// optional FunctionsItem functions_item = 3
        /// </summary>
        public FunctionsItem FunctionsItem
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Parse input into a new instance of this class
        /// </summary>
        public static AddLeaderAeakenPreciousS2C Deserialize(Stream stream)
        {
            AddLeaderAeakenPreciousS2C instance = new AddLeaderAeakenPreciousS2C();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class assuming it is length delimited
        /// </summary>
        public static AddLeaderAeakenPreciousS2C DeserializeLengthDelimited(Stream stream)
        {
            AddLeaderAeakenPreciousS2C instance = new AddLeaderAeakenPreciousS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class, with length
        /// </summary>
        public static AddLeaderAeakenPreciousS2C DeserializeLength(Stream stream, int length)
        {
            AddLeaderAeakenPreciousS2C instance = new AddLeaderAeakenPreciousS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into a new instance of this class
        /// </summary>
        public static AddLeaderAeakenPreciousS2C Deserialize(byte[] buffer)
        {
            AddLeaderAeakenPreciousS2C instance = new AddLeaderAeakenPreciousS2C();
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into an existing instance of this class
        /// </summary>
        public static AddLeaderAeakenPreciousS2C Deserialize(byte[] buffer, AddLeaderAeakenPreciousS2C instance)
        {
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class
        /// </summary>
        public static AddLeaderAeakenPreciousS2C Deserialize(Stream stream, AddLeaderAeakenPreciousS2C instance)
        {
            // Reads until end of stream, so the reply must occupy the rest of it. Fields absent
            // from the input leave the instance's current values, including any Leader or
            // FunctionsItem it already had.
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
                    // The nested reader is given the stream positioned at the block's length
                    // prefix. A null Leader gets a new object from the one-argument overload;
                    // otherwise the existing object is passed in, so a second field-2 block is
                    // read into that same object rather than a fresh one.
                    case 18:
                        if(instance.Leader == null)
                            instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    // The same create-or-reuse rule applies to field 3, so parsing into an
                    // instance that already has a FunctionsItem reads into that object.
                    case 26:
                        if(instance.FunctionsItem == null)
                            instance.FunctionsItem = Msg.FunctionsItem.DeserializeLengthDelimited(stream);
                        else
                            Msg.FunctionsItem.DeserializeLengthDelimited(stream, instance.FunctionsItem);
                        continue;
               }
               
               
                // Key bytes other than 8, 18 and 26 reach here. ReadKey completes the key if it
                // spans more bytes, and SkipKey advances past the field's data.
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
        public static AddLeaderAeakenPreciousS2C DeserializeLengthDelimited(Stream stream, AddLeaderAeakenPreciousS2C instance)
        {
            // Nested blocks are read inside this limit, so if one ends past it and its reader
            // returns, the check below throws. For example, a body holding only ErrCode 0 is hex
            // 08 00, so its prefix is 2.
            long _limit = pbc::ProtocolParser.ReadUInt32(stream);
            _limit += stream.Position;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                // Hitting end of stream inside the declared length is an error here, unlike in the
                // unbounded loop.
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
                    case 26:
                        if(instance.FunctionsItem == null)
                            instance.FunctionsItem = Msg.FunctionsItem.DeserializeLengthDelimited(stream);
                        else
                            Msg.FunctionsItem.DeserializeLengthDelimited(stream, instance.FunctionsItem);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            // Position can only exceed _limit here, since the loop ran while it was below. That
            // happens when the last field read, nested or scalar, extended beyond the prefix's
            // count.
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it has length
        /// </summary>
        public static AddLeaderAeakenPreciousS2C DeserializeLength(Stream stream, int length, AddLeaderAeakenPreciousS2C instance)
        {
            // Bounded by the caller's length instead of a prefix; the switch and the end checks
            // match DeserializeLengthDelimited.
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
                    case 26:
                        if(instance.FunctionsItem == null)
                            instance.FunctionsItem = Msg.FunctionsItem.DeserializeLengthDelimited(stream);
                        else
                            Msg.FunctionsItem.DeserializeLengthDelimited(stream, instance.FunctionsItem);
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
        /// ErrCode is always written, so a reply with ErrCode 0 and no nested objects serializes to
        /// the two bytes 08 00.
        /// </summary>
        public static void Serialize(Stream stream, AddLeaderAeakenPreciousS2C instance)
        {
            stream.WriteByte((byte)8);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // A null Leader is omitted entirely, so the reader leaves Leader null on a fresh
            // instance.
            if(instance.Leader != null)
            {
                stream.WriteByte((byte)18);
                // The nested message is written to a scratch stream first because its byte count
                // must precede it as a varint and is not known until it has been rendered.
                using(var ms = new MemoryStream())
                {
                    Msg.LeaderInfo.Serialize(ms, instance.Leader);
                    uint size = (uint)ms.Length;
                    pbc::ProtocolParser.WriteUInt32(stream, size);
                    // GetBuffer returns the scratch stream's backing array, which can be longer
                    // than the data, so only size bytes are copied. For example, a 3-byte
                    // LeaderInfo body goes out as hex 12 03 followed by those 3 bytes.
                    stream.Write(ms.GetBuffer(), 0, (int)size);
                }
            }
            if(instance.FunctionsItem != null)
            {
                // Field 3 follows the same size-first pattern, producing key 0x1A, the varint
                // size, then the body.
                stream.WriteByte((byte)26);
                using(var ms = new MemoryStream())
                {
                    Msg.FunctionsItem.Serialize(ms, instance.FunctionsItem);
                    uint size = (uint)ms.Length;
                    pbc::ProtocolParser.WriteUInt32(stream, size);
                    stream.Write(ms.GetBuffer(), 0, (int)size);
                }
            }
        }
        
        /// <summary>
        /// The returned array holds fields in the order 1, 2, 3 and has no outer length prefix.
        /// </summary>
        public static byte[] SerializeToBytes(AddLeaderAeakenPreciousS2C instance)
        {
            using(MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }
    }
    
}
