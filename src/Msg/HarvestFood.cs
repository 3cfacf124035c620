/*
 * Serializes and parses a protocol buffer message holding only an integer BuildId, using
 * SilentOrbit's ProtocolParser. The byte-array and new-instance overloads just supply a
 * MemoryStream or a fresh object to one of three stream readers. One reader ends at end of stream,
 * one at the end given by a varint length prefix, and one after a count the caller passes. Key
 * byte 8 sets BuildId, and every other key is skipped. Serialize always emits the field, so
 * BuildId 0 becomes 08 00.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg 
{
    [global::System.Serializable]
    public class HarvestFood
    {
        /// <summary>Default constructor</summary>
        public HarvestFood()
        {
        }
        
        public int BuildId { get; set; }

        /// <summary>
        /// Key byte 8 is this ID shifted left three bits with wire type 0 (varint). The literal 8
        /// in the switch and Serialize does not follow this constant.
        /// </summary>
        public const int BuildIdFieldID = 1;

            
        public static Msg.HarvestFood Deserialize(Stream stream)
        {
            Msg.HarvestFood instance = new Msg.HarvestFood();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.HarvestFood DeserializeLengthDelimited(Stream stream)
        {
            Msg.HarvestFood instance = new Msg.HarvestFood();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }      
        
        public static Msg.HarvestFood DeserializeLength(Stream stream, int length)
        {
            Msg.HarvestFood instance = new Msg.HarvestFood();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static Msg.HarvestFood Deserialize(byte[] buffer)
        {
            Msg.HarvestFood instance = new Msg.HarvestFood();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Only fields present in the buffer are assigned, so earlier values in a reused instance
        /// survive.
        /// </summary>
        public static Msg.HarvestFood Deserialize(byte[] buffer, Msg.HarvestFood instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Ends when ReadByte returns -1, so the stream has to contain just this message. A clean
        /// stop at a key boundary is not an error.
        /// </summary>
        public static Msg.HarvestFood Deserialize(Stream stream, Msg.HarvestFood instance)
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
                        // Other keys, such as field 1 with a non-varint wire type, are decoded and
                        // skipped. Field number 0 raises an exception.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        // The low 32 bits of the 64-bit varint are kept, so negative ids written
                        // sign-extended come back intact. If the key repeats, the last value wins.
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            return instance;
        }
        
        public static Msg.HarvestFood DeserializeLengthDelimited(Stream stream, Msg.HarvestFood instance)
        {
            // The varint prefix gives the byte count after itself. Prefix 3 read by position 1
            // sets the end at 4, enough for 08 AC 02 meaning BuildId 300.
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
            
            // Detects a field that ran past the end, which would otherwise shift where the next
            // message is read.
            if (stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static Msg.HarvestFood DeserializeLength(Stream stream, int length, Msg.HarvestFood instance)
        {
            // Works like the length-delimited reader, with the caller giving the byte count
            // directly.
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
        
        public static void Serialize(Stream stream, Msg.HarvestFood instance)
        {
            //BuildId
            stream.WriteByte(8);
            // Sign extension to ulong makes any negative id a ten-byte varint.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);

        }
        
        public static byte[] SerializeToBytes(Msg.HarvestFood instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns exactly the bytes written, without spare capacity.
                return ms.ToArray();
            }
        }
        
    }
    
}
