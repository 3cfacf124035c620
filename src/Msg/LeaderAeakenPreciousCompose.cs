/*
 * Reads and writes a single-integer message in protocol buffer wire format, holding ItemId as
 * field 1 behind key byte 8. The overloads without an instance, or with a byte array, delegate to
 * three parsing loops. One runs to end of stream, one is bounded by a varint length prefix it
 * reads first, and one is bounded by a length the caller passes. Serialize emits the one field
 * unconditionally, and SerializeToBytes returns it as an array.
 */
namespace Msg {
    using pbc=global::SilentOrbit.ProtocolBuffers;
    using System;
    using System.IO;
    /// <summary>
    /// 装备合成
    ///
    /// message LeaderAeakenPreciousCompose
    /// </summary>
    [global::System.Serializable]
    public class LeaderAeakenPreciousCompose
    {
        /// <summary>
        /// Only field 1 is known; the parsers skip any other field number found in the input.
        /// </summary>
        public const int ItemIdFieldID = 1;
        #region Properties
        /// <summary>
        /// optional int32 item_id = 1
        /// </summary>
        public int ItemId
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Parse input into a new instance of this class
        /// </summary>
        public static LeaderAeakenPreciousCompose Deserialize(Stream stream)
        {
            // ItemId defaults to 0, so an empty stream yields an object with ItemId 0.
            LeaderAeakenPreciousCompose instance = new LeaderAeakenPreciousCompose();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class assuming it is length delimited
        /// </summary>
        public static LeaderAeakenPreciousCompose DeserializeLengthDelimited(Stream stream)
        {
            LeaderAeakenPreciousCompose instance = new LeaderAeakenPreciousCompose();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse input into a new instance of this class, with length
        /// </summary>
        public static LeaderAeakenPreciousCompose DeserializeLength(Stream stream, int length)
        {
            LeaderAeakenPreciousCompose instance = new LeaderAeakenPreciousCompose();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into a new instance of this class
        /// </summary>
        public static LeaderAeakenPreciousCompose Deserialize(byte[] buffer)
        {
            LeaderAeakenPreciousCompose instance = new LeaderAeakenPreciousCompose();
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse a chunk into an existing instance of this class
        /// </summary>
        public static LeaderAeakenPreciousCompose Deserialize(byte[] buffer, LeaderAeakenPreciousCompose instance)
        {
            // ItemId on the given instance is overwritten only if the buffer contains field 1.
            using(MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class
        /// </summary>
        public static LeaderAeakenPreciousCompose Deserialize(Stream stream, LeaderAeakenPreciousCompose instance)
        {
            // Key bytes are read one at a time and checked against 8 before falling back to full
            // key decoding, so the common case costs one byte read plus the varint.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        // Negative ItemIds round-trip because Serialize sign-extends to 64 bits
                        // and this cast keeps the low 32 bits.
                        instance.ItemId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                // Reached for every key byte except 8. For example, 0x10 for a varint field 2 is
                // decoded here and then skipped.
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
        public static LeaderAeakenPreciousCompose DeserializeLengthDelimited(Stream stream, LeaderAeakenPreciousCompose instance)
        {
            // ReadUInt32 gives the body size, and adding Position fixes the absolute stop offset;
            // for a body of hex 08 07, the prefix is 2.
            long _limit = pbc::ProtocolParser.ReadUInt32(stream);
            _limit += stream.Position;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                // End of stream before _limit means the prefix overstated the body, which is
                // reported rather than treated as a normal end.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.ItemId = (int)pbc::ProtocolParser.ReadUInt64(stream);
                        continue;
               }
               
               
                pbc::Key key = pbc::ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                
                pbc::ProtocolParser.SkipKey(stream, key);
            }
            // Since the loop ends on the first Position at or past _limit, only an overshoot
            // reaches this throw.
            if(stream.Position != _limit)
                throw new global::System.InvalidOperationException("Read past max limit");            

            
            return instance;
        }
        /// <summary>
        /// Parse stream into an existing instance of this class, assuming it has length
        /// </summary>
        public static LeaderAeakenPreciousCompose DeserializeLength(Stream stream, int length, LeaderAeakenPreciousCompose instance)
        {
            // Uses the caller's length from the current Position instead of reading a prefix, so
            // the caller must have consumed any framing already.
            long _limit = stream.Position + length;
            while (stream.Position < _limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.ItemId = (int)pbc::ProtocolParser.ReadUInt64(stream);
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
        /// ItemId 0 is still written, as hex 08 00. ItemId 150 gives 08 96 01, and a negative
        /// ItemId takes a ten-byte varint.
        /// </summary>
        public static void Serialize(Stream stream, LeaderAeakenPreciousCompose instance)
        {
            stream.WriteByte((byte)8);
            pbc::ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
        }
        
        public static byte[] SerializeToBytes(LeaderAeakenPreciousCompose instance)
        {
            // The MemoryStream grows as needed, and ToArray trims it to the written length, so the
            // array is exactly the Serialize output.
            using(MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, instance);
                return stream.ToArray();
            }
        }
    }
    
}
