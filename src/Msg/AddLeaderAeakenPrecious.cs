/*
 * Reads and writes a two-field message in protocol buffer wire format, with fields 1 and 2 carried
 * as varints. The parsing overloads all end in one of three loops: Deserialize(Stream, instance)
 * reads to the end of the stream, DeserializeLengthDelimited first reads a varint byte count, and
 * DeserializeLength takes that count from the caller. The other overloads only create the instance
 * or wrap a byte array in a MemoryStream. Serialize writes both fields, and SerializeToBytes
 * gathers that output into an array.
 */
namespace Msg {
    using pbc=global::SilentOrbit.ProtocolBuffers;
    using System;
    using System.IO;
    /// <summary>
    /// aeaken
    ///
    /// message AddLeaderAeakenPrecious
    /// </summary>
    [global::System.Serializable]
    public class AddLeaderAeakenPrecious
    {
        /// <summary>
        /// Field number of LeaderId. Key byte 8 below is this number shifted left three bits with
        /// wire type 0 (varint), so the two must change together.
        /// </summary>
        public const int LeaderIdFieldID = 1;
        /// <summary>
        /// Field number of PreciousId, sent as key byte 16, that is 2 &lt;&lt; 3 with wire type 0.
        /// </summary>
        public const int PreciousIdFieldID = 2;
        #region Properties
        /// <summary>
        /// 领袖ID
        ///
        /// optional int32 leader_id = 1
        /// </summary>
        public int LeaderId
        {
            get;
            set;
        }
        /// <summary>
        /// 添加ID
        ///
        /// optional int32 precious_id = 2
        /// </summary>
        public int PreciousId
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Parse input into a new instance of this class
        /// </summary>
        public static AddLeaderAeakenPrecious Deserialize(Stream stream)
        {
            AddLeaderAeakenPrecious instance = new AddLeaderAeakenPrecious();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class assuming it is length delimited
        /// </summary>
        public static AddLeaderAeakenPrecious DeserializeLengthDelimited(Stream stream)
        {
            AddLeaderAeakenPrecious instance = new AddLeaderAeakenPrecious();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class, with length
        /// </summary>
        public static AddLeaderAeakenPrecious DeserializeLength(Stream stream, int length)
        {
            AddLeaderAeakenPrecious instance = new AddLeaderAeakenPrecious();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into a new instance of this class
        /// </summary>
        public static AddLeaderAeakenPrecious Deserialize(byte[] buffer)
        {
            AddLeaderAeakenPrecious instance = new AddLeaderAeakenPrecious();
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into an existing instance of this class
        /// </summary>
        public static AddLeaderAeakenPrecious Deserialize(byte[] buffer, AddLeaderAeakenPrecious instance)
        {
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class
        /// </summary>
        public static AddLeaderAeakenPrecious Deserialize(Stream stream, AddLeaderAeakenPrecious instance)
        {
            // Loops until ReadByte returns -1, so this message must run to the end of the stream.
            // An empty stream returns the instance unchanged, absent fields keep their old values,
            // and a field seen twice keeps the later value.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and the cast keeps the low 32, which turns
                        // a sign-extended negative written by Serialize back into the original
                        // int; for example, all 64 bits set becomes -1.
                        instance.LeaderId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.PreciousId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                // Keys that did not match a case, including multi-byte keys, are decoded in full
                // and their payload is skipped by wire type, so unknown fields do not stop
                // parsing.
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Protocol buffer field numbers start at 1, so a key decoding to field 0 means the
                // stream is misaligned or corrupt and is rejected rather than skipped.
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it is length delimited
        /// </summary>
        public static AddLeaderAeakenPrecious DeserializeLengthDelimited(Stream stream, AddLeaderAeakenPrecious instance)
        {
            // The prefix is the byte count of the body, and adding Position makes it an absolute
            // end offset, which needs a stream with a readable Position. For example, prefix 4
            // read when Position becomes 10 gives _limit 14.
            long _limit = pbc::ProtocolParser.ReadUInt32(stream);
            _limit += stream.Position;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before _limit means the prefix promised more bytes than
                // exist, which is an error here, unlike in the unbounded loop.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.LeaderId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.PreciousId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            // The loop stops once Position reaches or passes _limit, so this only fires when the
            // last field ran beyond the declared length, such as a two-byte varint starting at
            // offset 13 with _limit 14.
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it has length
        /// </summary>
        public static AddLeaderAeakenPrecious DeserializeLength(Stream stream, int length, AddLeaderAeakenPrecious instance)
        {
            // A length of 0 returns the instance untouched. A negative length skips the loop and
            // then fails the check below, because Position is then greater than _limit.
            long _limit = stream.Position + length;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.LeaderId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.PreciousId = (int)pbc::ProtocolParser.ReadUInt64(stream);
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
        /// Both fields are written even when 0, so the output is never empty: LeaderId 5 and
        /// PreciousId 3 give hex bytes 08 05 10 03. A null instance throws NullReferenceException
        /// after key byte 8 has already been written.
        /// </summary>
        public static void Serialize(Stream stream, AddLeaderAeakenPrecious instance)
        {
            stream.WriteByte((byte)8);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
            stream.WriteByte((byte)16);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.PreciousId);
        }
        
        /// <summary>
        /// ToArray copies exactly the written bytes with no length prefix, so the result pairs with
        /// Deserialize(byte[]) and not with DeserializeLengthDelimited.
        /// </summary>
        public static byte[] SerializeToBytes(AddLeaderAeakenPrecious instance)
        {
            using(MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }
    }
    
}
