//------------------------------------------------------------------------------
//     Changes to this file may cause incorrect behavior and will be lost if
//     the code is regenerated.
//------------------------------------------------------------------------------
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Msg
{

  [global::System.Serializable]
  public class LeaderAttrChangedS2C
  {
    /// <summary>
    /// Field number 1 of the message. On the wire it appears inside the key byte 10, which is 1
    /// &lt;&lt; 3 | 2, where wire type 2 means a length-prefixed body follows.
    /// </summary>
    public const int LeaderInfoFieldID = 1;

    public LeaderAttrChangedS2C() {}
    
    /// <summary>
    /// Holds the repeated entries in the order they arrived. Each decoder creates an empty list
    /// when this is null, so after any decode it is non-null even if the input carried no entries.
    /// </summary>
    private global::System.Collections.Generic.List<LeaderInfo> _LeaderInfo;
    public global::System.Collections.Generic.List<LeaderInfo> LeaderInfo
    {
      get { return _LeaderInfo; }
      set { _LeaderInfo = value; }
    }

    /// <summary>
    /// Reads until the stream ends, so the stream must hold exactly this one message with no length
    /// prefix in front of it.
    /// </summary>
    public static LeaderAttrChangedS2C Deserialize(global::System.IO.Stream stream)
    {
      LeaderAttrChangedS2C result = new LeaderAttrChangedS2C();
      Deserialize(stream, result);
      return result;
    }

    /// <summary>
    /// Reads a message framed by a varint length prefix, such as one element in a sequence of
    /// messages. It stops at the end of that frame rather than at the end of the stream.
    /// </summary>
    public static LeaderAttrChangedS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      LeaderAttrChangedS2C result = new LeaderAttrChangedS2C();
      DeserializeLengthDelimited(stream, result);
      return result;
    }

    public static LeaderAttrChangedS2C DeserializeLength(global::System.IO.Stream stream, int length)
    {
      LeaderAttrChangedS2C result = new LeaderAttrChangedS2C();
      DeserializeLength(stream, length, result);
      return result;
    }

    /// <summary>
    /// An empty buffer yields an instance with an empty LeaderInfo list, because the loop ends at
    /// the first ReadByte.
    /// </summary>
    public static LeaderAttrChangedS2C Deserialize(byte[] buffer)
    {
      LeaderAttrChangedS2C result = new LeaderAttrChangedS2C();
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, result);
      }
      return result;
    }

    /// <summary>
    /// Decodes into an existing instance. Entries are appended to its current LeaderInfo list, so
    /// reusing an instance without clearing the list first accumulates entries from both inputs.
    /// </summary>
    public static LeaderAttrChangedS2C Deserialize(byte[] buffer, LeaderAttrChangedS2C instance)
    {
      using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer))
      {
        Deserialize(memory, instance);
      }
      return instance;
    }

    /// <summary>
    /// The end of the stream, where ReadByte returns -1, is the only normal exit from this loop.
    /// </summary>
    public static LeaderAttrChangedS2C Deserialize(global::System.IO.Stream stream, LeaderAttrChangedS2C instance)
    {
      if (instance.LeaderInfo == null)
        instance.LeaderInfo = new global::System.Collections.Generic.List<LeaderInfo>();

      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Fast path for field 1 sent as a length-delimited value. The nested decoder reads the
        // varint length itself and consumes exactly that many bytes, so the loop resumes at the
        // next key.
        if (keyByte == 10)
        {
          instance.LeaderInfo.Add(global::Msg.LeaderInfo.DeserializeLengthDelimited(stream));
          continue;
        }

        // Any other key is not known here. The byte already read is handed to ReadKey to finish
        // decoding field number and wire type, and SkipKey then steps over the value by its wire
        // type. Field 0 is never valid in protobuf, so it is treated as corrupt input.
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static LeaderAttrChangedS2C DeserializeLengthDelimited(global::System.IO.Stream stream, LeaderAttrChangedS2C instance)
    {
      if (instance.LeaderInfo == null)
        instance.LeaderInfo = new global::System.Collections.Generic.List<LeaderInfo>();

      // The prefix is turned into an absolute end position. For example, a prefix of 7 read when
      // Position becomes 20 gives a limit of 27. The stream must support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // This is checked before each key, so a zero-length frame ends at once. Landing exactly on
        // the limit is the normal end. Passing it means a nested value ran over the frame, and the
        // frame is rejected.
        if (stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new global::System.InvalidOperationException("Read past max limit");
        }

        int keyByte = stream.ReadByte();
        // Inside a frame, end of stream means the input was cut short, unlike the unframed
        // Deserialize where it is the normal stop.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        if (keyByte == 10)
        {
          instance.LeaderInfo.Add(global::Msg.LeaderInfo.DeserializeLengthDelimited(stream));
          continue;
        }

        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static LeaderAttrChangedS2C DeserializeLength(global::System.IO.Stream stream, int length, LeaderAttrChangedS2C instance)
    {
      if (instance.LeaderInfo == null)
        instance.LeaderInfo = new global::System.Collections.Generic.List<LeaderInfo>();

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

        if (keyByte == 10)
        {
          instance.LeaderInfo.Add(global::Msg.LeaderInfo.DeserializeLengthDelimited(stream));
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
    /// Writes nothing for a null or empty list, so both decode back as an empty list. Each element
    /// becomes key 10, a varint byte count, then its bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, LeaderAttrChangedS2C instance)
    {
      if (instance.LeaderInfo != null)
      {
        foreach (LeaderInfo leader in instance.LeaderInfo)
        {
          stream.WriteByte(10);
          // The element is serialized into a scratch stream first because its length has to be
          // written before its body.
          using (global::System.IO.MemoryStream message = new global::System.IO.MemoryStream())
          {
            global::Msg.LeaderInfo.Serialize(message, leader);
            uint length = (uint)message.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer exposes the internal array, which can be longer than the data, so only
            // length bytes are copied. An element of 5 bytes comes out as 10, 5, then those 5
            // bytes.
            stream.Write(message.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// ToArray copies only the bytes written. The result has no outer length prefix, which matches
    /// what Deserialize(byte[]) expects.
    /// </summary>
    public static byte[] SerializeToBytes(LeaderAttrChangedS2C instance)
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
