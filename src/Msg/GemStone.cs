/*
 * Reads and writes a four-integer protocol buffers record, with an instance id, a gem stone id, a
 * leader id and a star value, using the SilentOrbit ProtocolParser helpers. Each Deserialize
 * overload creates or reuses an instance and hands it to Read with a byte limit: -1 reads to end
 * of stream, a varint prefix or a given length sets an end offset. Serialize writes all four
 * fields as varints in field order.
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
  public class GemStone {
    /// <summary>
    /// Fields 1 to 4 are all varints, so their tag bytes are 8, 16, 24 and 32.
    /// </summary>
    public const int InstIdFieldID = 1;
    public const int GemStoneIdFieldID = 2;
    public const int LeaderIdFieldID = 3;
    public const int StarFieldID = 4;
    public int InstId { get; set; }
    public int GemStoneId { get; set; }
    public int LeaderId { get; set; }
    public int Star { get; set; }

    public GemStone() {}

    public static GemStone Deserialize(Stream stream) {
      GemStone instance = new GemStone();
      Deserialize(stream, instance);
      return instance;
    }

    public static GemStone DeserializeLengthDelimited(Stream stream) {
      GemStone instance = new GemStone();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GemStone DeserializeLength(Stream stream, int length) {
      GemStone instance = new GemStone();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GemStone Deserialize(byte[] buffer) {
      GemStone instance = new GemStone();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GemStone Deserialize(byte[] buffer, GemStone instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GemStone Deserialize(Stream stream, GemStone instance) {
      return Read(stream, instance, -1);
    }

    public static GemStone DeserializeLengthDelimited(Stream stream, GemStone instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GemStone DeserializeLength(Stream stream, int length, GemStone instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GemStone Read(Stream stream, GemStone instance, long limit) {
      while (true)
      {
        // A limit of -1 disables this check. Otherwise the loop ends only when Position equals the
        // limit, and overshooting it throws.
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
        // Each case is the single-byte key for one field; fields may arrive in any order, and a
        // repeated field keeps the last value.
        switch (keyByte) {
          case 8:
            instance.InstId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.GemStoneId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // Narrowing the 64-bit varint to int keeps the low 32 bits, which restores negative
            // values written with the sign-extending cast in Serialize.
            instance.Star = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys not matched above are decoded in full and skipped; field 0 is invalid and
            // throws.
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

    public static void Serialize(Stream stream, GemStone instance) {
      // All four fields are written even when 0; four zero fields take eight bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InstId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GemStoneId);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Star);
    }

    /// <summary>
    /// Serializes into a growable memory stream and returns a copy of exactly the bytes written.
    /// </summary>
    public static byte[] SerializeToBytes(GemStone instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
