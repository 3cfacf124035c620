/*
 * Holds a reply with an integer ErrCode, a nested LeaderInfo, an integer CurMoney and a list of
 * Material records, and converts it to and from protocol buffer wire format. Nested messages are
 * read and written by LeaderInfo and Material's own length-delimited readers and Serialize
 * methods, and this class adds the key byte and length prefix around each one. Three read loops
 * share one field switch and differ only in their stopping rule. Serialize requires Leader to be
 * set and throws otherwise, while the readers accept input with no Leader and leave it null.
 */
#region Generated Code

namespace Msg
{

  [System.SerializableAttribute()]
  public class UnlockCowryS2C
  {

    public const int ErrCodeFieldID = 1;

    public const int LeaderFieldID = 2;

    public const int CurMoneyFieldID = 3;

    public const int ChangedMaterialFieldID = 4;
    public UnlockCowryS2C()
    {
    }

    public int ErrCode
    {
      get;
      set;
    }

    /// <summary>
    /// Field 2, a nested message. The readers merge repeated occurrences into the existing object
    /// instead of replacing it, and Serialize rejects null.
    /// </summary>
    public LeaderInfo Leader
    {
      get;
      set;
    }

    public int CurMoney
    {
      get;
      set;
    }

    /// <summary>
    /// Field 4, repeated. The readers create the list if it is null and then append, so reusing an
    /// instance collects items across reads.
    /// </summary>
    public System.Collections.Generic.List<Material> ChangedMaterial
    {
      get;
      set;
    }

    public static UnlockCowryS2C Deserialize(System.IO.Stream stream)
    {
      UnlockCowryS2C instance = new UnlockCowryS2C();
      UnlockCowryS2C.Deserialize(stream, instance);
      return instance;
    }

    public static UnlockCowryS2C DeserializeLengthDelimited(System.IO.Stream stream)
    {
      UnlockCowryS2C instance = new UnlockCowryS2C();
      UnlockCowryS2C.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static UnlockCowryS2C DeserializeLength(System.IO.Stream stream, int length)
    {
      UnlockCowryS2C instance = new UnlockCowryS2C();
      UnlockCowryS2C.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static UnlockCowryS2C Deserialize(byte[] buffer)
    {
      UnlockCowryS2C instance = new UnlockCowryS2C();
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        UnlockCowryS2C.Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Decodes into the given instance, so the merge and append rules of the stream reader apply to
    /// the existing values.
    /// </summary>
    public static UnlockCowryS2C Deserialize(byte[] buffer, UnlockCowryS2C instance)
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        return UnlockCowryS2C.Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads to the end of the stream. Leader stays null if field 2 never appears, so a decoded
    /// instance can fail in Serialize.
    /// </summary>
    public static UnlockCowryS2C Deserialize(System.IO.Stream stream, UnlockCowryS2C instance)
    {
      if(instance.ChangedMaterial == null)
        instance.ChangedMaterial = new System.Collections.Generic.List<Material>();
      while(true)
      {
        int num = stream.ReadByte();
        if(num == -1)
          break;
        switch(num)
        {
          default:
            // Keys for unknown field numbers, or known fields sent with another wire type, are
            // decoded in full and their values skipped.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Key 18 is field 2 with the length-delimited wire type. The first occurrence creates
            // the LeaderInfo; later occurrences decode into the same object, so their fields are
            // combined by LeaderInfo's reader.
            if(instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
            else
              LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
            continue;
          case 24:
            // The 64-bit varint is cast to int, keeping the low 32 bits; a repeat overwrites the
            // earlier value.
            instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // Key 34 is field 4, length-delimited. Each occurrence is one Material, appended in
            // stream order.
            instance.ChangedMaterial.Add(Material.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    public static UnlockCowryS2C DeserializeLengthDelimited(System.IO.Stream stream, UnlockCowryS2C instance)
    {
      if(instance.ChangedMaterial == null)
        instance.ChangedMaterial = new System.Collections.Generic.List<Material>();
      // The varint length prefix plus the current position gives the end offset; the stream must
      // report Position.
      long num = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while(true)
      {
        // Stopping exactly at the end offset leaves any following data unread. Overshooting it
        // means a nested value ran past the declared length.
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
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
            else
              LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
            continue;
          case 24:
            instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.ChangedMaterial.Add(Material.DeserializeLengthDelimited(stream));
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

    public static UnlockCowryS2C DeserializeLength(System.IO.Stream stream, int length, UnlockCowryS2C instance)
    {
      if(instance.ChangedMaterial == null)
        instance.ChangedMaterial = new System.Collections.Generic.List<Material>();
      // The bound comes from the caller; for example, Position 0 and length 12 stop the loop at
      // 12.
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
        // Fewer bytes remain than the given length, so the input is truncated.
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
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
            else
              LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
            continue;
          case 24:
            instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.ChangedMaterial.Add(Material.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    public static void Serialize(System.IO.Stream stream, UnlockCowryS2C instance)
    {
      // ErrCode and CurMoney are always written, even when zero; for example, ErrCode 0 becomes 08
      // 00.
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // Leader is required. The check runs after ErrCode has already been written, so a throw here
      // leaves a partial message in the stream.
      if(instance.Leader == null)
        throw new System.ArgumentNullException("Leader", "Required by proto specification.");
      stream.WriteByte(18);
      // LeaderInfo is written to a scratch stream first to learn its size for the prefix. Only
      // length bytes of the GetBuffer array are copied, because that buffer may be longer than the
      // data.
      using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        LeaderInfo.Serialize(ms, instance.Leader);
        uint length = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
        stream.Write(ms.GetBuffer(), 0, (int)length);
      }
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
      // A null list writes nothing, and so does an empty one, so both decode as an empty list.
      if(instance.ChangedMaterial != null)
      {
        foreach(Material subInstance in instance.ChangedMaterial)
        {
          stream.WriteByte(34);
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
          {
            Material.Serialize(ms, subInstance);
            uint length = (uint)ms.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(ms.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(UnlockCowryS2C instance)
    {
      using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        UnlockCowryS2C.Serialize(ms, instance);
        // Returns only the written bytes; this throws if Leader is null, just as Serialize does.
        return ms.ToArray();
      }
    }

  }

}

#endregion
