/*
 * Reads and writes a four-field protocol buffer message: an integer LeaderId, two floats PositionX
 * and PositionY, and a bool IsMainLeader. The Deserialize overloads all route into Read with
 * either -1 (read to end) or an absolute end position. Read dispatches on the single key byte of
 * each field. Serialize writes all four fields every time, in field order, with each float as a
 * raw 4-byte payload. Each encoded message is therefore at least 14 bytes: 2 for LeaderId, 5 for
 * each float, and 2 for the bool.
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
  public class Formation {
    /// <summary>
    /// Key bytes follow (field &lt;&lt; 3) | wire type: 8 and 32 are varints, while 21 and 29 are
    /// wire type 5, a fixed 4-byte payload.
    /// </summary>
    public const int LeaderIdFieldID = 1;
    public const int PositionXFieldID = 2;
    public const int PositionYFieldID = 3;
    public const int IsMainLeaderFieldID = 4;
    public int LeaderId { get; set; }
    public float PositionX { get; set; }
    public float PositionY { get; set; }
    public bool IsMainLeader { get; set; }

    public Formation() {}

    public static Formation Deserialize(Stream stream) {
      Formation instance = new Formation();
      Deserialize(stream, instance);
      return instance;
    }

    public static Formation DeserializeLengthDelimited(Stream stream) {
      Formation instance = new Formation();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Formation DeserializeLength(Stream stream, int length) {
      Formation instance = new Formation();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Formation Deserialize(byte[] buffer) {
      Formation instance = new Formation();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Formation Deserialize(byte[] buffer, Formation instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Formation Deserialize(Stream stream, Formation instance) {
      return Read(stream, instance, -1);
    }

    public static Formation DeserializeLengthDelimited(Stream stream, Formation instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Formation DeserializeLength(Stream stream, int length, Formation instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Read fills only the fields whose keys appear; the others keep the instance's current values.
    /// </summary>
    static Formation Read(Stream stream, Formation instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit ends the message; overshooting it means a payload crossed
        // the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is a clean finish only when no limit was given.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The 64-bit varint is truncated to int, which restores negative values that Serialize
            // sign-extended.
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 21:
            // Wire type 5 always carries exactly 4 bytes, and ReadSingle consumes them as a
            // little-endian float. The BinaryReader is not disposed, since disposing a
            // BinaryReader would also close stream.
            instance.PositionX = new BinaryReader(stream).ReadSingle();
            continue;
          case 29:
            instance.PositionY = new BinaryReader(stream).ReadSingle();
            continue;
          case 32:
            // ReadBool reads the varint payload of field 4.
            instance.IsMainLeader = pb::ProtocolParser.ReadBool(stream);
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

    public static void Serialize(Stream stream, Formation instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(21);
      // Exactly the 4 bytes of the float follow key 21, with no length prefix, as wire type 5
      // requires.
      stream.Write(BitConverter.GetBytes(instance.PositionX), 0, 4);
      stream.WriteByte(29);
      stream.Write(BitConverter.GetBytes(instance.PositionY), 0, 4);
      stream.WriteByte(32);
      // The bool is written even when false, so field 4 is always present in the output.
      pb::ProtocolParser.WriteBool(stream, instance.IsMainLeader);
    }

    public static byte[] SerializeToBytes(Formation instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
