/*
 * Converts a reply made of an error code, an optional nested SwearEquipInfo, a list of Reward
 * messages and two integers to and from the Protocol Buffers wire format. The public Deserialize
 * overloads create or take an instance and pass it to one of three loops, which end at end of
 * stream, at a length prefix read first, or at a length the caller gives. Each loop first makes
 * sure Reward is a list and then appends one Reward per field 3 entry. Serialize writes the fields
 * back in the order 1, 6, 3, 4, 5, and the loops accept them in any order.
 */
namespace Msg
{
  [global::System.Serializable]
  public class OpenBoxS2C
  {
    public OpenBoxS2C() {}
    
    /// <summary>
    /// Field 1, varint, key byte 8.
    /// </summary>
    public int ErrorCode { get; set; }
    public const int ErrorCodeFieldID = 1;
    
    /// <summary>
    /// Field 6, length-delimited, key byte (6 &lt;&lt; 3) | 2 = 50; null means absent.
    /// </summary>
    public Msg.SwearEquipInfo SwearEquipInfo { get; set; }
    public const int SwearEquipInfoFieldID = 6;
    
    /// <summary>
    /// Field 3, repeated and length-delimited, key byte 26; each list entry travels as its own key,
    /// length and body.
    /// </summary>
    public global::System.Collections.Generic.List<Msg.Reward> Reward { get; set; }
    public const int RewardFieldID = 3;
    
    /// <summary>
    /// Field 4, varint, key byte (4 &lt;&lt; 3) | 0 = 32.
    /// </summary>
    public int CurMoney { get; set; }
    public const int CurMoneyFieldID = 4;
    
    /// <summary>
    /// Field 5, varint, key byte (5 &lt;&lt; 3) | 0 = 40.
    /// </summary>
    public int DiffBoxKey { get; set; }
    public const int DiffBoxKeyFieldID = 5;
  
    public static OpenBoxS2C Deserialize(global::System.IO.Stream stream)
    {
      OpenBoxS2C instance = new OpenBoxS2C();
      Deserialize(stream, instance);
      return instance;
    }
  
    public static OpenBoxS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      OpenBoxS2C instance = new OpenBoxS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static OpenBoxS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      OpenBoxS2C instance = new OpenBoxS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }
  
    public static OpenBoxS2C Deserialize(byte[] buffer)
    {
      OpenBoxS2C instance = new OpenBoxS2C();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads into the given instance: scalars present in the buffer overwrite, and rewards in the
    /// buffer are added after any already in the list.
    /// </summary>
    public static OpenBoxS2C Deserialize(byte[] buffer, OpenBoxS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenBoxS2C Deserialize(global::System.IO.Stream stream, OpenBoxS2C instance)
    {
      // Creating the list before the loop means Reward is never null after parsing, even when no
      // field 3 appeared; an existing list is kept and added to.
      if(instance.Reward == null)
        instance.Reward = new global::System.Collections.Generic.List<Msg.Reward>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        // End of stream between fields is the normal end of the message.
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          case 8:
            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            // If SwearEquipInfo already exists, the new bytes are parsed into that object instead
            // of a new one.
            if(instance.SwearEquipInfo == null)
              instance.SwearEquipInfo = Msg.SwearEquipInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearEquipInfo.DeserializeLengthDelimited(stream, instance.SwearEquipInfo);
            continue;
          case 26:
            // Each field 3 entry adds one element, so three reward entries on the wire give a list
            // of three, in wire order.
            instance.Reward.Add(Msg.Reward.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            // A negative value comes back intact: it was written sign-extended to 64 bits, and the
            // int cast keeps the low 32 bits.
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.DiffBoxKey = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            // Unmatched key bytes are read as a full key and their value skipped, so unknown
            // fields, or known field numbers with another wire type, are ignored.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 never occurs in valid data.
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    public static OpenBoxS2C DeserializeLengthDelimited(global::System.IO.Stream stream, OpenBoxS2C instance)
    {
      if(instance.Reward == null)
        instance.Reward = new global::System.Collections.Generic.List<Msg.Reward>();
      // Example: Position 0 and a one-byte prefix of 30 give limit 31, so parsing must end exactly
      // at byte 31.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Stopping past the limit means a field ran over the declared length, which throws.
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // The stream ran out before the declared length was used up.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 8:
            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            if(instance.SwearEquipInfo == null)
              instance.SwearEquipInfo = Msg.SwearEquipInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearEquipInfo.DeserializeLengthDelimited(stream, instance.SwearEquipInfo);
            continue;
          case 26:
            instance.Reward.Add(Msg.Reward.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.DiffBoxKey = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
  
      
      return instance;
    }

    public static OpenBoxS2C DeserializeLength(global::System.IO.Stream stream, int length, OpenBoxS2C instance)
    {
      if(instance.Reward == null)
        instance.Reward = new global::System.Collections.Generic.List<Msg.Reward>();
      // The caller gives the length, so no prefix is read; the loop otherwise matches the
      // length-delimited one.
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
          case 8:
            instance.ErrorCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            if(instance.SwearEquipInfo == null)
              instance.SwearEquipInfo = Msg.SwearEquipInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearEquipInfo.DeserializeLengthDelimited(stream, instance.SwearEquipInfo);
            continue;
          case 26:
            instance.Reward.Add(Msg.Reward.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.DiffBoxKey = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
  
      
      return instance;
    }
    
    /// <summary>
    /// ErrorCode, CurMoney and DiffBoxKey are always written, even when 0; SwearEquipInfo and
    /// Reward are written only when not null.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, OpenBoxS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      if(instance.SwearEquipInfo != null)
      {
        stream.WriteByte(50);
        // The body is serialized to a scratch stream first, because its length has to be written
        // before it.
        using (var msInner = new global::System.IO.MemoryStream())
        {
          Msg.SwearEquipInfo.Serialize(msInner, instance.SwearEquipInfo);
          uint sizeInner = (uint)msInner.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeInner);
          // GetBuffer may return more than Length bytes, so exactly sizeInner bytes are copied.
          stream.Write(msInner.GetBuffer(), 0, (int)sizeInner);
        }
      }
      if(instance.Reward != null)
      {
        // Every element gets its own key byte 26 and length prefix, so an empty list writes
        // nothing and reads back as an empty list.
        foreach(Msg.Reward i in instance.Reward)
        {
          stream.WriteByte(26);
          using (var msInner = new global::System.IO.MemoryStream())
          {
            Msg.Reward.Serialize(msInner, i);
            uint sizeInner = (uint)msInner.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeInner);
            stream.Write(msInner.GetBuffer(), 0, (int)sizeInner);
          }
        }
      }
        // Field 4 is written outside the null check above, so it appears even when Reward is null.
        stream.WriteByte(32);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
      // Example: DiffBoxKey 2 gives the bytes 28 02, key 40 written in hex.
      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DiffBoxKey);
    }
    
    public static byte[] SerializeToBytes(OpenBoxS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns a copy holding only the bytes written.
        return ms.ToArray();
      }
    }
    
  }
  
}
