/*
 * Holds one integer, MadeUID, and converts it to and from protocol buffer bytes. Every reading
 * entry point ends in Read with an end position, where -1 means the end of the stream. The written
 * form is always the key byte 8 followed by the value as a varint.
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
  public class MadeLeague {
    public const int MadeUIDFieldID = 1;
    public int MadeUID { get; set; }

    public MadeLeague() {}

    public static MadeLeague Deserialize(Stream stream) {
      MadeLeague instance = new MadeLeague();
      Deserialize(stream, instance);
      return instance;
    }

    public static MadeLeague DeserializeLengthDelimited(Stream stream) {
      MadeLeague instance = new MadeLeague();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static MadeLeague DeserializeLength(Stream stream, int length) {
      MadeLeague instance = new MadeLeague();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static MadeLeague Deserialize(byte[] buffer) {
      MadeLeague instance = new MadeLeague();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reading into an instance the caller supplies merges into it. Fields absent from the buffer
    /// keep whatever values they had before.
    /// </summary>
    public static MadeLeague Deserialize(byte[] buffer, MadeLeague instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static MadeLeague Deserialize(Stream stream, MadeLeague instance) {
      return Read(stream, instance, -1);
    }

    public static MadeLeague DeserializeLengthDelimited(Stream stream, MadeLeague instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // The prefix counts the bytes after itself, so the current position is added to make the
      // limit absolute.
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static MadeLeague DeserializeLength(Stream stream, int length, MadeLeague instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static MadeLeague Read(Stream stream, MadeLeague instance, long limit) {
      while (true)
      {
        // An exact hit on the limit ends the message. Overshooting it throws, because a value
        // crossed the message boundary.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // A bounded read that runs out of bytes before its limit throws. An unbounded read simply
        // ends.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // For example, the bytes 08 2A set MadeUID to 42.
            instance.MadeUID = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, MadeLeague instance) {
      stream.WriteByte(8);
      // The field is written even when it is zero. For example, MadeUID 300 becomes 08 AC 02: the
      // low seven bits with the continuation bit set, then 300 >> 7 = 2.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MadeUID);
    }

    public static byte[] SerializeToBytes(MadeLeague instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
