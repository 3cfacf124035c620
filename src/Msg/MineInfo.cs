/*
 * Encodes and decodes a mine record, a layer number plus a repeated list of ProtoHashInt2Int
 * entries, in protobuf wire format. Each public Deserialize overload only builds or takes an
 * instance and an end limit, then hands off to Read. Read walks the key bytes until that limit or
 * the end of the stream. Serialize writes the fields back in field order, and SerializeToBytes
 * collects its output into an array.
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
  public class MineInfo {
    public const int LayerFieldID = 1;
    public const int RewardMapFieldID = 2;
    public int Layer { get; set; }
    public List<ProtoHashInt2Int> RewardMap { get; set; }

    public MineInfo() {}

    public static MineInfo Deserialize(Stream stream) {
      MineInfo instance = new MineInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static MineInfo DeserializeLengthDelimited(Stream stream) {
      MineInfo instance = new MineInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static MineInfo DeserializeLength(Stream stream, int length) {
      MineInfo instance = new MineInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static MineInfo Deserialize(byte[] buffer) {
      MineInfo instance = new MineInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static MineInfo Deserialize(byte[] buffer, MineInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static MineInfo Deserialize(Stream stream, MineInfo instance) {
      return Read(stream, instance, -1);
    }

    public static MineInfo DeserializeLengthDelimited(Stream stream, MineInfo instance) {
      // The varint length prefix is read first, so the caller must position the stream on it. For
      // example, a prefix of 5 read at position 10 leaves Position at 11, giving a limit of 16.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static MineInfo DeserializeLength(Stream stream, int length, MineInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static MineInfo Read(Stream stream, MineInfo instance, long limit) {
      // Read only creates the list when it is missing, so decoding into an existing instance
      // appends to RewardMap rather than replacing it.
      if (instance.RewardMap == null)
        instance.RewardMap = new List<ProtoHashInt2Int>();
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
          // Key byte 8 is field 1 with the varint wire type (1 << 3 | 0), and the 64-bit varint is
          // truncated to int.
          case 8:
            instance.Layer = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key byte 18 is field 2, length-delimited (2 << 3 | 2), and each occurrence adds one
          // entry.
          case 18:
            instance.RewardMap.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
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

    public static void Serialize(Stream stream, MineInfo instance) {
      stream.WriteByte(8);
      // Layer is written even when it is zero. A negative value is cast to a ten-byte varint,
      // which Read's int cast turns back into the same number.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Layer);
      if (instance.RewardMap != null) {
        foreach (var element in instance.RewardMap) {
          stream.WriteByte(18);
          // Each entry is encoded into a scratch stream first so its byte length can precede it.
          // Only the first length bytes of GetBuffer are copied, because that buffer can be larger
          // than the data written.
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(MineInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
