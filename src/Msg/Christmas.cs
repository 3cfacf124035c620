/*
 * Handles a protocol buffers message that has no fields. Every decode path runs Read, which skips
 * each field it finds, and encoding writes nothing, so SerializeToBytes yields an empty array.
 * Decoding still checks framing: it throws if the stream ends before a given limit or if a field
 * runs past that limit.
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
  public class Christmas {

    public Christmas() {}

    public static Christmas Deserialize(Stream stream) {
      Christmas instance = new Christmas();
      Deserialize(stream, instance);
      return instance;
    }

    public static Christmas DeserializeLengthDelimited(Stream stream) {
      Christmas instance = new Christmas();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Christmas DeserializeLength(Stream stream, int length) {
      Christmas instance = new Christmas();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Christmas Deserialize(byte[] buffer) {
      Christmas instance = new Christmas();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Christmas Deserialize(byte[] buffer, Christmas instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Christmas Deserialize(Stream stream, Christmas instance) {
      return Read(stream, instance, -1);
    }

    public static Christmas DeserializeLengthDelimited(Stream stream, Christmas instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Christmas DeserializeLength(Stream stream, int length, Christmas instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// With no known fields, every key takes the default branch. The loop still enforces the limit,
    /// so a length-limited read consumes exactly its bytes from a shared stream.
    /// </summary>
    static Christmas Read(Stream stream, Christmas instance, long limit) {
      while (true)
      {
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
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in the format, so a zero field means the bytes are not a
            // well-formed message.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes no bytes. An empty byte sequence is the complete encoding, and Read accepts it as an
    /// instance with nothing set.
    /// </summary>
    public static void Serialize(Stream stream, Christmas instance) {
    }

    public static byte[] SerializeToBytes(Christmas instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // Since Serialize writes nothing, ToArray returns an empty array.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
