/*
 * Reads and writes a protocol buffers message made of four string fields describing a device.
 * Every Deserialize overload reaches Read, which fills the properties from key bytes until the
 * stream ends or a given limit is reached. Serialize writes each non-null string as a
 * length-prefixed UTF-8 field.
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
  public class DeviceInfo {
    /// <summary>
    /// All four fields use wire type 2, so their key bytes are 10, 18, 26 and 34, which is the
    /// field number times eight plus two.
    /// </summary>
    public const int DeviceIdFieldID = 1;
    public const int DeviceModelFieldID = 2;
    public const int ResolutionFieldID = 3;
    public const int DeviceOSFieldID = 4;
    public string DeviceId { get; set; }
    public string DeviceModel { get; set; }
    public string Resolution { get; set; }
    public string DeviceOS { get; set; }

    public DeviceInfo() {}

    public static DeviceInfo Deserialize(Stream stream) {
      DeviceInfo instance = new DeviceInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static DeviceInfo DeserializeLengthDelimited(Stream stream) {
      DeviceInfo instance = new DeviceInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static DeviceInfo DeserializeLength(Stream stream, int length) {
      DeviceInfo instance = new DeviceInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static DeviceInfo Deserialize(byte[] buffer) {
      DeviceInfo instance = new DeviceInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DeviceInfo Deserialize(byte[] buffer, DeviceInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static DeviceInfo Deserialize(Stream stream, DeviceInfo instance) {
      return Read(stream, instance, -1);
    }

    public static DeviceInfo DeserializeLengthDelimited(Stream stream, DeviceInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static DeviceInfo DeserializeLength(Stream stream, int length, DeviceInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static DeviceInfo Read(Stream stream, DeviceInfo instance, long limit) {
      while (true)
      {
        // With a limit of -1 the loop never reads Position and ends at the end of the stream. With
        // a limit it must stop exactly at that position, so a field that runs past it throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Running out of data before a declared limit means the message was truncated, so the
          // read throws rather than returning a partly filled instance.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // A repeated key overwrites the earlier value, so when a field appears twice the last
            // occurrence wins.
            instance.DeviceId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.DeviceModel = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.Resolution = pb::ProtocolParser.ReadString(stream);
            continue;
          case 34:
            instance.DeviceOS = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // Keys not matched above are decoded in full and their values skipped. Field 0 cannot
            // occur in valid data, so seeing it signals a misaligned read.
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

    public static void Serialize(Stream stream, DeviceInfo instance) {
      // Null strings are left out entirely, so after a round trip they read back as null. An empty
      // string is still written, as a zero length.
      if (instance.DeviceId != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.DeviceId));
      }
      if (instance.DeviceModel != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.DeviceModel));
      }
      if (instance.Resolution != null) {
        stream.WriteByte(26);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Resolution));
      }
      if (instance.DeviceOS != null) {
        stream.WriteByte(34);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.DeviceOS));
      }
    }

    public static byte[] SerializeToBytes(DeviceInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
