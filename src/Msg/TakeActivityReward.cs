/*
 * Carries one integer ActivityId as protocol buffer field 1 and turns it into bytes and back.
 * Input reaches Read through the Deserialize overloads, each of which decides how far Read may go,
 * and Read stores field 1 while skipping any other field. SerializeToBytes runs Serialize over a
 * memory stream and returns the bytes written.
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
  public class TakeActivityReward {
    public const int ActivityIdFieldID = 1;
    public int ActivityId { get; set; }

    public TakeActivityReward() {}

    public static TakeActivityReward Deserialize(Stream stream) {
      TakeActivityReward instance = new TakeActivityReward();
      Deserialize(stream, instance);
      return instance;
    }

    public static TakeActivityReward DeserializeLengthDelimited(Stream stream) {
      TakeActivityReward instance = new TakeActivityReward();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TakeActivityReward DeserializeLength(Stream stream, int length) {
      TakeActivityReward instance = new TakeActivityReward();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TakeActivityReward Deserialize(byte[] buffer) {
      TakeActivityReward instance = new TakeActivityReward();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TakeActivityReward Deserialize(byte[] buffer, TakeActivityReward instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TakeActivityReward Deserialize(Stream stream, TakeActivityReward instance) {
      return Read(stream, instance, -1);
    }

    public static TakeActivityReward DeserializeLengthDelimited(Stream stream, TakeActivityReward instance) {
      // The limit is an absolute stream position, so the length-bounded readers need a stream
      // whose Position is meaningful.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TakeActivityReward DeserializeLength(Stream stream, int length, TakeActivityReward instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TakeActivityReward Read(Stream stream, TakeActivityReward instance, long limit) {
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
            // Casting the 64-bit value to int keeps the low 32 bits, which restores a negative id
            // that Serialize sign-extended.
            instance.ActivityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // The key byte already read is handed back because keys for field 16 and up take more
            // than one byte.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 cannot appear in valid data, so parsing stops with an exception
            // rather than skipping.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, TakeActivityReward instance) {
      stream.WriteByte(8);
      // ActivityId 300 is written as 08 AC 02: the low seven bits 0x2C with the continuation bit
      // added, then 300 >> 7 = 2.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityId);
    }

    public static byte[] SerializeToBytes(TakeActivityReward instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns only the bytes written, not the stream's unused capacity.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
