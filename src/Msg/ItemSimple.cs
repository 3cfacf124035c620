/*
 * Converts an ItemSimple message to and from the protocol buffers wire format. The message holds
 * an integer Id (field 1) and Count (field 2), both as varints. Each Deserialize overload sets a
 * byte limit and calls Read, which overwrites Id or Count whenever their key appears and skips
 * anything else. Serialize always writes both fields, and SerializeToBytes returns the encoded
 * bytes.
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
  public class ItemSimple {
    /// <summary>
    /// The field numbers give tag bytes 8 and 16 through (N&lt;&lt;3)|0, the varint wire type.
    /// </summary>
    public const int IdFieldID = 1;
    public const int CountFieldID = 2;
    public int Id { get; set; }
    public int Count { get; set; }

    public ItemSimple() {}

    public static ItemSimple Deserialize(Stream stream) {
      ItemSimple instance = new ItemSimple();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// This overload suits a nested or framed message: a varint byte count comes first and bounds
    /// the read.
    /// </summary>
    public static ItemSimple DeserializeLengthDelimited(Stream stream) {
      ItemSimple instance = new ItemSimple();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ItemSimple DeserializeLength(Stream stream, int length) {
      ItemSimple instance = new ItemSimple();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ItemSimple Deserialize(byte[] buffer) {
      ItemSimple instance = new ItemSimple();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ItemSimple Deserialize(byte[] buffer, ItemSimple instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Passing -1 as the limit makes Read consume fields until the stream ends, so the stream
    /// should hold only this message.
    /// </summary>
    public static ItemSimple Deserialize(Stream stream, ItemSimple instance) {
      return Read(stream, instance, -1);
    }

    public static ItemSimple DeserializeLengthDelimited(Stream stream, ItemSimple instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// Read stops at Position plus length and throws if a field crosses that point. A length of 0
    /// leaves the instance unchanged.
    /// </summary>
    public static ItemSimple DeserializeLength(Stream stream, int length, ItemSimple instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ItemSimple Read(Stream stream, ItemSimple instance, long limit) {
      while (true)
      {
        // An exact hit on the limit is a normal end, while an overshoot throws
        // InvalidOperationException.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // With a limit, an early end of stream means a truncated message and throws. Without
          // one, it is the normal end.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // If Count appears twice, the later value wins. Serialize widens a negative Count to a
            // 64-bit varint, and this cast recovers it.
            instance.Count = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys other than 8 and 16 are decoded in full and their payload skipped, so
            // additional fields do not break the read. Field 0 is never valid.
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

    public static void Serialize(Stream stream, ItemSimple instance) {
      // Both fields are written even when 0. For example, Id 1 with Count 3 encodes as the four
      // bytes 8, 1, 16, 3.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Count);
    }

    public static byte[] SerializeToBytes(ItemSimple instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
