/*
 * Converts a request carrying one string, TargetUName, to and from the protocol buffers wire
 * format. Every Deserialize overload ends in Read, which reads either to the end of the stream
 * (limit -1) or to an absolute end position computed from a length prefix or a given length. The
 * string travels as UTF-8 bytes under key 10.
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
  public class GetSimplePlayer {
    /// <summary>
    /// Field 1 with length-delimited wire type 2 gives the key byte 1 &lt;&lt; 3 | 2 = 10.
    /// </summary>
    public const int TargetUNameFieldID = 1;
    public string TargetUName { get; set; }

    public GetSimplePlayer() {}

    public static GetSimplePlayer Deserialize(Stream stream) {
      GetSimplePlayer instance = new GetSimplePlayer();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetSimplePlayer DeserializeLengthDelimited(Stream stream) {
      GetSimplePlayer instance = new GetSimplePlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetSimplePlayer DeserializeLength(Stream stream, int length) {
      GetSimplePlayer instance = new GetSimplePlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetSimplePlayer Deserialize(byte[] buffer) {
      GetSimplePlayer instance = new GetSimplePlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetSimplePlayer Deserialize(byte[] buffer, GetSimplePlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetSimplePlayer Deserialize(Stream stream, GetSimplePlayer instance) {
      return Read(stream, instance, -1);
    }

    public static GetSimplePlayer DeserializeLengthDelimited(Stream stream, GetSimplePlayer instance) {
      // Adding Position to the relative prefix yields the absolute end offset at which Read stops.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetSimplePlayer DeserializeLength(Stream stream, int length, GetSimplePlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetSimplePlayer Read(Stream stream, GetSimplePlayer instance, long limit) {
      while (true)
      {
        // Ending exactly on the limit completes the message, and overshooting it is an error.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream finishes the read only when no limit was set.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // If the key repeats, the last string read wins.
            instance.TargetUName = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // Any other key, including unknown or multi-byte ones, is decoded and its value
            // skipped. Field 0 signals corrupt data.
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

    public static void Serialize(Stream stream, GetSimplePlayer instance) {
      // A null name writes nothing, so it reads back as null. An empty string writes key 10 and a
      // zero length, so it reads back as empty.
      if (instance.TargetUName != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TargetUName));
      }
    }

    public static byte[] SerializeToBytes(GetSimplePlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
