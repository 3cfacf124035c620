/*
 * Encodes and decodes a protocol buffer message with one integer, BuildId, through SilentOrbit's
 * ProtocolParser. The byte-array and new-instance overloads open a MemoryStream or create an
 * object and pass to three stream readers. The first reader stops at end of stream, the second at
 * the end set by a varint length prefix, and the third after a byte count the caller passes. Field
 * 1 is accepted only as key byte 8, and every other key is skipped. Serialize writes BuildId
 * unconditionally, zero included.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg 
{
    [global::System.Serializable]
    public class HarvestCoin
    {
        /// <summary>Default constructor</summary>
        public HarvestCoin()
        {
        }
        
        public int BuildId { get; set; }

        /// <summary>
        /// Key byte 8 equals this ID shifted left three bits with wire type 0. The switch and
        /// Serialize use the literal 8, so changing this constant alone has no effect on the bytes.
        /// </summary>
        public const int BuildIdFieldID = 1;

            
        public static Msg.HarvestCoin Deserialize(Stream stream)
        {
            Msg.HarvestCoin instance = new Msg.HarvestCoin();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.HarvestCoin DeserializeLengthDelimited(Stream stream)
        {
            Msg.HarvestCoin instance = new Msg.HarvestCoin();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }      
        
        public static Msg.HarvestCoin DeserializeLength(Stream stream, int length)
        {
            Msg.HarvestCoin instance = new Msg.HarvestCoin();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static Msg.HarvestCoin Deserialize(byte[] buffer)
        {
            Msg.HarvestCoin instance = new Msg.HarvestCoin();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fields absent from the buffer leave the object's current values in place, so a reused
        /// instance is merged into, not cleared.
        /// </summary>
        public static Msg.HarvestCoin Deserialize(byte[] buffer, Msg.HarvestCoin instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Stops only when ReadByte returns -1, so the stream must end right after this message.
        /// </summary>
        public static Msg.HarvestCoin Deserialize(Stream stream, Msg.HarvestCoin instance)
        {
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                
                switch (keyByte)
                {
                    
                    default:
                        // Unrecognised keys, including field 1 sent with another wire type, are
                        // decoded and skipped over. A field number of 0 throws.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        // Keeps the low 32 bits of the 64-bit varint, so negative values
                        // round-trip: -5 is written sign-extended and read back as -5. A duplicate
                        // key overwrites the earlier value.
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            return instance;
        }
        
        public static Msg.HarvestCoin DeserializeLengthDelimited(Stream stream, Msg.HarvestCoin instance)
        {
            // The varint prefix counts bytes after itself. With prefix 2 read by position 1, the
            // limit is 3, enough for 08 07 meaning BuildId 7.
            long length = ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                
                switch (keyByte)
                {
                    
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            // A field whose bytes cross the limit leaves Position beyond it, and that overrun is
            // caught here.
            if (stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static Msg.HarvestCoin DeserializeLength(Stream stream, int length, Msg.HarvestCoin instance)
        {
            // Bounded like the length-delimited reader, with the byte count supplied by the caller
            // instead of read from the stream.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new System.IO.EndOfStreamException();
                }
                
                switch (keyByte)
                {
                    
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static void Serialize(Stream stream, Msg.HarvestCoin instance)
        {
            //BuildId
            stream.WriteByte(8);
            // The int is sign-extended to ulong, so negative values take ten varint bytes. BuildId
            // 300 yields 08 AC 02.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);

        }
        
        public static byte[] SerializeToBytes(Msg.HarvestCoin instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns exactly the written bytes.
                return ms.ToArray();
            }
        }
        
    }
    
}
