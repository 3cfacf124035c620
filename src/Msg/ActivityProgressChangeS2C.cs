/*
 * Wraps a single optional PlayerActivity message as field 1, reading and writing it in the
 * protocol buffers wire format. Read hands the nested bytes to
 * PlayerActivity.DeserializeLengthDelimited, which stops at its own length prefix. Serialize
 * measures the nested encoding in a scratch MemoryStream before writing the key, the length and
 * the bytes. When PlayerActivity is null, the whole message encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  [global::System.Serializable]
  public class ActivityProgressChangeS2C {
    /// <summary>
    /// Key byte 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2).
    /// </summary>
    public const int PlayerActivityFieldID = 1;
    public PlayerActivity PlayerActivity { get; set; }

    public ActivityProgressChangeS2C() {}

    public static ActivityProgressChangeS2C Deserialize(Stream stream) {
      ActivityProgressChangeS2C instance = new ActivityProgressChangeS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ActivityProgressChangeS2C DeserializeLengthDelimited(Stream stream) {
      ActivityProgressChangeS2C instance = new ActivityProgressChangeS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ActivityProgressChangeS2C DeserializeLength(Stream stream, int length) {
      ActivityProgressChangeS2C instance = new ActivityProgressChangeS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ActivityProgressChangeS2C Deserialize(byte[] buffer) {
      ActivityProgressChangeS2C instance = new ActivityProgressChangeS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ActivityProgressChangeS2C Deserialize(byte[] buffer, ActivityProgressChangeS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ActivityProgressChangeS2C Deserialize(Stream stream, ActivityProgressChangeS2C instance) {
      // An unbounded read treats everything left in the stream as part of this message.
      return Read(stream, instance, -1);
    }

    public static ActivityProgressChangeS2C DeserializeLengthDelimited(Stream stream, ActivityProgressChangeS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ActivityProgressChangeS2C DeserializeLength(Stream stream, int length, ActivityProgressChangeS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ActivityProgressChangeS2C Read(Stream stream, ActivityProgressChangeS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // With a limit, running out of bytes before reaching it throws; without one, end of stream
        // simply ends the message.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // If field 1 appears more than once, the first occurrence creates the PlayerActivity
            // and later ones are read into that same object.
            if (instance.PlayerActivity == null)
              instance.PlayerActivity = Msg.PlayerActivity.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerActivity.DeserializeLengthDelimited(stream, instance.PlayerActivity);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // Skips fields this type does not know, including a field 1 sent with a wire type
            // other than 2.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, ActivityProgressChangeS2C instance) {
      // Skipped when null, so decoding this output leaves PlayerActivity null.
      if (instance.PlayerActivity != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.PlayerActivity.Serialize(msField, instance.PlayerActivity);
          // The length prefix is the exact encoded size of the nested message, which the reader
          // adds to its Position to find where the nested message ends.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(ActivityProgressChangeS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
