/*
 * Converts a reply made of an error code and three optional nested messages (Equip, CurMaterial,
 * LeaderInfo) to and from the Protocol Buffers wire format. The public Deserialize overloads
 * create or take an instance and pass it to one of three loops, which end at end of stream, at a
 * length prefix read first, or at a length the caller gives. Serialize writes each nested field as
 * key, length and body, and the loops read the same bytes back through each nested type's
 * DeserializeLengthDelimited. An instance passed in is filled in place, not reset first.
 */
namespace Msg
{
  [global::System.Serializable]
  public class DegradeEquipStarS2C
  {
    public DegradeEquipStarS2C() {}
    
    /// <summary>
    /// Field 1, varint wire type, key byte 8.
    /// </summary>
    public int ErrCode { get; set; }
    public const int ErrCodeFieldID = 1;
    
    /// <summary>
    /// Field 2, length-delimited wire type, key byte (2 &lt;&lt; 3) | 2 = 18; null means the field
    /// is absent.
    /// </summary>
    public Msg.Equip Equip { get; set; }
    public const int EquipFieldID = 2;
    
    /// <summary>
    /// Field 3, length-delimited, key byte (3 &lt;&lt; 3) | 2 = 26.
    /// </summary>
    public Material CurMaterial { get; set; }
    public const int CurMaterialFieldID = 3;
    
    /// <summary>
    /// Field 4, length-delimited, key byte (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    public Msg.LeaderInfo LeaderInfo { get; set; }
    public const int LeaderInfoFieldID = 4;
  
    public static DegradeEquipStarS2C Deserialize(global::System.IO.Stream stream)
    {
      DegradeEquipStarS2C instance = new DegradeEquipStarS2C();
      Deserialize(stream, instance);
      return instance;
    }
  
    public static DegradeEquipStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      DegradeEquipStarS2C instance = new DegradeEquipStarS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static DegradeEquipStarS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      DegradeEquipStarS2C instance = new DegradeEquipStarS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }
  
    public static DegradeEquipStarS2C Deserialize(byte[] buffer)
    {
      DegradeEquipStarS2C instance = new DegradeEquipStarS2C();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads into the given instance, so fields missing from the buffer keep whatever the instance
    /// already held.
    /// </summary>
    public static DegradeEquipStarS2C Deserialize(byte[] buffer, DegradeEquipStarS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields may arrive in any order and may repeat; ErrCode takes the last value seen, while each
    /// nested field is parsed into the object already present, if there is one.
    /// </summary>
    public static DegradeEquipStarS2C Deserialize(global::System.IO.Stream stream, DegradeEquipStarS2C instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        // End of stream between fields is the normal end of the message.
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          case 8:
            // The uint64 is cast back to int, so a negative code written as a sign-extended
            // ten-byte varint comes back unchanged, for example -1.
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // When Equip already exists, from an earlier field 2 entry or from a reused instance,
            // the new bytes are parsed into that object instead of replacing it.
            if(instance.Equip == null)
              instance.Equip = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.Equip);
            continue;
          case 26:
            // Same create-or-reuse rule as Equip, for field 3.
            if(instance.CurMaterial == null)
              instance.CurMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CurMaterial);
            continue;
          case 34:
            // Same create-or-reuse rule, for field 4.
            if(instance.LeaderInfo == null)
              instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
            continue;
          default:
          {
            // Unmatched key bytes are read as a full key and their value is skipped by wire type,
            // so fields unknown to this class are ignored.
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
    
    public static DegradeEquipStarS2C DeserializeLengthDelimited(global::System.IO.Stream stream, DegradeEquipStarS2C instance)
    {
      // Example: with Position 0 and a one-byte prefix of 20, Position becomes 1 and limit 21;
      // parsing must end exactly at 21.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Ending past the limit means a nested value ran over the declared length, which throws.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream before the limit is an error, unlike in the unbounded loop.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 8:
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.Equip == null)
              instance.Equip = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.Equip);
            continue;
          case 26:
            if(instance.CurMaterial == null)
              instance.CurMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CurMaterial);
            continue;
          case 34:
            if(instance.LeaderInfo == null)
              instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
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

    public static DegradeEquipStarS2C DeserializeLength(global::System.IO.Stream stream, int length, DegradeEquipStarS2C instance)
    {
      // Same as the length-delimited loop, but the caller gives the length and no prefix is read.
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
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.Equip == null)
              instance.Equip = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.Equip);
            continue;
          case 26:
            if(instance.CurMaterial == null)
              instance.CurMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CurMaterial);
            continue;
          case 34:
            if(instance.LeaderInfo == null)
              instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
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
    /// Writes in field-number order: ErrCode always, even when 0, then each nested message that is
    /// not null. A null nested field writes no bytes and so reads back as null.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, DegradeEquipStarS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if(instance.Equip != null)
      {
        stream.WriteByte(18);
        // The nested body goes to a scratch stream first, because its length must be written
        // before it and is not known until it has been serialized.
        using (var msInner = new global::System.IO.MemoryStream())
        {
          Msg.Equip.Serialize(msInner, instance.Equip);
          uint sizeInner = (uint)msInner.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeInner);
          // GetBuffer returns the scratch stream's internal array, which can be longer than the
          // data, so only sizeInner bytes are copied.
          stream.Write(msInner.GetBuffer(), 0, (int)sizeInner);
        }
      }
      if(instance.CurMaterial != null)
      {
        stream.WriteByte(26);
        using (var msInner = new global::System.IO.MemoryStream())
        {
          Material.Serialize(msInner, instance.CurMaterial);
          uint sizeInner = (uint)msInner.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeInner);
          stream.Write(msInner.GetBuffer(), 0, (int)sizeInner);
        }
      }
      if(instance.LeaderInfo != null)
      {
        stream.WriteByte(34);
        using (var msInner = new global::System.IO.MemoryStream())
        {
          Msg.LeaderInfo.Serialize(msInner, instance.LeaderInfo);
          uint sizeInner = (uint)msInner.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeInner);
          stream.Write(msInner.GetBuffer(), 0, (int)sizeInner);
        }
      }
    }
    
    public static byte[] SerializeToBytes(DegradeEquipStarS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns exactly the bytes written.
        return ms.ToArray();
      }
    }
    
  }
  
}
