/*
 * Converts a one-field message, an integer BuildId, to and from protocol buffer bytes with
 * SilentOrbit's ProtocolParser. The byte-array and new-instance overloads only create a stream or
 * an object and hand off to one of three stream readers. Those readers differ only in where they
 * stop: at end of stream, at the end given by a varint length prefix, or after a byte count the
 * caller passes. Each reader stores field 1 when it arrives as a varint and skips every other key.
 * Serialize always writes the field, so even a BuildId of 0 takes two bytes, 08 00.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg 
{
    [global::System.Serializable]
    public class BuildCreateOrUpgradeEnd
    {
        /// <summary>Default constructor</summary>
        public BuildCreateOrUpgradeEnd()
        {
        }
        
        public int BuildId { get; set; }

        /// <summary>
        /// Key byte 8 is this ID shifted left three bits plus wire type 0 (varint). The switch and
        /// Serialize use the literal 8, so editing this constant alone leaves the wire format
        /// unchanged.
        /// </summary>
        public const int BuildIdFieldID = 1;

            
        public static Msg.BuildCreateOrUpgradeEnd Deserialize(Stream stream)
        {
            Msg.BuildCreateOrUpgradeEnd instance = new Msg.BuildCreateOrUpgradeEnd();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEnd DeserializeLengthDelimited(Stream stream)
        {
            Msg.BuildCreateOrUpgradeEnd instance = new Msg.BuildCreateOrUpgradeEnd();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }      
        
        public static Msg.BuildCreateOrUpgradeEnd DeserializeLength(Stream stream, int length)
        {
            Msg.BuildCreateOrUpgradeEnd instance = new Msg.BuildCreateOrUpgradeEnd();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEnd Deserialize(byte[] buffer)
        {
            Msg.BuildCreateOrUpgradeEnd instance = new Msg.BuildCreateOrUpgradeEnd();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fields missing from the buffer keep the values instance already had, so reusing an
        /// object merges into it rather than resetting it.
        /// </summary>
        public static Msg.BuildCreateOrUpgradeEnd Deserialize(byte[] buffer, Msg.BuildCreateOrUpgradeEnd instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads until ReadByte returns -1, so the stream must hold this message and nothing after
        /// it. Running out of bytes at a key boundary ends the loop normally.
        /// </summary>
        public static Msg.BuildCreateOrUpgradeEnd Deserialize(Stream stream, Msg.BuildCreateOrUpgradeEnd instance)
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
                        // Any other key is decoded and its payload skipped, including field 1 with
                        // a different wire type. Field number 0 is rejected as corrupt input.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        // The 64-bit varint is truncated to its low 32 bits, so a negative BuildId
                        // survives a round trip: -1 is written as all ones and comes back as -1. A
                        // repeated key overwrites the earlier value.
                        instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
  
            }
            
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEnd DeserializeLengthDelimited(Stream stream, Msg.BuildCreateOrUpgradeEnd instance)
        {
            // The prefix is a byte count. Adding the position after the prefix gives the absolute
            // end. For example, prefix 2 ending at position 1 gives 3, which covers 08 05 for
            // BuildId 5. The stream's Position must be readable.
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
            
            // A field whose bytes run past the end leaves Position beyond it, and that overrun is
            // reported here instead of eating into the next message.
            if (stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEnd DeserializeLength(Stream stream, int length, Msg.BuildCreateOrUpgradeEnd instance)
        {
            // Same bounded loop as the length-delimited reader, but the caller supplies the byte
            // count instead of reading it from the stream.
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
        
        public static void Serialize(Stream stream, Msg.BuildCreateOrUpgradeEnd instance)
        {
            //BuildId
            stream.WriteByte(8);
            // Casting int to ulong sign-extends, so negative values become ten-byte varints.
            // BuildId 300 is written as 08 AC 02.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);

        }
        
        public static byte[] SerializeToBytes(Msg.BuildCreateOrUpgradeEnd instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, so the array carries no spare buffer
                // capacity.
                return ms.ToArray();
            }
        }
        
    }
    
}
