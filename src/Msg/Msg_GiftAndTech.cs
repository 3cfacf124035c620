/*
 * Defines four protocol-buffer message classes: two request messages that each carry one integer,
 * and two responses that carry an error code, currency totals and nested records. Every class has
 * the same shape. Thin static wrappers create or wrap the input and call one of three reader
 * loops: read to end of stream, read a length-prefixed block, or read a caller-given byte count.
 * Each loop switches on the key byte to fill properties and skips unknown fields through the
 * SilentOrbit ProtocolParser. Serialize writes each field as key byte plus value, nesting
 * sub-messages through a temporary MemoryStream so their byte length can be written first.
 */
namespace Msg {
  #region Messages

  /// <summary>
  /// One-field message holding an instance id. Serialize and all the Deserialize overloads agree on
  /// key byte 8, which is field 1 with varint wire type 0 (1 &lt;&lt; 3 | 0).
  /// </summary>
  [global::System.Serializable]
  public class GiftUpgrage
  {
    /// <summary>
    /// Field number in the wire format. The key byte the code matches and writes is derived from it
    /// by shifting left three bits and adding the wire type.
    /// </summary>
    public const int GiftInstIdFieldID = 1;

    public GiftUpgrage() {}
    
    private int _GiftInstId;
    public int GiftInstId
    {
      get { return _GiftInstId; }
      set { _GiftInstId = value; }
    }
    
    /// <summary>
    /// Reads until the stream reports end of data, so the stream must hold this message and nothing
    /// after it. Use DeserializeLengthDelimited when more data follows.
    /// </summary>
    public static GiftUpgrage Deserialize(global::System.IO.Stream stream)
    {
      GiftUpgrage instance = new GiftUpgrage();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Expects a varint byte count before the message body and stops exactly there. This lets
    /// several messages share one stream.
    /// </summary>
    public static GiftUpgrage DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GiftUpgrage instance = new GiftUpgrage();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Same bounded read as the length-delimited form, but the caller supplies the byte count
    /// instead of reading it from the stream.
    /// </summary>
    public static GiftUpgrage DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GiftUpgrage instance = new GiftUpgrage();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the byte array in a MemoryStream and reads it to the end. A null array makes the
    /// MemoryStream constructor throw before any parsing.
    /// </summary>
    public static GiftUpgrage Deserialize(byte[] buffer)
    {
      GiftUpgrage instance = new GiftUpgrage();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges the buffer into an existing instance rather than a fresh one, and returns that same
    /// instance. Fields absent from the buffer keep their previous values.
    /// </summary>
    public static GiftUpgrage Deserialize(byte[] buffer, GiftUpgrage instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Core unbounded reader. Each loop pass consumes one complete field (key plus value). Reaching
    /// end of stream between fields is the normal exit, so an empty stream yields an instance with
    /// GiftInstId left at 0.
    /// </summary>
    public static GiftUpgrage Deserialize(global::System.IO.Stream stream, GiftUpgrage instance)
    {
      while (true)
      {
        // The first key byte is read raw so that common single-byte keys can be matched by the
        // switch without decoding.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          // Key 8 is field 1 as a varint. If the field appears more than once, the last value
          // wins.
          case 8:
            // The varint is read as 64 bits and cast to int, keeping the low 32 bits. A negative
            // id written as a sign-extended ten-byte varint, such as -1, casts back to -1.
            instance.GiftInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            {
              // Any byte not matched above, including the first byte of a multi-byte key, is
              // handed to ReadKey. ReadKey finishes decoding the field number and wire type from
              // that byte and the following ones.
              global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              // Field number 0 is not allowed in protocol buffers, so seeing it means the read
              // position is out of step with the data.
              if (key.Field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
              
              // Advances past the unknown field's value according to its wire type. Fields this
              // class does not recognise are therefore dropped without failing the read.
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
              continue;
            }
        }
      }

      return instance;
    }
    
    public static GiftUpgrage DeserializeLengthDelimited(global::System.IO.Stream stream, GiftUpgrage instance)
    {
      // The varint length prefix counts only the body bytes that follow it.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      // Converts the relative length into an absolute stream position. Example: if the prefix is 5
      // and the stream is at position 10 after reading it, reading stops at position 15. This
      // needs a stream whose Position is readable.
      limit += stream.Position;
      while (true)
      {
        // The limit is checked before each field rather than each byte, so a field whose value
        // runs across the limit is only caught on the next check.
        if (stream.Position >= limit)
        {
          // Landing exactly on the limit is success. Overshooting means a value ran past the
          // declared length, and the read fails.
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Unlike the unbounded reader, end of stream inside the declared length is an error,
        // because the prefix promised more bytes.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        
        switch (keyByte)
        {
          case 8:
            instance.GiftInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static GiftUpgrage DeserializeLength(global::System.IO.Stream stream, int length, GiftUpgrage instance)
    {
      // The limit comes straight from the caller's length. A length of 0 returns the instance
      // without reading anything.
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
            instance.GiftInstId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Writes GiftInstId even when it is 0, so the output is never empty. Example: 300 is written
    /// as key 8 followed by varint bytes 0xAC 0x02. The int is widened to ulong first, so a
    /// negative value is sign-extended and takes ten varint bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GiftUpgrage instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GiftInstId);
    }
    
    /// <summary>
    /// ToArray copies only the bytes written, giving an array sized exactly to the encoded message.
    /// </summary>
    public static byte[] SerializeToBytes(GiftUpgrage instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
  /// <summary>
  /// Response to the upgrade request. It carries an error code, an optional nested GiftInfo and two
  /// integer totals, with keys 8, 18, 24 and 32 for fields 1 to 4.
  /// </summary>
  [global::System.Serializable]
  public class GiftUpgrageS2C
  {
    /// <summary>
    /// Field 2 uses wire type 2 (length-delimited), so its key is 2 &lt;&lt; 3 | 2 = 18. The other
    /// fields are varints with keys 8, 24 and 32.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int GiftInfoFieldID = 2;
    public const int CurCoinFieldID = 3;
    public const int CurHammerFieldID = 4;

    public GiftUpgrageS2C() {}
    
    private int _ErrCode;
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }

    /// <summary>
    /// Stays null unless a field 2 was read or a value was assigned. Serialize omits the field
    /// entirely when it is null.
    /// </summary>
    private GiftInfo _GiftInfo;
    public GiftInfo GiftInfo
    {
      get { return _GiftInfo; }
      set { _GiftInfo = value; }
    }

    private int _CurCoin;
    public int CurCoin
    {
      get { return _CurCoin; }
      set { _CurCoin = value; }
    }

    private int _CurHammer;
    public int CurHammer
    {
      get { return _CurHammer; }
      set { _CurHammer = value; }
    }
    
    public static GiftUpgrageS2C Deserialize(global::System.IO.Stream stream)
    {
      GiftUpgrageS2C instance = new GiftUpgrageS2C();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static GiftUpgrageS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GiftUpgrageS2C instance = new GiftUpgrageS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static GiftUpgrageS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GiftUpgrageS2C instance = new GiftUpgrageS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GiftUpgrageS2C Deserialize(byte[] buffer)
    {
      GiftUpgrageS2C instance = new GiftUpgrageS2C();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GiftUpgrageS2C Deserialize(byte[] buffer, GiftUpgrageS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Same end-of-stream loop as the request messages, extended with the nested GiftInfo case and
    /// the two totals.
    /// </summary>
    public static GiftUpgrageS2C Deserialize(global::System.IO.Stream stream, GiftUpgrageS2C instance)
    {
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
          // Field 2 holds a GiftInfo prefixed by its byte length. The nested reader consumes
          // exactly those bytes, leaving the stream on the next key.
          case 18:
            // A first occurrence creates the GiftInfo. A repeated occurrence is read into the
            // existing object, so its fields are merged instead of the object being replaced.
            if (instance.GiftInfo == null)
              instance.GiftInfo = Msg.GiftInfo.DeserializeLengthDelimited(stream);
            else
              Msg.GiftInfo.DeserializeLengthDelimited(stream, instance.GiftInfo);
            continue;
          // Field 3 as a varint, cast to int with the same low-32-bit truncation as the error
          // code.
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static GiftUpgrageS2C DeserializeLengthDelimited(global::System.IO.Stream stream, GiftUpgrageS2C instance)
    {
      // The outer limit covers the nested GiftInfo bytes too. After the nested reader returns, the
      // position has moved past them before the next limit check.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
            // The nested message has its own length prefix and limit, independent of this
            // message's limit. A nested length that reaches past the outer limit trips the outer
            // check afterwards.
            if (instance.GiftInfo == null)
              instance.GiftInfo = Msg.GiftInfo.DeserializeLengthDelimited(stream);
            else
              Msg.GiftInfo.DeserializeLengthDelimited(stream, instance.GiftInfo);
            continue;
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static GiftUpgrageS2C DeserializeLength(global::System.IO.Stream stream, int length, GiftUpgrageS2C instance)
    {
      // Caller-supplied length. The nested GiftInfo is still read with its own prefix, inside this
      // outer range.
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
            if (instance.GiftInfo == null)
              instance.GiftInfo = Msg.GiftInfo.DeserializeLengthDelimited(stream);
            else
              Msg.GiftInfo.DeserializeLengthDelimited(stream, instance.GiftInfo);
            continue;
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Fields are written in ascending field order: ErrCode, then GiftInfo if present, then CurCoin
    /// and CurHammer. The three integers are always written, even when zero.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GiftUpgrageS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // With a null GiftInfo no field 2 bytes are written at all. A receiver then leaves its
      // GiftInfo null, or unchanged when merging into an existing instance.
      if (instance.GiftInfo != null)
      {
        stream.WriteByte(18);
        // The nested message is serialised into a scratch stream first, because its byte length
        // must be written before its body.
        using (var ms = new global::System.IO.MemoryStream())
        {
          Msg.GiftInfo.Serialize(ms, instance.GiftInfo);
          // The length of the scratch stream is the nested body size, written as the varint prefix
          // that DeserializeLengthDelimited later reads back.
          uint size = (uint)ms.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          // GetBuffer returns the internal array, which can be longer than the data written. That
          // is why only size bytes are copied out, which also avoids the extra copy that ToArray
          // would make.
          var buffer = ms.GetBuffer();
          stream.Write(buffer, 0, (int)size);
        }
      }
      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHammer);
    }
    
    /// <summary>
    /// Produces the full message without any outer length prefix, matching the Deserialize
    /// overloads that read to the end of the data.
    /// </summary>
    public static byte[] SerializeToBytes(GiftUpgrageS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
  /// <summary>
  /// One-field request carrying a member id under key 8 (field 1, varint), read and written exactly
  /// like the instance id in GiftUpgrage.
  /// </summary>
  [global::System.Serializable]
  public class TechReset
  {
    /// <summary>
    /// Field 1, so its key byte is 1 &lt;&lt; 3 | 0 = 8.
    /// </summary>
    public const int MemberIdFieldID = 1;

    public TechReset() {}
    
    private int _MemberId;
    public int MemberId
    {
      get { return _MemberId; }
      set { _MemberId = value; }
    }
    
    public static TechReset Deserialize(global::System.IO.Stream stream)
    {
      TechReset instance = new TechReset();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static TechReset DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      TechReset instance = new TechReset();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static TechReset DeserializeLength(global::System.IO.Stream stream, int length)
    {
      TechReset instance = new TechReset();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TechReset Deserialize(byte[] buffer)
    {
      TechReset instance = new TechReset();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TechReset Deserialize(byte[] buffer, TechReset instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads fields until end of stream. An empty stream leaves MemberId at 0, which is
    /// indistinguishable from an explicit 0.
    /// </summary>
    public static TechReset Deserialize(global::System.IO.Stream stream, TechReset instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch (keyByte)
        {
          case 8:
            // A repeated field 1 overwrites the earlier value. The cast keeps only the low 32 bits
            // of the decoded varint.
            instance.MemberId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static TechReset DeserializeLengthDelimited(global::System.IO.Stream stream, TechReset instance)
    {
      // Varint byte count of the body. It is read as unsigned 32 bits and stored in a long, so
      // adding the stream position cannot overflow.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
            instance.MemberId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static TechReset DeserializeLength(global::System.IO.Stream stream, int length, TechReset instance)
    {
      // Same bounded loop as the length-delimited form, but the end position is computed from the
      // caller's length without reading a prefix.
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
            instance.MemberId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Always emits key 8 and the varint of MemberId, so even a default instance encodes to two
    /// bytes: 8 and 0.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, TechReset instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
    }
    
    /// <summary>
    /// The disposed MemoryStream only frees the scratch buffer. The returned array is a separate
    /// copy.
    /// </summary>
    public static byte[] SerializeToBytes(TechReset instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
  /// <summary>
  /// Response to the reset request. It carries an error code, an optional TechnologyInfo, three
  /// currency totals and two repeated lists of reset GiftInfo and TalentInfo records.
  /// </summary>
  [global::System.Serializable]
  public class TechResetS2C
  {
    /// <summary>
    /// Field 6 and field 7 are length-delimited, giving keys 6 &lt;&lt; 3 | 2 = 50 and 7 &lt;&lt; 3
    /// | 2 = 58. Fields 1, 3, 4 and 5 are varints with keys 8, 24, 32 and 40.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int TechnologyInfoFieldID = 2;
    public const int CurCoinFieldID = 3;
    public const int CurHammerFieldID = 4;
    public const int CurMoneyFieldID = 5;
    public const int ResetdGiftInfosFieldID = 6;
    public const int ResetdTalentInfosFieldID = 7;

    public TechResetS2C() {}
    
    private int _ErrCode;
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private TechnologyInfo _TechnologyInfo;
    public TechnologyInfo TechnologyInfo
    {
      get { return _TechnologyInfo; }
      set { _TechnologyInfo = value; }
    }
    private int _CurCoin;
    public int CurCoin
    {
      get { return _CurCoin; }
      set { _CurCoin = value; }
    }
    private int _CurHammer;
    public int CurHammer
    {
      get { return _CurHammer; }
      set { _CurHammer = value; }
    }
    private int _CurMoney;
    public int CurMoney
    {
      get { return _CurMoney; }
      set { _CurMoney = value; }
    }
    /// <summary>
    /// Null on a newly constructed instance. Every Deserialize path replaces null with an empty
    /// list, so a read instance never has a null list even when the data held no elements.
    /// </summary>
    private global::System.Collections.Generic.List<GiftInfo> _ResetdGiftInfos;
    public global::System.Collections.Generic.List<GiftInfo> ResetdGiftInfos
    {
      get { return _ResetdGiftInfos; }
      set { _ResetdGiftInfos = value; }
    }
  
    private global::System.Collections.Generic.List<TalentInfo> _ResetdTalentInfos;
    public global::System.Collections.Generic.List<TalentInfo> ResetdTalentInfos
    {
      get { return _ResetdTalentInfos; }
      set { _ResetdTalentInfos = value; }
    }
    
    public static TechResetS2C Deserialize(global::System.IO.Stream stream)
    {
      TechResetS2C instance = new TechResetS2C();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static TechResetS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      TechResetS2C instance = new TechResetS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static TechResetS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      TechResetS2C instance = new TechResetS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TechResetS2C Deserialize(byte[] buffer)
    {
      TechResetS2C instance = new TechResetS2C();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TechResetS2C Deserialize(byte[] buffer, TechResetS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// The lists are created before reading so the Add calls below never hit null. Existing lists
    /// are kept and not cleared, so reusing an instance appends the new elements after the old
    /// ones.
    /// </summary>
    public static TechResetS2C Deserialize(global::System.IO.Stream stream, TechResetS2C instance)
    {
      if (instance._ResetdGiftInfos == null)
        instance._ResetdGiftInfos = new global::System.Collections.Generic.List<GiftInfo>();
      if (instance._ResetdTalentInfos == null)
        instance._ResetdTalentInfos = new global::System.Collections.Generic.List<TalentInfo>();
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
          case 18:
            // Same create-or-merge rule as GiftInfo in the upgrade response. A repeated field 2
            // updates the existing TechnologyInfo in place.
            if (instance.TechnologyInfo == null)
              instance.TechnologyInfo = Msg.TechnologyInfo.DeserializeLengthDelimited(stream);
            else
              Msg.TechnologyInfo.DeserializeLengthDelimited(stream, instance.TechnologyInfo);
            continue;
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Field 5 varint, stored as CurMoney with the same int cast as the other totals.
          case 40:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Each key 50 carries one length-prefixed GiftInfo and adds one element, so list order
          // follows order in the stream. Example: three key-50 fields give a list of three.
          case 50:
            instance.ResetdGiftInfos.Add(GiftInfo.DeserializeLengthDelimited(stream));
            continue;
          // Key 58 works the same way for TalentInfo. Entries of the two lists may be interleaved
          // in the stream without affecting either list's order.
          case 58:
            instance.ResetdTalentInfos.Add(TalentInfo.DeserializeLengthDelimited(stream));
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
    
    public static TechResetS2C DeserializeLengthDelimited(global::System.IO.Stream stream, TechResetS2C instance)
    {
      // The lists are prepared before the length prefix is read, so even a zero-length body
      // returns with both lists non-null.
      if (instance._ResetdGiftInfos == null)
        instance._ResetdGiftInfos = new global::System.Collections.Generic.List<GiftInfo>();
      if (instance._ResetdTalentInfos == null)
        instance._ResetdTalentInfos = new global::System.Collections.Generic.List<TalentInfo>();
      // The outer limit spans every nested TechnologyInfo, GiftInfo and TalentInfo body. Each of
      // those reads its own prefix and stops at its own end.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
            if (instance.TechnologyInfo == null)
              instance.TechnologyInfo = Msg.TechnologyInfo.DeserializeLengthDelimited(stream);
            else
              Msg.TechnologyInfo.DeserializeLengthDelimited(stream, instance.TechnologyInfo);
            continue;
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // List elements use the same bounded nested read as field 2. A nested body running past
          // this message's limit is detected at the next outer check.
          case 50:
            instance.ResetdGiftInfos.Add(GiftInfo.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.ResetdTalentInfos.Add(TalentInfo.DeserializeLengthDelimited(stream));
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
    
    public static TechResetS2C DeserializeLength(global::System.IO.Stream stream, int length, TechResetS2C instance)
    {
      if (instance._ResetdGiftInfos == null)
        instance._ResetdGiftInfos = new global::System.Collections.Generic.List<GiftInfo>();
      if (instance._ResetdTalentInfos == null)
        instance._ResetdTalentInfos = new global::System.Collections.Generic.List<TalentInfo>();
      // The caller-given length bounds the whole message, including all list elements and the
      // nested TechnologyInfo.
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
            if (instance.TechnologyInfo == null)
              instance.TechnologyInfo = Msg.TechnologyInfo.DeserializeLengthDelimited(stream);
            else
              Msg.TechnologyInfo.DeserializeLengthDelimited(stream, instance.TechnologyInfo);
            continue;
          case 24:
            instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.CurMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 50:
            instance.ResetdGiftInfos.Add(GiftInfo.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.ResetdTalentInfos.Add(TalentInfo.DeserializeLengthDelimited(stream));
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
    /// Writes fields in field-number order: the scalars and optional TechnologyInfo first, then
    /// every GiftInfo, then every TalentInfo.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, TechResetS2C instance)
    {
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // A null TechnologyInfo produces no field 2 bytes, so a receiver keeps its TechnologyInfo
      // null.
      if (instance.TechnologyInfo != null)
      {
        stream.WriteByte(18);
        using (var ms = new global::System.IO.MemoryStream())
        {
          Msg.TechnologyInfo.Serialize(ms, instance.TechnologyInfo);
          uint size = (uint)ms.Length;
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
          var buffer = ms.GetBuffer();
          stream.Write(buffer, 0, (int)size);
        }
      }
      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
      stream.WriteByte(32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHammer);
      stream.WriteByte(40);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
      // A null list and an empty list both write nothing for field 6. After a read-back, either
      // case becomes an empty list.
      if (instance.ResetdGiftInfos != null)
      {
        // Each element is written as its own key 50 plus length prefix and body, not as one
        // combined block. This matches the reader, which adds one element per key.
        foreach (GiftInfo elem in instance.ResetdGiftInfos)
        {
          stream.WriteByte(50);
          // A fresh scratch stream per element keeps each size prefix exact for that element
          // alone.
          using (var ms = new global::System.IO.MemoryStream())
          {
            GiftInfo.Serialize(ms, elem);
            uint size = (uint)ms.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
            var buffer = ms.GetBuffer();
            stream.Write(buffer, 0, (int)size);
          }
        }
      }
      // Key 58 entries all follow the GiftInfo entries. The readers accept the two lists in any
      // order.
      if (instance.ResetdTalentInfos != null)
      {
        foreach (TalentInfo elem in instance.ResetdTalentInfos)
        {
          stream.WriteByte(58);
          using (var ms = new global::System.IO.MemoryStream())
          {
            TalentInfo.Serialize(ms, elem);
            uint size = (uint)ms.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, size);
            var buffer = ms.GetBuffer();
            // Only size bytes are copied, because GetBuffer may return extra unused capacity past
            // the written data.
            stream.Write(buffer, 0, (int)size);
          }
        }
      }
    }
    
    /// <summary>
    /// Encodes the whole response without an outer length prefix. It pairs with Deserialize(byte[])
    /// or Deserialize(stream), which read to the end of the data.
    /// </summary>
    public static byte[] SerializeToBytes(TechResetS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
  }
  
  #endregion
}
