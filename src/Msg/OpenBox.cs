/*
 * Converts a one-field message holding an integer Type to and from the Protocol Buffers wire
 * format. The byte-array and stream overloads create or take an instance and pass it to one of
 * three loops; they differ in whether the message ends at end of stream, at a length prefix read
 * first, or at a length the caller gives. Serialize is the inverse and always emits the field.
 */
namespace Msg
{
  [global::System.Serializable]
  public class OpenBox
  {
    public OpenBox() {}
  
    /// <summary>
    /// Field 1 with the varint wire type, so key byte 8; its value is written as the int widened to
    /// ulong.
    /// </summary>
    public int Type { get; set; }
    public const int TypeFieldID = 1;
  
    public static OpenBox Deserialize(global::System.IO.Stream stream)
    {
      OpenBox instance = new OpenBox();
      Deserialize(stream, instance);
      return instance;
    }
  
    /// <summary>
    /// Expects a length prefix before the message body, the form in which a message is nested
    /// inside another.
    /// </summary>
    public static OpenBox DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      OpenBox instance = new OpenBox();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static OpenBox DeserializeLength(global::System.IO.Stream stream, int length)
    {
      OpenBox instance = new OpenBox();
      DeserializeLength(stream, length, instance);
      return instance;
    }
  
    /// <summary>
    /// The whole buffer is taken as one message; a null buffer fails when the MemoryStream is
    /// created.
    /// </summary>
    public static OpenBox Deserialize(byte[] buffer)
    {
      OpenBox instance = new OpenBox();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenBox Deserialize(byte[] buffer, OpenBox instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenBox Deserialize(global::System.IO.Stream stream, OpenBox instance)
    {
      while (true)
      {
        // ReadByte returns -1 only at end of stream, which ends the message.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          default:
          {
            // Key bytes other than 8 are parsed as a complete key, possibly several bytes long,
            // and their value is skipped, so extra fields pass through without error.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // A field number of 0 cannot occur in valid data, so the stream is treated as broken.
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
          {
            // Example: Type 5 arrives as 08 05; ReadUInt64 returns 5 and the int cast keeps it. A
            // later field 1 overwrites an earlier one.
            instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    public static OpenBox DeserializeLengthDelimited(global::System.IO.Stream stream, OpenBox instance)
    {
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      // The prefix counts bytes after itself, so it is added to Position taken after the prefix
      // has been read.
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Exactly at the limit ends normally; beyond it means the last field ran over the
          // declared length.
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // The stream ran out before the declared length was reached.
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
            instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }

    public static OpenBox DeserializeLength(global::System.IO.Stream stream, int length, OpenBox instance)
    {
      // Example: Position 4 and length 3 give limit 7, so this reads 08 05 plus one more byte, or
      // throws if a field crosses 7.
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
            instance.Type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    public static void Serialize(global::System.IO.Stream stream, OpenBox instance)
    {
      // Written even when Type is 0, so Type 0 gives the two bytes 08 00.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
    }
    
    public static byte[] SerializeToBytes(OpenBox instance)
    {
      // The bytes come from ToArray, which holds only what Serialize wrote.
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
}
