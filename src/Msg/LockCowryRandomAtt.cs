/*
 * Holds two integer fields, LeaderId and RandomAttId, and converts them to and from protocol
 * buffer wire format as varint fields 1 and 2, whose key bytes are 8 and 16. Reading is done by
 * three loops that differ only in where they stop: at the end of the stream, at a varint length
 * prefix read first, or at a byte count from the caller. The remaining overloads create an
 * instance or wrap a byte array and delegate to those loops. Serialize writes both fields with no
 * overall length prefix.
 */
#region Generated Code

namespace Msg
{

  [System.SerializableAttribute()]
  public class LockCowryRandomAtt
  {

    public const int LeaderIdFieldID = 1;

    public const int RandomAttIdFieldID = 2;
    public LockCowryRandomAtt()
    {
    }

    public int LeaderId
    {
      get;
      set;
    }

    public int RandomAttId
    {
      get;
      set;
    }

    public static LockCowryRandomAtt Deserialize(System.IO.Stream stream)
    {
      LockCowryRandomAtt instance = new LockCowryRandomAtt();
      LockCowryRandomAtt.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads the varint byte count first, so the message can sit inside a larger stream with other
    /// data after it.
    /// </summary>
    public static LockCowryRandomAtt DeserializeLengthDelimited(System.IO.Stream stream)
    {
      LockCowryRandomAtt instance = new LockCowryRandomAtt();
      LockCowryRandomAtt.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LockCowryRandomAtt DeserializeLength(System.IO.Stream stream, int length)
    {
      LockCowryRandomAtt instance = new LockCowryRandomAtt();
      LockCowryRandomAtt.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LockCowryRandomAtt Deserialize(byte[] buffer)
    {
      LockCowryRandomAtt instance = new LockCowryRandomAtt();
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        LockCowryRandomAtt.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the caller's instance and returns that same instance. Fields not present in the buffer
    /// keep their current values.
    /// </summary>
    public static LockCowryRandomAtt Deserialize(byte[] buffer, LockCowryRandomAtt instance)
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        return LockCowryRandomAtt.Deserialize(ms, instance);
    }

    /// <summary>
    /// Consumes the stream to its end. With no bytes left, the instance is returned unchanged.
    /// </summary>
    public static LockCowryRandomAtt Deserialize(System.IO.Stream stream, LockCowryRandomAtt instance)
    {
      while(true)
      {
        int num = stream.ReadByte();
        if(num == -1)
          break;
        switch(num)
        {
          default:
            // Multi-byte keys for field numbers above 15, or a known field sent with another wire
            // type, land here. Their value is skipped by wire type and lost.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            // The cast from a 64-bit varint to int keeps the low 32 bits. A later repeat of the
            // same key overwrites the earlier value.
            instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.RandomAttId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    public static LockCowryRandomAtt DeserializeLengthDelimited(System.IO.Stream stream, LockCowryRandomAtt instance)
    {
      // The absolute end offset is the length prefix plus the position just after it.
      long num = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while(true)
      {
        // Reaching exactly the end offset is the only clean exit. Going beyond it means a value
        // crossed the declared boundary.
        if(stream.Position >= num)
        {
          if(stream.Position != num)
            throw new System.InvalidOperationException("Read past max limit");
          else
            break;
        }
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.RandomAttId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static LockCowryRandomAtt DeserializeLength(System.IO.Stream stream, int length, LockCowryRandomAtt instance)
    {
      // The caller supplies the length; for example, Position 4 and length 6 give a limit of 10. A
      // zero length reads nothing and returns the instance as it was.
      long limit = stream.Position + (long)length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position != limit)
            throw new System.InvalidOperationException("Read past max limit");
          else
            break;
        }
        int num = stream.ReadByte();
        if(num == -1)
          throw new System.IO.EndOfStreamException();
        switch(num)
        {
          default:
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.RandomAttId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    public static void Serialize(System.IO.Stream stream, LockCowryRandomAtt instance)
    {
      // Both fields are always written, including zeros, so LeaderId 7 and RandomAttId 0 give the
      // bytes 08 07 10 00. A negative int widens to a ten-byte varint.
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(16);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RandomAttId);
    }

    /// <summary>
    /// Returns a new array holding only the written bytes, which is the form Deserialize(byte[])
    /// reads back.
    /// </summary>
    public static byte[] SerializeToBytes(LockCowryRandomAtt instance)
    {
      using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        LockCowryRandomAtt.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

  }

}

#endregion
