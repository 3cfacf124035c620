/*
 * Carries one string, UName, as protocol-buffer field 1 and converts it to and from bytes. The
 * Deserialize overloads differ in byte source and bound, and all of them go through Read.
 * Serialize writes the string as UTF-8 with a length prefix, and leaves it out when it is null.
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
  public class RefreshLeaguePvEName {
    /// <summary>
    /// The key byte 10 used below is this field number shifted left by three, plus wire type 2 for
    /// length-delimited data.
    /// </summary>
    public const int UNameFieldID = 1;
    public string UName { get; set; }

    public RefreshLeaguePvEName() {}

    public static RefreshLeaguePvEName Deserialize(Stream stream) {
      RefreshLeaguePvEName instance = new RefreshLeaguePvEName();
      Deserialize(stream, instance);
      return instance;
    }

    public static RefreshLeaguePvEName DeserializeLengthDelimited(Stream stream) {
      RefreshLeaguePvEName instance = new RefreshLeaguePvEName();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RefreshLeaguePvEName DeserializeLength(Stream stream, int length) {
      RefreshLeaguePvEName instance = new RefreshLeaguePvEName();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RefreshLeaguePvEName Deserialize(byte[] buffer) {
      RefreshLeaguePvEName instance = new RefreshLeaguePvEName();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RefreshLeaguePvEName Deserialize(byte[] buffer, RefreshLeaguePvEName instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RefreshLeaguePvEName Deserialize(Stream stream, RefreshLeaguePvEName instance) {
      return Read(stream, instance, -1);
    }

    public static RefreshLeaguePvEName DeserializeLengthDelimited(Stream stream, RefreshLeaguePvEName instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static RefreshLeaguePvEName DeserializeLength(Stream stream, int length, RefreshLeaguePvEName instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static RefreshLeaguePvEName Read(Stream stream, RefreshLeaguePvEName instance, long limit) {
      while (true)
      {
        // Checked before each key: stopping at the limit ends a bounded read, and overshooting it
        // is an error.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // ReadString consumes the length prefix and the bytes that follow it. If field 1
            // appears a second time, it replaces the earlier string.
            instance.UName = pb::ProtocolParser.ReadString(stream);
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

    public static void Serialize(Stream stream, RefreshLeaguePvEName instance) {
      // A null UName skips the field, so it reads back as null. An empty string is still written,
      // as the bytes 10, 0.
      if (instance.UName != null) {
        stream.WriteByte(10);
        // The length prefix counts UTF-8 bytes, not characters, so a two-character name made of
        // non-ASCII letters can take four or more bytes.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UName));
      }
    }

    public static byte[] SerializeToBytes(RefreshLeaguePvEName instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
