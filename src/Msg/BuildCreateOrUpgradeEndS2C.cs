/*
 * Wraps one optional nested BuildingInfo message in protocol buffer form, handing its bytes to
 * BuildingInfo's own length-delimited reader and Serialize. Three stream readers stop at end of
 * stream, at the end set by a varint length prefix, or after a byte count from the caller. The
 * byte-array and new-instance overloads only wrap those readers. On the wire, field 1 is key byte
 * 10, then a length, then the nested bytes. When Buildings is null nothing is written at all, so a
 * serialized message can be empty.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg 
{
    [global::System.Serializable]
    public class BuildCreateOrUpgradeEndS2C 
    {
        /// <summary>Default constructor</summary>
        public BuildCreateOrUpgradeEndS2C()
        {
        }
        
        /// <summary>
        /// Stays null until field 1 is read or the property is set. Serialize treats null as "field
        /// absent".
        /// </summary>
        public Msg.BuildingInfo Buildings { get; set; }

        /// <summary>
        /// Key byte 10 is this ID times eight plus wire type 2 (length-delimited). The switch and
        /// Serialize use the literal, not this constant.
        /// </summary>
        public const int BuildingsFieldID = 1;

            
        public static Msg.BuildCreateOrUpgradeEndS2C Deserialize(Stream stream)
        {
            Msg.BuildCreateOrUpgradeEndS2C instance = new Msg.BuildCreateOrUpgradeEndS2C();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEndS2C DeserializeLengthDelimited(Stream stream)
        {
            Msg.BuildCreateOrUpgradeEndS2C instance = new Msg.BuildCreateOrUpgradeEndS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }      
        
        public static Msg.BuildCreateOrUpgradeEndS2C DeserializeLength(Stream stream, int length)
        {
            Msg.BuildCreateOrUpgradeEndS2C instance = new Msg.BuildCreateOrUpgradeEndS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEndS2C Deserialize(byte[] buffer)
        {
            Msg.BuildCreateOrUpgradeEndS2C instance = new Msg.BuildCreateOrUpgradeEndS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Parses into the given object, so an existing Buildings value is merged into rather than
        /// replaced.
        /// </summary>
        public static Msg.BuildCreateOrUpgradeEndS2C Deserialize(byte[] buffer, Msg.BuildCreateOrUpgradeEndS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads until ReadByte returns -1, so the input must contain only this message. Ending
        /// exactly at a key boundary is a normal finish.
        /// </summary>
        public static Msg.BuildCreateOrUpgradeEndS2C Deserialize(Stream stream, Msg.BuildCreateOrUpgradeEndS2C instance)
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
                    
                    // Keys other than field 1 with wire type 2 are decoded and their payloads
                    // skipped. Field number 0 throws as corrupt input.
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 10:
                        // The first field 1 allocates a new BuildingInfo. A repeated field 1 is
                        // parsed into the existing object instead of replacing it. The nested
                        // reader consumes its own length prefix, so the outer loop resumes right
                        // after the nested bytes.
                        if(instance.Buildings == null)
                            instance.Buildings = BuildingInfo.DeserializeLengthDelimited(stream);
                        else
                            BuildingInfo.DeserializeLengthDelimited(stream, instance.Buildings);
                        continue;
                }
  
            }
            
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEndS2C DeserializeLengthDelimited(Stream stream, Msg.BuildCreateOrUpgradeEndS2C instance)
        {
            // The end is the position after the varint prefix plus the prefix value. The nested
            // BuildingInfo must finish inside that range or the check below throws.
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
                    case 10:
                        if(instance.Buildings == null)
                            instance.Buildings = BuildingInfo.DeserializeLengthDelimited(stream);
                        else
                            BuildingInfo.DeserializeLengthDelimited(stream, instance.Buildings);
                        continue;
                }
  
            }
            
            // A nested message that crosses the end leaves Position past it. That overrun is
            // reported here rather than corrupting the next message's read.
            if (stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static Msg.BuildCreateOrUpgradeEndS2C DeserializeLength(Stream stream, int length, Msg.BuildCreateOrUpgradeEndS2C instance)
        {
            // Like the length-delimited reader, except the caller supplies the byte count instead
            // of it coming from the stream.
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
                    case 10:
                        if(instance.Buildings == null)
                            instance.Buildings = BuildingInfo.DeserializeLengthDelimited(stream);
                        else
                            BuildingInfo.DeserializeLengthDelimited(stream, instance.Buildings);
                        continue;
                }
  
            }
            
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static void Serialize(Stream stream, Msg.BuildCreateOrUpgradeEndS2C instance)
        {
            if(instance.Buildings != null)
            {
                //Buildings
                stream.WriteByte(10);
                // The nested message goes to a scratch stream first because its length must
                // precede its bytes on the wire. A 5-byte BuildingInfo, for example, is written as
                // 0A 05 followed by those five bytes.
                using (var ms = new MemoryStream())
                {
                    BuildingInfo.Serialize(ms, instance.Buildings);
                    uint length = (uint)ms.Length;
                    ProtocolParser.WriteUInt32(stream, length);
                    // GetBuffer returns the scratch stream's backing array without copying. The
                    // array can be longer than the content, which is why exactly length bytes are
                    // written.
                    stream.Write(ms.GetBuffer(), 0, (int)length);
                }
            }
        }
        
        public static byte[] SerializeToBytes(Msg.BuildCreateOrUpgradeEndS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns only the written bytes. With Buildings null the result is an
                // empty array.
                return ms.ToArray();
            }
        }
        
    }
    
}
