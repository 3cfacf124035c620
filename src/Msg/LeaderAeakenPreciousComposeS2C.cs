/*
 * Holds a message with three integer fields and a repeated list of nested FunctionsItem records,
 * and converts it to and from the protocol buffer wire format. All reading goes through three
 * loops that share one field switch and differ only in their stopping rule. Deserialize(stream,
 * instance) runs to the end of the stream, DeserializeLengthDelimited first reads a varint byte
 * count, and DeserializeLength takes the count from the caller. The other overloads only create an
 * instance or wrap a byte array in a MemoryStream and delegate. Serialize writes the fields in
 * number order with no overall length prefix, so its output feeds Deserialize or
 * DeserializeLength, not DeserializeLengthDelimited, unless the caller adds the prefix.
 */
#region Generated Code

namespace Msg
{

  [System.SerializableAttribute()]
  public class LeaderAeakenPreciousComposeS2C
  {

    /// <summary>
    /// Field numbers on the wire. Each key byte in the switch statements is the field number
    /// shifted left three bits plus a wire type: field 1 as a varint gives 8, and field 4 as
    /// length-delimited gives 4*8+2 = 34.
    /// </summary>
    public const int ErrCodeFieldID = 1;

    public const int ComposeItemIdFieldID = 2;

    public const int CurCoinFieldID = 3;

    public const int FunctionsItemFieldID = 4;
    public LeaderAeakenPreciousComposeS2C()
    {
    }

    public int ErrCode
    {
      get;
      set;
    }

    public int ComposeItemId
    {
      get;
      set;
    }

    public int CurCoin
    {
      get;
      set;
    }

    /// <summary>
    /// Repeated field 4. The readers create the list if it is null and then append to it, so
    /// reading into a reused instance adds to the items already there instead of replacing them.
    /// Serialize skips the field when the list is null.
    /// </summary>
    public System.Collections.Generic.List<Msg.FunctionsItem> FunctionsItem
    {
      get;
      set;
    }

    public static LeaderAeakenPreciousComposeS2C Deserialize(System.IO.Stream stream)
    {
      LeaderAeakenPreciousComposeS2C instance = new LeaderAeakenPreciousComposeS2C();
      LeaderAeakenPreciousComposeS2C.Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint length prefix before the body, which is the form Serialize writes for each
    /// nested FunctionsItem.
    /// </summary>
    public static LeaderAeakenPreciousComposeS2C DeserializeLengthDelimited(System.IO.Stream stream)
    {
      LeaderAeakenPreciousComposeS2C instance = new LeaderAeakenPreciousComposeS2C();
      LeaderAeakenPreciousComposeS2C.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeaderAeakenPreciousComposeS2C DeserializeLength(System.IO.Stream stream, int length)
    {
      LeaderAeakenPreciousComposeS2C instance = new LeaderAeakenPreciousComposeS2C();
      LeaderAeakenPreciousComposeS2C.DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream ends where the array ends, so the read stops there. The stream is disposed
    /// after decoding, and the filled instance is returned.
    /// </summary>
    public static LeaderAeakenPreciousComposeS2C Deserialize(byte[] buffer)
    {
      LeaderAeakenPreciousComposeS2C instance = new LeaderAeakenPreciousComposeS2C();
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        LeaderAeakenPreciousComposeS2C.Deserialize(ms, instance);
      return instance;
    }

    public static LeaderAeakenPreciousComposeS2C Deserialize(byte[] buffer, LeaderAeakenPreciousComposeS2C instance)
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
        return LeaderAeakenPreciousComposeS2C.Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads key/value pairs until ReadByte returns -1, so it consumes everything left in the
    /// stream; any data after this message would be read as more fields. An empty stream yields
    /// zero-valued fields and an empty list.
    /// </summary>
    public static LeaderAeakenPreciousComposeS2C Deserialize(System.IO.Stream stream, LeaderAeakenPreciousComposeS2C instance)
    {
      if(instance.FunctionsItem == null)
        instance.FunctionsItem = new System.Collections.Generic.List<Msg.FunctionsItem>();
      while(true)
      {
        int num = stream.ReadByte();
        if(num == -1)
          break;
        switch(num)
        {
          default:
            // Bytes that are not one of the known single-byte keys land here. This happens when a
            // field number above 15 needs a multi-byte varint key, or when a known field arrives
            // with another wire type. ReadKey finishes decoding the key from its first byte, and
            // SkipKey reads past the value by wire type, so unknown fields are dropped rather than
            // kept.
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
            // Field number 0 is not valid in protocol buffers, so it signals corrupt or misaligned
            // input.
            if(key.Field == 0u)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          case 8:
            // The varint is read as 64 bits and cast to int, which keeps the low 32 bits. In an
            // unchecked context, a negative value written by Serialize as a ten-byte varint comes
            // back unchanged. If field 1 appears again, the later value overwrites the earlier
            // one.
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ComposeItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.CurCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // Each occurrence of key 34 is one length-prefixed element, and elements are appended
            // in stream order.
            instance.FunctionsItem.Add(Msg.FunctionsItem.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    public static LeaderAeakenPreciousComposeS2C DeserializeLengthDelimited(System.IO.Stream stream, LeaderAeakenPreciousComposeS2C instance)
    {
      if(instance.FunctionsItem == null)
        instance.FunctionsItem = new System.Collections.Generic.List<Msg.FunctionsItem>();
      // The length prefix plus the position just after it gives the absolute end offset; for
      // example, a prefix of 5 read up to position 10 ends at 15. The stream must report Position.
      long num = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      num += stream.Position;
      while(true)
      {
        // Stopping at the end offset lets the stream carry more data after this message. Landing
        // past the offset means a field crossed the declared boundary, and that is reported as an
        // error instead of being accepted.
        if(stream.Position >= num)
        {
          if(stream.Position != num)
            throw new System.InvalidOperationException("Read past max limit");
          else
            break;
        }
        int keyByte = stream.ReadByte();
        // Running out of bytes before the declared end means the input is truncated.
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          case 8:
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ComposeItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.CurCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.FunctionsItem.Add(Msg.FunctionsItem.DeserializeLengthDelimited(stream));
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

    public static LeaderAeakenPreciousComposeS2C DeserializeLength(System.IO.Stream stream, int length, LeaderAeakenPreciousComposeS2C instance)
    {
      if(instance.FunctionsItem == null)
        instance.FunctionsItem = new System.Collections.Generic.List<Msg.FunctionsItem>();
      // Same bounded loop as DeserializeLengthDelimited, but the byte count comes from the caller
      // instead of from the stream.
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
            instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ComposeItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.CurCoin = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.FunctionsItem.Add(Msg.FunctionsItem.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }

    public static void Serialize(System.IO.Stream stream, LeaderAeakenPreciousComposeS2C instance)
    {
      // Scalars are written every time, even when zero, each as a key byte followed by a varint.
      // For example, ErrCode 0, ComposeItemId 300 and CurCoin 5 produce the bytes 08 00 10 AC 02
      // 18 05.
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ComposeItemId);
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
      if(instance.FunctionsItem != null)
      {
        foreach(Msg.FunctionsItem subInstance in instance.FunctionsItem)
        {
          stream.WriteByte(34);
          // Each element is first written to a scratch stream to learn its byte count, because the
          // length prefix must come before the body.
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
          {
            Msg.FunctionsItem.Serialize(ms, subInstance);
            uint length = (uint)ms.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer can return an array longer than the data written, so only length bytes are
            // copied.
            stream.Write(ms.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(LeaderAeakenPreciousComposeS2C instance)
    {
      using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        LeaderAeakenPreciousComposeS2C.Serialize(ms, instance);
        // ToArray copies just the written bytes into a new array.
        return ms.ToArray();
      }
    }

  }

}

#endregion
