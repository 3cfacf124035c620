/*
 * Provides protocol buffer reading and writing for a message that declares no fields. Reading
 * through any Deserialize overload still walks the input, discarding every field it meets, so the
 * bytes are consumed and bounds-checked. Writing produces zero bytes. A length-delimited instance
 * inside another stream is therefore consumed up to its end offset.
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
  public class StrangerChatModel {

    public StrangerChatModel() {}

    public static StrangerChatModel Deserialize(Stream stream) {
      StrangerChatModel instance = new StrangerChatModel();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Consumes a length prefix and then exactly that many bytes, leaving the stream positioned at
    /// the data that follows.
    /// </summary>
    public static StrangerChatModel DeserializeLengthDelimited(Stream stream) {
      StrangerChatModel instance = new StrangerChatModel();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static StrangerChatModel DeserializeLength(Stream stream, int length) {
      StrangerChatModel instance = new StrangerChatModel();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static StrangerChatModel Deserialize(byte[] buffer) {
      StrangerChatModel instance = new StrangerChatModel();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StrangerChatModel Deserialize(byte[] buffer, StrangerChatModel instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StrangerChatModel Deserialize(Stream stream, StrangerChatModel instance) {
      return Read(stream, instance, -1);
    }

    public static StrangerChatModel DeserializeLengthDelimited(Stream stream, StrangerChatModel instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static StrangerChatModel DeserializeLength(Stream stream, int length, StrangerChatModel instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static StrangerChatModel Read(Stream stream, StrangerChatModel instance, long limit) {
      while (true)
      {
        // A limit of -1 disables this check, so plain Deserialize reads until ReadByte reports the
        // end of the stream.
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
        // The switch has only a default branch, so each key, whatever its number, is parsed and
        // skipped.
        switch (keyByte) {
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 cannot occur in valid protocol buffer data, so meeting it means the reader
            // has lost its place in the bytes.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, StrangerChatModel instance) {
    }

    /// <summary>
    /// Because Serialize writes nothing, the result is always an empty array, and deserializing
    /// that empty array gives a new instance.
    /// </summary>
    public static byte[] SerializeToBytes(StrangerChatModel instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
