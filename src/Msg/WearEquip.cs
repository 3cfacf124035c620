//------------------------------------------------------------------------------
//     Changes to this file may cause incorrect behavior and will be lost if
//     the code is regenerated.
//------------------------------------------------------------------------------
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Msg
{

  [global::System.Serializable]
  public class WearEquip
  {
    /// <summary>
    /// Both fields are varints, so their key bytes are 8 and 16 (1 &lt;&lt; 3 and 2 &lt;&lt; 3).
    /// </summary>
    public const int LeaderIdFieldID = 1;
    public const int EquipIdFieldID = 2;

    public WearEquip() {}

    /// <summary>
    /// Starts at 0, and a decode sets it only when field 1 is present.
    /// </summary>
    private int _LeaderId;
    public int LeaderId
    {
      get { return _LeaderId; }
      set { _LeaderId = value; }
    }
    /// <summary>
    /// Starts at 0, and a decode sets it only when field 2 is present.
    /// </summary>
    private int _EquipId;
    public int EquipId
    {
      get { return _EquipId; }
      set { _EquipId = value; }
    }

    /// <summary>
    /// Reads to the end of the stream, so the stream must contain this message alone.
    /// </summary>
    public static WearEquip Deserialize(global::System.IO.Stream stream)
    {
      WearEquip result = new WearEquip();
      Deserialize(stream, result);
      return result;
    }

    /// <summary>
    /// Reads a varint length first and stops after that many bytes, which allows several messages
    /// to share one stream.
    /// </summary>
    public static WearEquip DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      WearEquip result = new WearEquip();
      DeserializeLengthDelimited(stream, result);
      return result;
    }

    /// <summary>
    /// Decodes exactly length bytes starting at the current Position.
    /// </summary>
    public static WearEquip DeserializeLength(global::System.IO.Stream stream, int length)
    {
      WearEquip result = new WearEquip();
      DeserializeLength(stream, length, result);
      return result;
    }

    /// <summary>
    /// An empty buffer yields LeaderId 0 and EquipId 0.
    /// </summary>
    public static WearEquip Deserialize(byte[] buffer)
    {
      WearEquip result = new WearEquip();
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, result);
      }
      return result;
    }

    /// <summary>
    /// Fields missing from the buffer keep the values already on the instance.
    /// </summary>
    public static WearEquip Deserialize(byte[] buffer, WearEquip instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// Fields may come in any order: input with EquipId before LeaderId decodes the same way. A
    /// repeated field keeps its last value.
    /// </summary>
    public static WearEquip Deserialize(global::System.IO.Stream stream, WearEquip instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            // The 64-bit varint is truncated to int, so negative ids written by Serialize come
            // back unchanged.
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EquipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }

        // Any key other than 8 or 16 is decoded and skipped by wire type. Field 0 throws.
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static WearEquip DeserializeLengthDelimited(global::System.IO.Stream stream, WearEquip instance)
    {
      // The prefix is added to Position to get the absolute end, so the stream must support
      // Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Stopping exactly on the limit ends normally. Overshooting means the frame was
        // inconsistent and throws.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        int keyByte = stream.ReadByte();
        // End of stream before the limit is truncated input.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EquipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static WearEquip DeserializeLength(global::System.IO.Stream stream, int length, WearEquip instance)
    {
      // With a length of 0 nothing is read and the instance is returned as given.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EquipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    /// <summary>
    /// Writes both fields unconditionally, LeaderId first. For example, LeaderId 2 and EquipId 7
    /// give bytes 8, 2, 16, 7.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, WearEquip instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EquipId);
    }

    /// <summary>
    /// Returns just the written bytes, with no outer length prefix.
    /// </summary>
    public static byte[] SerializeToBytes(WearEquip instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
      {
        Serialize(memory, instance);
        return memory.ToArray();
      }
    }
  }
  
  [global::System.Serializable]
  public class WearEquipS2C
  {
    /// <summary>
    /// Field 1 is a varint (key 8). Fields 2 and 3 are length-delimited, with keys 18 (2 &lt;&lt; 3
    /// | 2) and 26 (3 &lt;&lt; 3 | 2).
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int LeaderInfoFieldID = 2;
    public const int ChangedEquipInfoFieldID = 3;

    public WearEquipS2C() {}
    
    /// <summary>
    /// Starts at 0, and Serialize always writes it.
    /// </summary>
    private int _ErrCode;
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// Stays null until field 2 is decoded. Serialize leaves field 2 out entirely while this is
    /// null.
    /// </summary>
    private LeaderInfo _LeaderInfo;
    public LeaderInfo LeaderInfo
    {
      get { return _LeaderInfo; }
      set { _LeaderInfo = value; }
    }
    /// <summary>
    /// Created empty by every decoder when null, so after a decode it is non-null even with no
    /// field 3 entries.
    /// </summary>
    private global::System.Collections.Generic.List<Equip> _ChangedEquipInfo;
    public global::System.Collections.Generic.List<Equip> ChangedEquipInfo
    {
      get { return _ChangedEquipInfo; }
      set { _ChangedEquipInfo = value; }
    }

    /// <summary>
    /// Reads to the end of the stream, without a length prefix.
    /// </summary>
    public static WearEquipS2C Deserialize(global::System.IO.Stream stream)
    {
      WearEquipS2C result = new WearEquipS2C();
      Deserialize(stream, result);
      return result;
    }

    /// <summary>
    /// Expects a varint byte count before the body and stops after it.
    /// </summary>
    public static WearEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      WearEquipS2C result = new WearEquipS2C();
      DeserializeLengthDelimited(stream, result);
      return result;
    }

    /// <summary>
    /// The caller provides the byte count, which bounds the read.
    /// </summary>
    public static WearEquipS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      WearEquipS2C result = new WearEquipS2C();
      DeserializeLength(stream, length, result);
      return result;
    }

    /// <summary>
    /// An empty buffer gives ErrCode 0, a null LeaderInfo and an empty ChangedEquipInfo list.
    /// </summary>
    public static WearEquipS2C Deserialize(byte[] buffer)
    {
      WearEquipS2C result = new WearEquipS2C();
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, result);
      }
      return result;
    }

    /// <summary>
    /// On a reused instance, field 3 entries are appended to the existing list and field 2 is
    /// merged into the existing LeaderInfo.
    /// </summary>
    public static WearEquipS2C Deserialize(byte[] buffer, WearEquipS2C instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// The list is set up before the loop so that field 3 cases can append without a null check.
    /// </summary>
    public static WearEquipS2C Deserialize(global::System.IO.Stream stream, WearEquipS2C instance)
    {
      if (instance.ChangedEquipInfo == null)
        instance.ChangedEquipInfo = new global::System.Collections.Generic.List<Equip>();

      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        switch (keyByte)
        {
          case 8:
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // With no LeaderInfo yet, a new one is decoded. Otherwise the existing object is updated
          // in place from this occurrence, so a second field 2, or a reused instance, merges
          // rather than replaces.
          case 18:
            if (instance.LeaderInfo == null)
              instance.LeaderInfo = global::Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              global::Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
            continue;
          // Each occurrence of field 3 is one framed element appended in arrival order.
          case 26:
            instance.ChangedEquipInfo.Add(Equip.DeserializeLengthDelimited(stream));
            continue;
        }

        // Keys matching no case, including a known field number with an unexpected wire type, are
        // decoded and skipped. Field 0 throws.
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static WearEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream, WearEquipS2C instance)
    {
      if (instance.ChangedEquipInfo == null)
        instance.ChangedEquipInfo = new global::System.Collections.Generic.List<Equip>();

      // The absolute end is the prefix value plus the Position reached after reading the prefix.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Nested LeaderInfo or element decodes must finish exactly on the limit or before it.
        // Going past throws.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        int keyByte = stream.ReadByte();
        // Input that ends before the limit is treated as truncated.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 8:
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.LeaderInfo == null)
              instance.LeaderInfo = global::Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              global::Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
            continue;
          case 26:
            instance.ChangedEquipInfo.Add(Equip.DeserializeLengthDelimited(stream));
            continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static WearEquipS2C DeserializeLength(global::System.IO.Stream stream, int length, WearEquipS2C instance)
    {
      // The list is created before reading, as in the other decoders.
      if (instance.ChangedEquipInfo == null)
        instance.ChangedEquipInfo = new global::System.Collections.Generic.List<Equip>();

      // The end position comes from the caller's length, not from a prefix in the stream.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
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
            if (instance.LeaderInfo == null)
              instance.LeaderInfo = global::Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              global::Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
            continue;
          case 26:
            instance.ChangedEquipInfo.Add(Equip.DeserializeLengthDelimited(stream));
            continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    /// <summary>
    /// ErrCode is always written first. LeaderInfo follows only when non-null, then each
    /// ChangedEquipInfo element, each with its own key and length.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, WearEquipS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);

      if (instance.LeaderInfo != null)
      {
        stream.WriteByte(18);
        // The nested message is serialized into a scratch stream so that its byte count can be
        // written ahead of it.
        using (global::System.IO.MemoryStream message = new global::System.IO.MemoryStream())
        {
          global::Msg.LeaderInfo.Serialize(message, instance.LeaderInfo);
          uint length = (uint)message.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes of the internal buffer are copied, because GetBuffer can return
          // spare capacity past the data.
          stream.Write(message.GetBuffer(), 0, (int)length);
        }
      }

      if (instance.ChangedEquipInfo != null)
      {
        // A null or empty list writes nothing, and both come back as an empty list. For example,
        // an element of 4 bytes is written as 26, 4, then its 4 bytes.
        foreach (Equip equip in instance.ChangedEquipInfo)
        {
          stream.WriteByte(26);
          using (global::System.IO.MemoryStream message = new global::System.IO.MemoryStream())
          {
            Equip.Serialize(message, equip);
            uint length = (uint)message.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(message.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// The array is one unprefixed message, matching the input that Deserialize(byte[]) expects.
    /// </summary>
    public static byte[] SerializeToBytes(WearEquipS2C instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
      {
        Serialize(memory, instance);
        return memory.ToArray();
      }
    }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
