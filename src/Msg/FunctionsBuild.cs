/*
 * Reads and writes a two-integer record, a build id and a build level, as a protocol buffers body
 * using the SilentOrbit ProtocolParser helpers. Every Deserialize overload ends in Read, which
 * differs only by byte limit. FunctionBuildChangeS2C and FunctionBuildUpgradeS2C nest this record:
 * they call DeserializeLengthDelimited to read it and wrap the output of Serialize with their own
 * length prefix.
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
  public class FunctionsBuild {
    /// <summary>
    /// Field 1 as a varint has tag byte 8, and field 2 has tag byte 16.
    /// </summary>
    public const int BuildIdFieldID = 1;
    public const int BuildLevelFieldID = 2;
    public int BuildId { get; set; }
    public int BuildLevel { get; set; }

    public FunctionsBuild() {}

    public static FunctionsBuild Deserialize(Stream stream) {
      FunctionsBuild instance = new FunctionsBuild();
      Deserialize(stream, instance);
      return instance;
    }

    public static FunctionsBuild DeserializeLengthDelimited(Stream stream) {
      FunctionsBuild instance = new FunctionsBuild();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FunctionsBuild DeserializeLength(Stream stream, int length) {
      FunctionsBuild instance = new FunctionsBuild();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FunctionsBuild Deserialize(byte[] buffer) {
      FunctionsBuild instance = new FunctionsBuild();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionsBuild Deserialize(byte[] buffer, FunctionsBuild instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionsBuild Deserialize(Stream stream, FunctionsBuild instance) {
      return Read(stream, instance, -1);
    }

    public static FunctionsBuild DeserializeLengthDelimited(Stream stream, FunctionsBuild instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FunctionsBuild DeserializeLength(Stream stream, int length, FunctionsBuild instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FunctionsBuild Read(Stream stream, FunctionsBuild instance, long limit) {
      while (true)
      {
        // When nested inside a length-prefixed field, the limit keeps Read from consuming bytes
        // that belong to the enclosing message; landing past it throws.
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
          // Tag 8 sets BuildId and tag 16 sets BuildLevel; if a field repeats, the last value read
          // wins.
          case 8:
            // The 64-bit varint is cast down to int, keeping the low 32 bits, so negative values
            // written as ten-byte varints read back unchanged.
            instance.BuildId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.BuildLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Other keys are decoded in full and skipped. Field 0 is rejected because no valid key
            // has it.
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

    public static void Serialize(Stream stream, FunctionsBuild instance) {
      // Both fields are always written, even when 0, and no length prefix is added here; an
      // enclosing message adds the prefix.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildLevel);
    }

    public static byte[] SerializeToBytes(FunctionsBuild instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
