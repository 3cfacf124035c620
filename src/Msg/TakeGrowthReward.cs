/*
 * Carries one integer, TakedLevel, as a protocol buffer message, encoding and decoding it through
 * the SilentOrbit ProtocolParser helpers. Each Deserialize overload either creates a fresh
 * instance or fills a supplied one, and then calls Read. The overloads differ only in the end
 * limit they pass: -1 to read until the stream ends, or an absolute stream position.
 * SerializeToBytes collects the output of Serialize from a MemoryStream.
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
  public class TakeGrowthReward {
    public const int TakedLevelFieldID = 1;
    public int TakedLevel { get; set; }

    public TakeGrowthReward() {}

    public static TakeGrowthReward Deserialize(Stream stream) {
      TakeGrowthReward instance = new TakeGrowthReward();
      Deserialize(stream, instance);
      return instance;
    }

    public static TakeGrowthReward DeserializeLengthDelimited(Stream stream) {
      TakeGrowthReward instance = new TakeGrowthReward();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TakeGrowthReward DeserializeLength(Stream stream, int length) {
      TakeGrowthReward instance = new TakeGrowthReward();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TakeGrowthReward Deserialize(byte[] buffer) {
      TakeGrowthReward instance = new TakeGrowthReward();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TakeGrowthReward Deserialize(byte[] buffer, TakeGrowthReward instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TakeGrowthReward Deserialize(Stream stream, TakeGrowthReward instance) {
      return Read(stream, instance, -1);
    }

    public static TakeGrowthReward DeserializeLengthDelimited(Stream stream, TakeGrowthReward instance) {
      // The prefix counts only the bytes after itself, so Position is added once the prefix has
      // been consumed. For example, a prefix of 3 read from position 0 leaves Position at 1 and
      // gives a limit of 4.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TakeGrowthReward DeserializeLength(Stream stream, int length, TakeGrowthReward instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TakeGrowthReward Read(Stream stream, TakeGrowthReward instance, long limit) {
      while (true)
      {
        // A limit of -1 skips this check. Reaching the limit exactly ends the message, while
        // passing it means a value overran the declared length.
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
            instance.TakedLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any key not matched by its single byte above is decoded in full here and its value
            // skipped. This includes field 1 arriving with another wire type.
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

    public static void Serialize(Stream stream, TakeGrowthReward instance) {
      // Key byte 8 is field 1 with varint wire type, (1 << 3) | 0. TakedLevel is written even when
      // it is 0, so 5 encodes as 08 05. A negative value is sign-extended by the ulong cast and
      // restored by Read's int cast.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TakedLevel);
    }

    public static byte[] SerializeToBytes(TakeGrowthReward instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
