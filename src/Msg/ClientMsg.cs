/*
 * Two protocol-buffer message classes, converted between objects and wire bytes through the
 * SilentOrbit ProtocolParser helpers. Each Serialize writes every field as a one-byte key, (field
 * number << 3) | wire type, followed by either a varint or a size-prefixed nested message. The
 * three Deserialize families differ only in where they stop: at end of stream, at a varint length
 * prefix read first, or at a caller-given length. The overloads that take an existing instance
 * merge into it. Scalars are overwritten, nested messages are merged in place, and repeated
 * entries are appended; the other overloads build a fresh instance or wrap a byte array in a
 * MemoryStream.
 */
namespace Msg
{
  [global::System.Serializable]
  public class SwearGhostMonsterS2C
  {
    /// <summary>
    /// Field numbers as they appear on the wire. The key bytes in the switch below are these
    /// shifted left by three plus the wire type, e.g. field 3 length-delimited is 3 &lt;&lt; 3 | 2
    /// = 26, and field 7 varint is 7 &lt;&lt; 3 | 0 = 56.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int SwearTimesFieldID = 2;
    public const int ItemFieldID = 3;
    public const int SwearInfoFieldID = 4;
    public const int CurMoneyFieldID = 7;
    public const int CostMaterialFieldID = 8;
    public const int SwearGhostMonsterFreeTimeFieldID = 9;

    public SwearGhostMonsterS2C() {}

    /// <summary>
    /// Reads keys until ReadByte reports end of stream, so it consumes everything left in the
    /// stream. It suits a buffer holding exactly one message, not a message followed by other data.
    /// </summary>
    public static SwearGhostMonsterS2C Deserialize(global::System.IO.Stream stream)
    {
      var instance = new SwearGhostMonsterS2C();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint byte count in front of the message and stops exactly at that count, so
    /// several messages can sit back to back in one stream.
    /// </summary>
    public static SwearGhostMonsterS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new SwearGhostMonsterS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// For when the caller already knows the message size and no length prefix precedes it on the
    /// stream.
    /// </summary>
    public static SwearGhostMonsterS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new SwearGhostMonsterS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SwearGhostMonsterS2C Deserialize(byte[] buffer)
    {
      var instance = new SwearGhostMonsterS2C();
      using (var memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize((global::System.IO.Stream)memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// Fills the given instance rather than a new one, so values already in it survive unless the
    /// buffer overwrites them.
    /// </summary>
    public static SwearGhostMonsterS2C Deserialize(byte[] buffer, SwearGhostMonsterS2C instance)
    {
      using (var memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize((global::System.IO.Stream)memory, instance);
      }
      return instance;
    }

    public static SwearGhostMonsterS2C Deserialize(global::System.IO.Stream stream, SwearGhostMonsterS2C instance)
    {
      // The list must exist before the loop because every key 26 appends to it; when merging,
      // existing entries are kept and new ones follow them.
      if (instance.Item == null)
        instance.Item = new global::System.Collections.Generic.List<Item>();
      while (true)
      {
        // Every key this class knows fits in one byte, so the switch matches the raw byte
        // directly. Anything else, including a known field sent with a different wire type, falls
        // through to the general key reader below.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          case 8:
            // The varint is read as 64 bits and truncated to int in an unchecked context. A
            // negative value written by Serialize as ten bytes, e.g. -1 as 0xFFFFFFFFFFFFFFFF,
            // comes back as -1.
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // A repeated field: each occurrence on the wire adds one entry, and duplicates are not
            // collapsed.
            instance.Item.Add(global::Msg.Item.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            // When the instance already holds an info object, the incoming bytes are merged into
            // it instead of replacing it, as protobuf does for repeated occurrences of a message
            // field.
            if (instance.SwearInfo == null)
              instance.SwearInfo = SwearGhostMonsterInfo.DeserializeLengthDelimited(stream);
            else
              SwearGhostMonsterInfo.DeserializeLengthDelimited(stream, instance.SwearInfo);
            continue;
          case 56:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 66:
            if (instance.CostMaterial == null)
              instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
            continue;
          case 72:
            instance.SwearGhostMonsterFreeTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
        // ReadKey treats keyByte as the first byte of a possibly multi-byte varint key and reads
        // the rest from the stream.
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        // Field number 0 is never valid in protobuf, so it signals corrupt or misaligned input.
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        // Unknown fields are discarded according to their wire type, so messages with extra fields
        // still parse.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SwearGhostMonsterS2C DeserializeLengthDelimited(global::System.IO.Stream stream, SwearGhostMonsterS2C instance)
    {
      if (instance.Item == null)
        instance.Item = new global::System.Collections.Generic.List<Item>();
      // The limit is the position just after the prefix plus the prefix value. For example, a
      // prefix byte 0x05 read at position 10 leaves position 11, so the limit is 16. This needs a
      // stream whose Position is available.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Ending exactly on the limit is normal completion. Being past it means a field straddled
        // the declared size, which is rejected.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the unbounded Deserialize, running out of bytes before the declared length is an
        // error here.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.Item.Add(global::Msg.Item.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            if (instance.SwearInfo == null)
              instance.SwearInfo = SwearGhostMonsterInfo.DeserializeLengthDelimited(stream);
            else
              SwearGhostMonsterInfo.DeserializeLengthDelimited(stream, instance.SwearInfo);
            continue;
          case 56:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 66:
            if (instance.CostMaterial == null)
              instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
            continue;
          case 72:
            instance.SwearGhostMonsterFreeTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SwearGhostMonsterS2C DeserializeLength(global::System.IO.Stream stream, int length, SwearGhostMonsterS2C instance)
    {
      if (instance.Item == null)
        instance.Item = new global::System.Collections.Generic.List<Item>();
      // The same bounded loop as DeserializeLengthDelimited, except the limit comes from the
      // argument and no prefix is read, so length 0 returns at once with nothing changed.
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
          case 16:
            instance.SwearTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.Item.Add(global::Msg.Item.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            if (instance.SwearInfo == null)
              instance.SwearInfo = SwearGhostMonsterInfo.DeserializeLengthDelimited(stream);
            else
              SwearGhostMonsterInfo.DeserializeLengthDelimited(stream, instance.SwearInfo);
            continue;
          case 56:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 66:
            if (instance.CostMaterial == null)
              instance.CostMaterial = Material.DeserializeLengthDelimited(stream);
            else
              Material.DeserializeLengthDelimited(stream, instance.CostMaterial);
            continue;
          case 72:
            instance.SwearGhostMonsterFreeTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static void Serialize(global::System.IO.Stream stream, SwearGhostMonsterS2C instance)
    {
      // Scalar fields are written even when they are zero, so the output always contains keys 8,
      // 16, 56 and 72.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SwearTimes);
      // A null list writes nothing. Otherwise each entry gets its own key 26 and size prefix,
      // which is what lets the reader append them one at a time.
      if (instance.Item != null)
      {
        foreach (Item entry in instance.Item)
        {
          stream.WriteByte(26);
          // The nested message is serialized into a scratch buffer first, because its byte count
          // must be written before its bytes.
          using (var buffer = new global::System.IO.MemoryStream())
          {
            global::Msg.Item.Serialize(buffer, entry);
            uint size = (uint)buffer.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
            // GetBuffer returns the underlying array, which may be longer than the data written.
            // Only the first size bytes are copied.
            stream.Write(buffer.GetBuffer(), 0, (int)size);
          }
        }
      }
      // Nested messages are optional on the wire: a null reference produces no key at all, and a
      // reader leaves its own value unchanged.
      if (instance.SwearInfo != null)
      {
        stream.WriteByte(34);
        using (var buffer = new global::System.IO.MemoryStream())
        {
          SwearGhostMonsterInfo.Serialize(buffer, instance.SwearInfo);
          uint size = (uint)buffer.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(buffer.GetBuffer(), 0, (int)size);
        }
      }
      stream.WriteByte(56);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
      if (instance.CostMaterial != null)
      {
        stream.WriteByte(66);
        using (var buffer = new global::System.IO.MemoryStream())
        {
          Material.Serialize(buffer, instance.CostMaterial);
          uint size = (uint)buffer.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          stream.Write(buffer.GetBuffer(), 0, (int)size);
        }
      }
      // Fields are written in ascending field-number order, 1, 2, 3, 4, 7, 8, 9, matching the case
      // order in the readers.
      stream.WriteByte(72);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SwearGhostMonsterFreeTime);
    }

    /// <summary>
    /// ToArray copies just the written length, unlike GetBuffer, so the returned array holds
    /// exactly one message.
    /// </summary>
    public static byte[] SerializeToBytes(SwearGhostMonsterS2C instance)
    {
      using (var memory = new global::System.IO.MemoryStream())
      {
        Serialize(memory, instance);
        return memory.ToArray();
      }
    }
    
    private int _ErrCode;
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }

    private int _SwearTimes;
    public int SwearTimes
    {
      get { return _SwearTimes; }
      set { _SwearTimes = value; }
    }

    /// <summary>
    /// Null until a Deserialize call creates it or a caller assigns it; Serialize accepts null and
    /// then emits no entries.
    /// </summary>
    private global::System.Collections.Generic.List<Item> _Item;
    public global::System.Collections.Generic.List<Item> Item
    {
    get { return _Item; }
    set { _Item = value; }
    }

    /// <summary>
    /// Null means the field was absent; Deserialize only creates it when key 34 is seen.
    /// </summary>
    private SwearGhostMonsterInfo _SwearInfo = null;
    public SwearGhostMonsterInfo SwearInfo
    {
      get { return _SwearInfo; }
      set { _SwearInfo = value; }
    }

    private int _CurMoney;
    public int CurMoney
    {
      get { return _CurMoney; }
      set { _CurMoney = value; }
    }

    /// <summary>
    /// Like SwearInfo, stays null unless key 66 arrives or a caller sets it.
    /// </summary>
    private Material _CostMaterial = null;
    public Material CostMaterial
    {
      get { return _CostMaterial; }
      set { _CostMaterial = value; }
    }

    private int _SwearGhostMonsterFreeTime;
    public int SwearGhostMonsterFreeTime
    {
      get { return _SwearGhostMonsterFreeTime; }
      set { _SwearGhostMonsterFreeTime = value; }
    }
  }
}




namespace Msg
{
  [global::System.Serializable]
  public class TakeGhostMonster
  {
    /// <summary>
    /// Field 1 as a varint makes the key byte 1 &lt;&lt; 3 | 0 = 8, the only key matched directly
    /// below.
    /// </summary>
    public const int GhostMonsterIdFieldID = 1;

    public TakeGhostMonster() {}

    public static TakeGhostMonster Deserialize(global::System.IO.Stream stream)
    {
      var instance = new TakeGhostMonster();
      Deserialize(stream, instance);
      return instance;
    }

    public static TakeGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      var instance = new TakeGhostMonster();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TakeGhostMonster DeserializeLength(global::System.IO.Stream stream, int length)
    {
      var instance = new TakeGhostMonster();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TakeGhostMonster Deserialize(byte[] buffer)
    {
      var instance = new TakeGhostMonster();
      using (var memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize((global::System.IO.Stream)memory, instance);
      }
      return instance;
    }

    public static TakeGhostMonster Deserialize(byte[] buffer, TakeGhostMonster instance)
    {
      using (var memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize((global::System.IO.Stream)memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// A single-field message, so an if on key byte 8 replaces the switch. All other keys are
    /// skipped after the field-0 check, and a repeated key 8 leaves the last value read.
    /// </summary>
    public static TakeGhostMonster Deserialize(global::System.IO.Stream stream, TakeGhostMonster instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        if (keyByte == 8)
        {
          instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    /// <summary>
    /// Reads the varint length prefix and applies the same limit rules as the other bounded
    /// readers: stop exactly at the limit, throw past it or on early end of stream.
    /// </summary>
    public static TakeGhostMonster DeserializeLengthDelimited(global::System.IO.Stream stream, TakeGhostMonster instance)
    {
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
        if (keyByte == 8)
        {
          instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static TakeGhostMonster DeserializeLength(global::System.IO.Stream stream, int length, TakeGhostMonster instance)
    {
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
        if (keyByte == 8)
        {
          instance.GhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    /// <summary>
    /// Always emits exactly one key and one varint. A negative id is sign-extended to a ten-byte
    /// varint and truncates back to the same int on reading.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, TakeGhostMonster instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
    }

    /// <summary>
    /// Returns a new array sized to the serialized bytes, at least two bytes since the id is always
    /// written.
    /// </summary>
    public static byte[] SerializeToBytes(TakeGhostMonster instance)
    {
      using (var memory = new global::System.IO.MemoryStream())
      {
        Serialize(memory, instance);
        return memory.ToArray();
      }
    }
    
    private int _GhostMonsterId;
    public int GhostMonsterId
    {
      get { return _GhostMonsterId; }
      set { _GhostMonsterId = value; }
    }
  }
}
