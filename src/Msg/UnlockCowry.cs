/*
 * Holds a single integer, LeaderId, and converts it to and from protocol buffer wire format as
 * varint field 1, whose key byte is 8. Three read loops differ only in their stopping rule: the
 * end of the stream, a varint length prefix, or a byte count given by the caller. The other
 * overloads feed those loops. Serialize writes the key and value with no outer length prefix.
 */
#region Generated Code

namespace Msg
{

  [System.SerializableAttribute()]
  public class UnlockCowry
  {

    public const int LeaderIdFieldID = 1;
    public UnlockCowry()
    {
    }

    public int LeaderId
    {
      get;
      set;
    }

    public static UnlockCowry Deserialize(System.IO.Stream stream)
    {
      UnlockCowry instance = new UnlockCowry();
      UnlockCowry.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Meant for a message stored after its own varint length; Serialize does not write that
    /// prefix.
    /// </summary>
    public static UnlockCowry DeserializeLengthDelimited(System.IO.Stream stream)
    {
      UnlockCowry instance = new UnlockCowry();
      UnlockCowry.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static UnlockCowry DeserializeLength(System.IO.Stream stream, int length)
    {
      UnlockCowry instance = new UnlockCowry();
      UnlockCowry.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream, so the end of the array is the end of the message.
    /// </summary>
    public static UnlockCowry Deserialize(byte[] buffer)
    {
      UnlockCowry instance = new UnlockCowry();
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        UnlockCowry.Deserialize(ms, instance);
      return instance;
    }

    public static UnlockCowry Deserialize(byte[] buffer, UnlockCowry instance)
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        return UnlockCowry.Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads until ReadByte reports the end of the stream, so any trailing data is taken as further
    /// fields of this message.
    /// </summary>
    public static UnlockCowry Deserialize(System.IO.Stream stream, UnlockCowry instance)
    {
      while(true)
      {
        int num = stream.ReadByte();
        if(num == -1)
          break;
        switch(num)
        {
          default:
            // Any byte other than the single key byte 8 is decoded as a full key and its value
            // skipped, so unknown fields are read past and discarded. Field 0 marks broken input.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            // The 64-bit varint is cast to int, and a repeated key overwrites the earlier value.
            instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }

    public static UnlockCowry DeserializeLengthDelimited(System.IO.Stream stream, UnlockCowry instance)
    {
      // For example, a prefix of 2 read up to position 3 sets the end at 5, exactly enough room
      // for key 08 and a one-byte varint.
      long num = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while(true)
      {
        if(stream.Position >= num)
        {
          if(stream.Position != num)
            throw new System.InvalidOperationException("Read past max limit");
          else
            break;
        }
        int keyByte = stream.ReadByte();
        // The declared length promised more bytes than the stream holds.
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static UnlockCowry DeserializeLength(System.IO.Stream stream, int length, UnlockCowry instance)
    {
      // The limit is taken from the caller's length rather than from a prefix; a zero length
      // leaves the instance untouched.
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
        }
      }
      return instance;
    }

    public static void Serialize(System.IO.Stream stream, UnlockCowry instance)
    {
      // The field is always written, so LeaderId 0 still takes two bytes, 08 00, and LeaderId 150
      // becomes 08 96 01.
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
    }

    public static byte[] SerializeToBytes(UnlockCowry instance)
    {
      // The output has no length prefix, so read it back with Deserialize(byte[]) rather than a
      // length-delimited reader.
      using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        UnlockCowry.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

  }

}

#endregion
