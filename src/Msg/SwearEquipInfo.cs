/*
 * Holds a single long, FreeSwearTime, and maps it to protocol buffer field 1 as a varint. The
 * Deserialize overloads differ only in their input (stream or byte array), in whether they create
 * or refill an instance, and in the end limit they give Read. Read assigns the field on key byte 8
 * and skips the rest. Serialize always writes the key and value, so the smallest encoding is the
 * two bytes 08 00.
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
  public class SwearEquipInfo {
    public const int FreeSwearTimeFieldID = 1;
    public long FreeSwearTime { get; set; }

    public SwearEquipInfo() {}

    public static SwearEquipInfo Deserialize(Stream stream) {
      SwearEquipInfo instance = new SwearEquipInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static SwearEquipInfo DeserializeLengthDelimited(Stream stream) {
      SwearEquipInfo instance = new SwearEquipInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads exactly length bytes from the current position, so the stream must report Position for
    /// the end to be computed.
    /// </summary>
    public static SwearEquipInfo DeserializeLength(Stream stream, int length) {
      SwearEquipInfo instance = new SwearEquipInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SwearEquipInfo Deserialize(byte[] buffer) {
      SwearEquipInfo instance = new SwearEquipInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearEquipInfo Deserialize(byte[] buffer, SwearEquipInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearEquipInfo Deserialize(Stream stream, SwearEquipInfo instance) {
      return Read(stream, instance, -1);
    }

    public static SwearEquipInfo DeserializeLengthDelimited(Stream stream, SwearEquipInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SwearEquipInfo DeserializeLength(Stream stream, int length, SwearEquipInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SwearEquipInfo Read(Stream stream, SwearEquipInfo instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // The first key byte is read on its own so that single-byte keys can be matched by the
        // switch without a full key parse.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The (long) cast of the unsigned value keeps all 64 bits, so any long written by
            // Serialize, negatives included, comes back unchanged.
            instance.FreeSwearTime = (long)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, SwearEquipInfo instance) {
      stream.WriteByte(8);
      // Example: FreeSwearTime 300 becomes 08 AC 02. Split into seven-bit groups, 300 gives 44 and
      // 2; the low group goes first with its continuation bit set, making AC, then 02.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FreeSwearTime);
    }

    public static byte[] SerializeToBytes(SwearEquipInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
