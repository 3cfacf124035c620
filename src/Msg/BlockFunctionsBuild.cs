/*
 * Serializes a pair of integer ids, FunctionsBuildId and BlockId, to and from protobuf wire
 * format. Every read path ends in Read, which loops over key bytes until the stop position or end
 * of stream. Serialize writes both ids as varints under keys 8 and 16.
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
  public class BlockFunctionsBuild {
    /// <summary>
    /// Field numbers 1 and 2 give the key bytes 8 and 16 used in Read and Serialize.
    /// </summary>
    public const int FunctionsBuildIdFieldID = 1;
    public const int BlockIdFieldID = 2;
    public int FunctionsBuildId { get; set; }
    public int BlockId { get; set; }

    public BlockFunctionsBuild() {}

    public static BlockFunctionsBuild Deserialize(Stream stream) {
      BlockFunctionsBuild instance = new BlockFunctionsBuild();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Use this when a varint size comes before the message body in the stream.
    /// </summary>
    public static BlockFunctionsBuild DeserializeLengthDelimited(Stream stream) {
      BlockFunctionsBuild instance = new BlockFunctionsBuild();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static BlockFunctionsBuild DeserializeLength(Stream stream, int length) {
      BlockFunctionsBuild instance = new BlockFunctionsBuild();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static BlockFunctionsBuild Deserialize(byte[] buffer) {
      BlockFunctionsBuild instance = new BlockFunctionsBuild();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the given instance from the whole buffer. Ids absent from the buffer keep their
    /// earlier values.
    /// </summary>
    public static BlockFunctionsBuild Deserialize(byte[] buffer, BlockFunctionsBuild instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BlockFunctionsBuild Deserialize(Stream stream, BlockFunctionsBuild instance) {
      return Read(stream, instance, -1);
    }

    public static BlockFunctionsBuild DeserializeLengthDelimited(Stream stream, BlockFunctionsBuild instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static BlockFunctionsBuild DeserializeLength(Stream stream, int length, BlockFunctionsBuild instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static BlockFunctionsBuild Read(Stream stream, BlockFunctionsBuild instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // ReadByte returns -1 at end of stream, which is the only normal exit when no limit is
        // set.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Values are decoded as unsigned 64-bit varints and cast to int, so 4294967295 becomes
            // -1.
            instance.FunctionsBuildId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // A repeated key 16 overwrites BlockId, so the last occurrence in the stream wins.
            instance.BlockId = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, BlockFunctionsBuild instance) {
      stream.WriteByte(8);
      // A negative id is written as its ulong two's-complement value, a ten-byte varint, and the
      // cast in Read restores it.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FunctionsBuildId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BlockId);
    }

    public static byte[] SerializeToBytes(BlockFunctionsBuild instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // Returns a fresh array holding exactly the bytes Serialize wrote. With both ids at 0,
        // that is 8, 0, 16, 0.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
