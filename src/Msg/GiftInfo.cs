#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  [global::System.Serializable]
  public class GiftInfo {
    /// <summary>
    /// Each key byte is its field number shifted left three bits, with wire type 0 (varint) in the
    /// low bits, so field numbers 1, 2 and 3 become the key bytes 8, 16 and 24 matched in Read.
    /// </summary>
    public const int MemberIdFieldID = 1;
    public const int GiftIdFieldID = 2;
    public const int LevelFieldID = 3;
    public int MemberId { get; set; }
    public int GiftId { get; set; }
    public int Level { get; set; }

    public GiftInfo() {}

    public static GiftInfo Deserialize(Stream stream) {
      GiftInfo instance = new GiftInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static GiftInfo DeserializeLengthDelimited(Stream stream) {
      GiftInfo instance = new GiftInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GiftInfo DeserializeLength(Stream stream, int length) {
      GiftInfo instance = new GiftInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GiftInfo Deserialize(byte[] buffer) {
      GiftInfo instance = new GiftInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GiftInfo Deserialize(byte[] buffer, GiftInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GiftInfo Deserialize(Stream stream, GiftInfo instance) {
      return Read(stream, instance, -1);
    }

    public static GiftInfo DeserializeLengthDelimited(Stream stream, GiftInfo instance) {
      // The varint length prefix is turned into an absolute end position. For example, a prefix 06
      // read at Position 0 leaves Position 1 and a limit of 7. This path needs a stream that
      // supports Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GiftInfo DeserializeLength(Stream stream, int length, GiftInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// A limit of -1 means read until the end of the stream. Any other limit must be met exactly:
    /// input ending short of it throws EndOfStreamException, and a read that goes past it throws
    /// InvalidOperationException.
    /// </summary>
    static GiftInfo Read(Stream stream, GiftInfo instance, long limit) {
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
          case 8:
            // The value is read as 64 bits and truncated to int. A negative value written in its
            // ten-byte sign-extended form therefore comes back unchanged.
            instance.MemberId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.GiftId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Unknown keys are parsed in full and their values skipped by wire type, so those fields
          // are dropped and absent if the instance is serialized again.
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

    public static void Serialize(Stream stream, GiftInfo instance) {
      // Zero values are written too, so the output is never empty. MemberId 1, GiftId 2 and Level
      // 3 give 08 01 10 02 18 03, and Level 300 would give 18 AC 02.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GiftId);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
    }

    public static byte[] SerializeToBytes(GiftInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
