/*
 * Carries three integer fields, CurCoinNum, LastGetTime and BuildId, as protocol buffer varints
 * through SilentOrbit's ProtocolParser. The byte-array and new-instance overloads only wrap three
 * stream readers. Those readers share one switch and differ in where they stop: at end of stream,
 * at the end set by a varint length prefix, or after a byte count from the caller. Readers accept
 * the fields in any order, while Serialize always writes all three in field-number order. For
 * example, CurCoinNum 3, LastGetTime 0 and BuildId 7 produce 08 03 10 00 18 07.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg 
{
    [global::System.Serializable]
    public class HarvestCoinS2C 
    {
        /// <summary>Default constructor</summary>
        public HarvestCoinS2C()
        {
        }
        
        public int CurCoinNum { get; set; }

        /// <summary>
        /// A 64-bit value, unlike the two int fields. It is carried through the varint without
        /// truncation.
        /// </summary>
        public long LastGetTime { get; set; }

        public int BuildId { get; set; }

        /// <summary>
        /// Each key byte in the switch and in Serialize is the field ID times eight with wire type
        /// 0, giving 8, 16 and 24. The code uses those literals, so editing these constants alone
        /// changes nothing on the wire.
        /// </summary>
        public const int CurCoinNumFieldID = 1;
        public const int LastGetTimeFieldID = 2;
        public const int BuildIdFieldID = 3;

            
        public static Msg.HarvestCoinS2C Deserialize(Stream stream)
        {
            Msg.HarvestCoinS2C instance = new Msg.HarvestCoinS2C();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.HarvestCoinS2C DeserializeLengthDelimited(Stream stream)
        {
            Msg.HarvestCoinS2C instance = new Msg.HarvestCoinS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }      
        
        public static Msg.HarvestCoinS2C DeserializeLength(Stream stream, int length)
        {
            Msg.HarvestCoinS2C instance = new Msg.HarvestCoinS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static Msg.HarvestCoinS2C Deserialize(byte[] buffer)
        {
            Msg.HarvestCoinS2C instance = new Msg.HarvestCoinS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fields missing from the buffer keep their previous values in instance, so a reused
        /// object is merged into.
        /// </summary>
        public static Msg.HarvestCoinS2C Deserialize(byte[] buffer, Msg.HarvestCoinS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads until ReadByte returns -1, so nothing may follow this message in the stream.
        /// Ending at a key boundary is normal.
        /// </summary>
        public static Msg.HarvestCoinS2C Deserialize(Stream stream, Msg.HarvestCoinS2C instance)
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
                        // Any key other than fields 1 to 3 as varints is decoded and its payload
                        // skipped. This includes those fields arriving with a different wire type.
                        // Field number 0 throws.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        // The 64-bit varint is cut to its low 32 bits, so a negative count written
                        // sign-extended reads back unchanged. A repeated key overwrites.
                        instance.CurCoinNum = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // The cast to long reinterprets all 64 bits, so any long value
                        // round-trips, negatives included.
                        instance.LastGetTime = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            return instance;
        }
        
        public static Msg.HarvestCoinS2C DeserializeLengthDelimited(Stream stream, Msg.HarvestCoinS2C instance)
        {
            // The prefix is a byte count. Adding the position after it gives the absolute end. For
            // example, prefix 6 read by position 1 gives 7, covering the six-byte example message.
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
                        instance.CurCoinNum = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.LastGetTime = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            // A field that runs past the end leaves Position beyond it, and that is reported here
            // rather than bleeding into the next message.
            if (stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static Msg.HarvestCoinS2C DeserializeLength(Stream stream, int length, Msg.HarvestCoinS2C instance)
        {
            // Same bounded loop as above, except the caller provides the byte count.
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
                        instance.CurCoinNum = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.LastGetTime = (long)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static void Serialize(Stream stream, Msg.HarvestCoinS2C instance)
        {
            //CurCoinNum
            stream.WriteByte(8);
            // Written even when zero. Each field costs its key byte plus at least one varint byte,
            // so the smallest output is six bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoinNum);
            //LastGetTime
            stream.WriteByte(16);
            // Negative times are reinterpreted as large ulongs and so take ten varint bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.LastGetTime);
            //BuildId
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);

        }
        
        public static byte[] SerializeToBytes(Msg.HarvestCoinS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the written bytes, never the stream's spare capacity.
                return ms.ToArray();
            }
        }
        
    }
    
}
