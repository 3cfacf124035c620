/*
 * Wraps an integer Header and a raw byte payload in a protocol-buffer message: field 1 is a
 * varint, and field 2 is length-delimited bytes. Every Deserialize overload runs the Read loop,
 * which assigns the two fields from key bytes 8 and 18 and skips any other field. Serialize always
 * writes Header and writes BodyBytes only when it is non-null. For example, Header 5 with
 * BodyBytes {1, 2} encodes as 08 05 12 02 01 02.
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
  public class PushBody {
    public const int HeaderFieldID = 1;
    public const int BodyBytesFieldID = 2;
    public int Header { get; set; }
    /// <summary>
    /// Null means field 2 is absent. When a message lacks field 2, a reused instance keeps whatever
    /// array it held before.
    /// </summary>
    public byte[] BodyBytes { get; set; }

    public PushBody() {}

    public static PushBody Deserialize(Stream stream) {
      PushBody instance = new PushBody();
      Deserialize(stream, instance);
      return instance;
    }

    public static PushBody DeserializeLengthDelimited(Stream stream) {
      PushBody instance = new PushBody();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PushBody DeserializeLength(Stream stream, int length) {
      PushBody instance = new PushBody();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PushBody Deserialize(byte[] buffer) {
      PushBody instance = new PushBody();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PushBody Deserialize(byte[] buffer, PushBody instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PushBody Deserialize(Stream stream, PushBody instance) {
      return Read(stream, instance, -1);
    }

    public static PushBody DeserializeLengthDelimited(Stream stream, PushBody instance) {
      // The varint prefix gives the byte count of the message that follows, and the limit marks
      // where it ends.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PushBody DeserializeLength(Stream stream, int length, PushBody instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PushBody Read(Stream stream, PushBody instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit is the normal exit. Passing it means the last field ran
        // beyond the message's declared size.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream ends an unbounded read quietly. With a limit, it means the input was cut
        // short.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The (int) cast keeps the low 32 bits of the decoded varint, so negative Header
            // values survive a round trip.
            instance.Header = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // 18 is (field 2 << 3) | wire type 2, a length-delimited field.
          case 18:
            // A new array replaces any earlier one, so only the last occurrence of field 2 is
            // kept.
            instance.BodyBytes = pb::ProtocolParser.ReadBytes(stream);
            continue;
          default: {
            // Any other byte starts a possibly multi-byte key. That field is skipped, not stored.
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

    public static void Serialize(Stream stream, PushBody instance) {
      // Header is written even when it is 0, so every serialized PushBody starts with key byte 8.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Header);
      // An empty, non-null array is still written, as key 18 followed by length 0.
      if (instance.BodyBytes != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, instance.BodyBytes);
      }
    }

    public static byte[] SerializeToBytes(PushBody instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
