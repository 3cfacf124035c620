/*
 * Serializes a record of PointId, State and EndTime as protocol buffer varint fields 1, 2 and 3,
 * and reads it back. The public Deserialize overloads only choose where reading stops before
 * handing off to Read: the end of the stream, an end computed from a leading length prefix, or one
 * computed from a given length. Read fills the properties as their keys appear, in any order, and
 * ignores other fields. Serialize emits all three every time.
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
  public class StanObj {
    public const int PointIdFieldID = 1;
    public const int StateFieldID = 2;
    public const int EndTimeFieldID = 3;
    public int PointId { get; set; }
    public int State { get; set; }
    public long EndTime { get; set; }

    public StanObj() {}

    /// <summary>
    /// Creates a new instance, so any field missing from the stream stays at 0.
    /// </summary>
    public static StanObj Deserialize(Stream stream) {
      StanObj instance = new StanObj();
      Deserialize(stream, instance);
      return instance;
    }

    public static StanObj DeserializeLengthDelimited(Stream stream) {
      StanObj instance = new StanObj();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static StanObj DeserializeLength(Stream stream, int length) {
      StanObj instance = new StanObj();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static StanObj Deserialize(byte[] buffer) {
      StanObj instance = new StanObj();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StanObj Deserialize(byte[] buffer, StanObj instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StanObj Deserialize(Stream stream, StanObj instance) {
      return Read(stream, instance, -1);
    }

    public static StanObj DeserializeLengthDelimited(Stream stream, StanObj instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static StanObj DeserializeLength(Stream stream, int length, StanObj instance) {
      // The caller supplies the byte count, so no prefix is read. A length of 10 read from
      // position 20 stops at 30.
      return Read(stream, instance, stream.Position + length);
    }

    static StanObj Read(Stream stream, StanObj instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // ReadByte returning -1 means end of stream. Without a limit, that ends the message; with
        // one, it means the data was cut short.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.PointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // State is stored as an int, so varint values outside int range are truncated by the
            // cast rather than rejected.
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.EndTime = (long)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, StanObj instance) {
      stream.WriteByte(8);
      // Example: PointId 3, State 1 and EndTime 0 serialize to the six bytes 08 03 10 01 18 00.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PointId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EndTime);
    }

    public static byte[] SerializeToBytes(StanObj instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
