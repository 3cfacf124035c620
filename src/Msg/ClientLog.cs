/*
 * Converts a message with one optional text field to and from the protocol buffer wire format.
 * Every Deserialize overload ends in Read, which runs either to the end of the stream or to a
 * computed byte limit. Serialize writes the field only when it is set.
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
  public class ClientLog {
    public const int ContentFieldID = 1;
    public string Content { get; set; }

    public ClientLog() {}

    public static ClientLog Deserialize(Stream stream) {
      ClientLog instance = new ClientLog();
      Deserialize(stream, instance);
      return instance;
    }

    public static ClientLog DeserializeLengthDelimited(Stream stream) {
      ClientLog instance = new ClientLog();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ClientLog DeserializeLength(Stream stream, int length) {
      ClientLog instance = new ClientLog();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ClientLog Deserialize(byte[] buffer) {
      ClientLog instance = new ClientLog();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientLog Deserialize(byte[] buffer, ClientLog instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientLog Deserialize(Stream stream, ClientLog instance) {
      // A limit of -1 makes Read consume everything up to the end of the stream, so the stream
      // must hold exactly this one message.
      return Read(stream, instance, -1);
    }

    public static ClientLog DeserializeLengthDelimited(Stream stream, ClientLog instance) {
      // The varint length prefix is added to the position after the prefix itself. For a prefix of
      // 12 read at position 0, Position becomes 1 and the limit is 13.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ClientLog DeserializeLength(Stream stream, int length, ClientLog instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ClientLog Read(Stream stream, ClientLog instance, long limit) {
      while (true)
      {
        // Landing exactly on the limit ends the message cleanly. Going past it means a field's
        // data ran beyond the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // A bounded read that reaches end of stream has truncated input. An unbounded read
          // ending there is the normal finish.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          // 10 is field 1 with wire type 2, length-delimited. If the field occurs again, the later
          // string overwrites the earlier one.
          case 10:
            instance.Content = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, ClientLog instance) {
      // A null Content writes nothing, and reading those bytes back leaves Content null.
      if (instance.Content != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
      }
    }

    public static byte[] SerializeToBytes(ClientLog instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
