//------------------------------------------------------------------------------
//     Changes to this file may cause incorrect behavior and will be lost if
//     the code is regenerated.
//------------------------------------------------------------------------------
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Msg
{

  [global::System.Serializable]
  public class SellEquip
  {
    /// <summary>
    /// Field 1 is encoded as a varint, so its key byte is 8, that is 1 &lt;&lt; 3 | 0.
    /// </summary>
    public const int IdFieldID = 1;

    public SellEquip() {}
    
    /// <summary>
    /// This defaults to 0. A decode leaves it at 0, or at its earlier value on a reused instance,
    /// when the input has no field 1.
    /// </summary>
    private int _Id;
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }

    /// <summary>
    /// Decodes until the stream ends. Use DeserializeLengthDelimited when other data follows this
    /// message in the same stream.
    /// </summary>
    public static SellEquip Deserialize(global::System.IO.Stream stream)
    {
      SellEquip result = new SellEquip();
      Deserialize(stream, result);
      return result;
    }

    /// <summary>
    /// Expects a varint byte count in front of the body and reads no further than that count.
    /// </summary>
    public static SellEquip DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      SellEquip result = new SellEquip();
      DeserializeLengthDelimited(stream, result);
      return result;
    }

    /// <summary>
    /// The caller supplies the byte count, and decoding stops at Position plus length.
    /// </summary>
    public static SellEquip DeserializeLength(global::System.IO.Stream stream, int length)
    {
      SellEquip result = new SellEquip();
      DeserializeLength(stream, length, result);
      return result;
    }

    /// <summary>
    /// The MemoryStream is disposed as soon as decoding returns. An empty buffer gives Id 0.
    /// </summary>
    public static SellEquip Deserialize(byte[] buffer)
    {
      SellEquip result = new SellEquip();
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, result);
      }
      return result;
    }

    /// <summary>
    /// Only sets Id when field 1 appears. Otherwise the instance keeps whatever Id it already had.
    /// </summary>
    public static SellEquip Deserialize(byte[] buffer, SellEquip instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// If field 1 occurs more than once, each occurrence overwrites the last, so the final one in
    /// the stream wins.
    /// </summary>
    public static SellEquip Deserialize(global::System.IO.Stream stream, SellEquip instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        if (keyByte == 8)
        {
          // The varint is read as 64 bits and truncated to int, which restores negative values
          // written by Serialize. For example, -1 travels as ten varint bytes of all ones and the
          // cast gives -1 again.
          instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }

        // Keys other than 8, including field 1 with another wire type, go through ReadKey and
        // SkipKey and are dropped. Field number 0 aborts the decode.
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SellEquip DeserializeLengthDelimited(global::System.IO.Stream stream, SellEquip instance)
    {
      // The prefix plus the current Position gives the absolute byte where this message must end.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Exactly reaching the limit ends the message. Overshooting it throws, because a value was
        // longer than the frame allowed.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        int keyByte = stream.ReadByte();
        // Running out of bytes before the limit means truncated input, so this throws instead of
        // returning a partial result.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        if (keyByte == 8)
        {
          instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SellEquip DeserializeLength(global::System.IO.Stream stream, int length, SellEquip instance)
    {
      // With a length of 0 the loop exits at once and the instance is returned unchanged.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        // Same end-of-stream rule as in the prefixed form: a missing byte inside the given length
        // is an error.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        if (keyByte == 8)
        {
          instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Always writes field 1, even when Id is 0, so the output is never empty. For example, Id 0
    /// gives bytes 8, 0, and Id 300 gives 8, 172, 2.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, SellEquip instance)
    {
      stream.WriteByte(8);
      // Casting a negative int to ulong sign-extends it, so any negative Id takes the full ten
      // varint bytes.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
    }

    /// <summary>
    /// Returns only the written bytes, with no length prefix.
    /// </summary>
    public static byte[] SerializeToBytes(SellEquip instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream())
      {
        Serialize(memory, instance);
        return memory.ToArray();
      }
    }
  }
  
  [global::System.Serializable]
  public class SellEquipS2C
  {
    /// <summary>
    /// Field numbers 1, 2 and 5 map to key bytes 8, 16 and 40 (field &lt;&lt; 3 with wire type 0).
    /// Fields 3 and 4 have no case, so they would be skipped as unknown.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int IdFieldID = 2;
    public const int CurCoinFieldID = 5;

    public SellEquipS2C() {}
    
    /// <summary>
    /// ErrCode, Id and CurCoin all start at 0. A decode changes only the fields present in the
    /// input.
    /// </summary>
    private int _ErrCode;
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private int _Id;
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _CurCoin;
    public int CurCoin
    {
      get { return _CurCoin; }
      set { _CurCoin = value; }
    }

    public static SellEquipS2C Deserialize(global::System.IO.Stream stream)
    {
      SellEquipS2C result = new SellEquipS2C();
      Deserialize(stream, result);
      return result;
    }

    public static SellEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      SellEquipS2C result = new SellEquipS2C();
      DeserializeLengthDelimited(stream, result);
      return result;
    }

    public static SellEquipS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      SellEquipS2C result = new SellEquipS2C();
      DeserializeLength(stream, length, result);
      return result;
    }

    public static SellEquipS2C Deserialize(byte[] buffer)
    {
      SellEquipS2C result = new SellEquipS2C();
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, result);
      }
      return result;
    }

    public static SellEquipS2C Deserialize(byte[] buffer, SellEquipS2C instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// Fields may arrive in any order. A repeated field overwrites the earlier value.
    /// </summary>
    public static SellEquipS2C Deserialize(global::System.IO.Stream stream, SellEquipS2C instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // The switch compares the raw first byte, and for fields 1 to 15 one byte holds both field
        // number and wire type. So field 5 sent with a different wire type (key 42, for example)
        // misses the case and is skipped. Each case ends with continue, which in C# restarts the
        // enclosing while loop, so matched fields never reach the skip code below.
        switch (keyByte)
        {
          case 8:
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }

        // Unmatched keys are decoded fully and their values skipped by wire type. A field number
        // of 0 means the stream is out of step.
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SellEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream, SellEquipS2C instance)
    {
      // Builds an absolute end position from the varint prefix.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Ending exactly on the limit is the only normal exit. Passing it throws
        // InvalidOperationException.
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
            instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static SellEquipS2C DeserializeLength(global::System.IO.Stream stream, int length, SellEquipS2C instance)
    {
      // The caller-supplied length sets the end. A length of 0 leaves the instance untouched.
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
            instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Writes all three fields in field-number order whatever their values. For example, ErrCode 0,
    /// Id 3 and CurCoin 150 encode as 8, 0, 16, 3, 40, 150, 1.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, SellEquipS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
    }

    /// <summary>
    /// The byte array holds one unprefixed message, readable by Deserialize(byte[]).
    /// </summary>
    public static byte[] SerializeToBytes(SellEquipS2C instance)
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
