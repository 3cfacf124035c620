/*
 * Converts a message with one integer field, EquipInstId, to and from the Protocol Buffers wire
 * format. Every Deserialize overload funnels into one of three parsing loops that differ only in
 * where the message ends: at end of stream, after a length prefix read from the stream, or after a
 * byte count the caller gives. Serialize writes the field, and SerializeToBytes wraps it in a
 * MemoryStream.
 */
namespace Msg
{
  [global::System.Serializable]
  public class DegradeEquipStar
  {
    public DegradeEquipStar() {}
  
    /// <summary>
    /// Sent as field 1 with the varint wire type, so its key byte is (1 &lt;&lt; 3) | 0 = 8; a
    /// negative value is sign-extended to 64 bits on write and takes ten bytes.
    /// </summary>
    public int EquipInstId { get; set; }
    public const int EquipInstIdFieldID = 1;
  
    /// <summary>
    /// Parses from the current position to the end of the stream, so the stream must hold this one
    /// message and nothing after it.
    /// </summary>
    public static DegradeEquipStar Deserialize(global::System.IO.Stream stream)
    {
      DegradeEquipStar instance = new DegradeEquipStar();
      Deserialize(stream, instance);
      return instance;
    }
  
    public static DegradeEquipStar DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DegradeEquipStar instance = new DegradeEquipStar();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static DegradeEquipStar DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DegradeEquipStar instance = new DegradeEquipStar();
      DeserializeLength(stream, length, instance);
      return instance;
    }
  
    public static DegradeEquipStar Deserialize(byte[] buffer)
    {
      DegradeEquipStar instance = new DegradeEquipStar();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Parses into an existing instance: a field absent from the buffer keeps its current value,
    /// and a present one overwrites it.
    /// </summary>
    public static DegradeEquipStar Deserialize(byte[] buffer, DegradeEquipStar instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DegradeEquipStar Deserialize(global::System.IO.Stream stream, DegradeEquipStar instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        // End of stream between fields is the normal end of the message here.
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          default:
          {
            // Any key byte not matched below is re-read as a full key, which may span several
            // bytes, and its value is skipped by wire type, so unknown fields are tolerated; field
            // 1 sent with a non-varint wire type also ends up here.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in the wire format, so it points to a corrupt or
            // misaligned stream.
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
          // Example: bytes 08 AC 02 select this case and ReadUInt64 decodes AC 02 as 0x2C + (2 <<
          // 7) = 300. If field 1 appears twice, the last value wins.
          case 8:
          {
            instance.EquipInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    public static DegradeEquipStar DeserializeLengthDelimited(global::System.IO.Stream stream, DegradeEquipStar instance)
    {
      // Example: at position 10 a one-byte prefix of 5 is read, leaving Position at 11, so limit
      // becomes 16 and the loop stops exactly at 16; this needs a stream whose Position can be
      // read.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Ending past the limit means a field ran over the declared end, and that is rejected.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is an error here because the declared length has not been used up yet.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          default:
          {
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
          {
            instance.EquipInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }

    public static DegradeEquipStar DeserializeLength(global::System.IO.Stream stream, int length, DegradeEquipStar instance)
    {
      // The same loop as the length-delimited form, with the byte count supplied by the caller
      // instead of read from the stream.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          default:
          {
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
          {
            instance.EquipInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    /// <summary>
    /// The field is written even when it is 0, so the output always has at least two bytes; 300
    /// gives 08 AC 02.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DegradeEquipStar instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EquipInstId);
    }
    
    public static byte[] SerializeToBytes(DegradeEquipStar instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
}
