/*
 * Reads and writes a one-field message in protocol buffer wire format whose only field, LeaderId,
 * travels as key byte 8 followed by a varint. Each Deserialize variant creates or takes an
 * instance and runs one of three loops that differ only in where they stop: end of stream, a
 * varint length prefix read first, or a caller-supplied length. Serialize writes the field
 * unconditionally, and SerializeToBytes returns that output as an array.
 */
namespace Msg {
    using pbc=global::SilentOrbit.ProtocolBuffers;
    using System;
    using System.IO;
    /// <summary>
    /// Leader 的一些东西
    ///
    /// message AwakeLeader
    /// </summary>
    [global::System.Serializable]
    public class AwakeLeader
    {
        /// <summary>
        /// Field number behind key byte 8. Only field 1 is recognised, so any other field number in
        /// the input is skipped.
        /// </summary>
        public const int LeaderIdFieldID = 1;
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
        #endregion
        /// <summary>
        /// Parse input into a new instance of this class
        /// </summary>
        public static AwakeLeader Deserialize(Stream stream)
        {
            // Parses to end of stream into a new object, so LeaderId is 0 if the input never
            // contains field 1.
            AwakeLeader instance = new AwakeLeader();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class assuming it is length delimited
        /// </summary>
        public static AwakeLeader DeserializeLengthDelimited(Stream stream)
        {
            AwakeLeader instance = new AwakeLeader();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class, with length
        /// </summary>
        public static AwakeLeader DeserializeLength(Stream stream, int length)
        {
            AwakeLeader instance = new AwakeLeader();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into a new instance of this class
        /// </summary>
        public static AwakeLeader Deserialize(byte[] buffer)
        {
            AwakeLeader instance = new AwakeLeader();
            // A null buffer throws from the MemoryStream constructor before any parsing starts.
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into an existing instance of this class
        /// </summary>
        public static AwakeLeader Deserialize(byte[] buffer, AwakeLeader instance)
        {
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class
        /// </summary>
        public static AwakeLeader Deserialize(Stream stream, AwakeLeader instance)
        {
            // With no length limit, this loop reads every remaining byte, so a message followed by
            // other data in the same stream would absorb that data as extra fields; the
            // length-bound overloads stop earlier.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        // In an unchecked context, a varint larger than 32 bits keeps only its low
                        // 32 bits through the cast; for example, 2^32 + 7 becomes 7.
                        instance.LeaderId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // A key decoding to field 0 is rejected, since protocol buffer field numbers start
                // at 1; other unknown fields are skipped below.
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it is length delimited
        /// </summary>
        public static AwakeLeader DeserializeLengthDelimited(Stream stream, AwakeLeader instance)
        {
            // Example: prefix 2 read when Position reaches 5 sets _limit to 7, exactly covering
            // key byte 08 and a one-byte LeaderId.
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
                        instance.LeaderId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            // Throws when a field's bytes ended past _limit, such as a multi-byte LeaderId varint
            // beginning at the last allowed offset.
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it has length
        /// </summary>
        public static AwakeLeader DeserializeLength(Stream stream, int length, AwakeLeader instance)
        {
            // The caller's length is added to the current Position, so the stream must already be
            // at the first key byte of this message.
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
        /// Writes key 8 and the varint even for LeaderId 0, so the output is at least two bytes;
        /// LeaderId 300 gives hex 08 AC 02.
        /// </summary>
        public static void Serialize(Stream stream, AwakeLeader instance)
        {
            stream.WriteByte((byte)8);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
        }
        
        /// <summary>
        /// Returns a fresh array of just the written bytes, without the length prefix that
        /// DeserializeLengthDelimited expects.
        /// </summary>
        public static byte[] SerializeToBytes(AwakeLeader instance)
        {
            using(MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }
    }
    
}
