/*
 * Maps a message with no fields to and from protocol buffer bytes. Every Deserialize overload
 * funnels into Read, which walks the stream key by key and skips each field it finds, while
 * Serialize writes nothing. The stream, byte-array and length-bounded entry points differ only in
 * the limit they hand to Read, where -1 means read to the end of the stream. As a result,
 * deserializing yields an instance carrying no data, and SerializeToBytes returns an empty array.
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
  public class SoulEquipCollectS2CPush {

    public SoulEquipCollectS2CPush() {}

    public static SoulEquipCollectS2CPush Deserialize(Stream stream) {
      SoulEquipCollectS2CPush instance = new SoulEquipCollectS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static SoulEquipCollectS2CPush DeserializeLengthDelimited(Stream stream) {
      SoulEquipCollectS2CPush instance = new SoulEquipCollectS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SoulEquipCollectS2CPush DeserializeLength(Stream stream, int length) {
      SoulEquipCollectS2CPush instance = new SoulEquipCollectS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SoulEquipCollectS2CPush Deserialize(byte[] buffer) {
      SoulEquipCollectS2CPush instance = new SoulEquipCollectS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SoulEquipCollectS2CPush Deserialize(byte[] buffer, SoulEquipCollectS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SoulEquipCollectS2CPush Deserialize(Stream stream, SoulEquipCollectS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static SoulEquipCollectS2CPush DeserializeLengthDelimited(Stream stream, SoulEquipCollectS2CPush instance) {
      // The length prefix is a varint. Adding the position after it turns a relative size into an
      // absolute end offset, so a prefix of 6 read when the stream then sits at 1 gives a limit of
      // 7.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SoulEquipCollectS2CPush DeserializeLength(Stream stream, int length, SoulEquipCollectS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SoulEquipCollectS2CPush Read(Stream stream, SoulEquipCollectS2CPush instance, long limit) {
      while (true)
      {
        // With a limit, stopping exactly on it ends the message. Having gone past it means a
        // skipped field overran the declared size, which is treated as corrupt input.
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
            // No field is known here, so every key is parsed in full, rejected if its field number
            // is 0, and its value is skipped according to its wire type.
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

    public static void Serialize(Stream stream, SoulEquipCollectS2CPush instance) {
    }

    public static byte[] SerializeToBytes(SoulEquipCollectS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
