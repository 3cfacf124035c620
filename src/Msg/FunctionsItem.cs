/*
 * Reads and writes a one-field protocol buffers record holding an integer id, using the
 * SilentOrbit ProtocolParser helpers. All Deserialize overloads create or reuse an instance and
 * call Read with a byte limit: -1 for the whole stream, a varint length prefix, or a given length.
 * Serialize always writes the id as tag 8 and a varint.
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
  public class FunctionsItem {
    public const int IdFieldID = 1;
    public int Id { get; set; }

    public FunctionsItem() {}

    public static FunctionsItem Deserialize(Stream stream) {
      FunctionsItem instance = new FunctionsItem();
      Deserialize(stream, instance);
      return instance;
    }

    public static FunctionsItem DeserializeLengthDelimited(Stream stream) {
      FunctionsItem instance = new FunctionsItem();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FunctionsItem DeserializeLength(Stream stream, int length) {
      FunctionsItem instance = new FunctionsItem();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FunctionsItem Deserialize(byte[] buffer) {
      FunctionsItem instance = new FunctionsItem();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionsItem Deserialize(byte[] buffer, FunctionsItem instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionsItem Deserialize(Stream stream, FunctionsItem instance) {
      return Read(stream, instance, -1);
    }

    public static FunctionsItem DeserializeLengthDelimited(Stream stream, FunctionsItem instance) {
      // The prefix counts bytes from after itself, so the absolute limit is the prefix plus the
      // current Position; a prefix of 2 at Position 5 gives 7.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FunctionsItem DeserializeLength(Stream stream, int length, FunctionsItem instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FunctionsItem Read(Stream stream, FunctionsItem instance, long limit) {
      while (true)
      {
        // A non-negative limit must be met exactly; going past it means a value ran over the
        // declared length and throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream ends the read normally only when no limit was set; under a limit it means
        // truncated data.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Tag 8 is field 1 as a varint, read as 64 bits and narrowed to int.
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other key is read in full and its value skipped, so newer senders can add
            // fields. Field 0 is invalid and throws.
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

    public static void Serialize(Stream stream, FunctionsItem instance) {
      // Id is written even when 0, so a serialized record is never empty: an Id of 0 gives the two
      // bytes 8 and 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
    }

    public static byte[] SerializeToBytes(FunctionsItem instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
