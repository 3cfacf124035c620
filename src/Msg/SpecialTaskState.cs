/*
 * Converts a three-field record, a bool FirstFinished, a long LastTakeFirstRewardTime and an int
 * TakedFirstRewardTimes, to and from protocol buffer bytes as fields 1, 2 and 3, all
 * varint-encoded. Every Deserialize overload ends in Read. They differ only in whether the end is
 * the stream's end (limit -1), a varint length prefix, or a length the caller gives. Read
 * dispatches on the first key byte and skips unknown fields. Serialize writes all three fields in
 * field order whatever their values.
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
  public class SpecialTaskState {
    public const int FirstFinishedFieldID = 1;
    public const int LastTakeFirstRewardTimeFieldID = 2;
    public const int TakedFirstRewardTimesFieldID = 3;
    public bool FirstFinished { get; set; }
    public long LastTakeFirstRewardTime { get; set; }
    public int TakedFirstRewardTimes { get; set; }

    public SpecialTaskState() {}

    public static SpecialTaskState Deserialize(Stream stream) {
      SpecialTaskState instance = new SpecialTaskState();
      Deserialize(stream, instance);
      return instance;
    }

    public static SpecialTaskState DeserializeLengthDelimited(Stream stream) {
      SpecialTaskState instance = new SpecialTaskState();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SpecialTaskState DeserializeLength(Stream stream, int length) {
      SpecialTaskState instance = new SpecialTaskState();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SpecialTaskState Deserialize(byte[] buffer) {
      SpecialTaskState instance = new SpecialTaskState();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SpecialTaskState Deserialize(byte[] buffer, SpecialTaskState instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SpecialTaskState Deserialize(Stream stream, SpecialTaskState instance) {
      return Read(stream, instance, -1);
    }

    public static SpecialTaskState DeserializeLengthDelimited(Stream stream, SpecialTaskState instance) {
      // This path relies on stream.Position after the prefix has been read, so the stream must be
      // able to report its position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SpecialTaskState DeserializeLength(Stream stream, int length, SpecialTaskState instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SpecialTaskState Read(Stream stream, SpecialTaskState instance, long limit) {
      while (true)
      {
        // The limit check runs before each key, so a zero-length message returns an instance with
        // all properties at their defaults.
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
        // Key bytes 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. A known field number
        // sent with another wire type, for example 10 for field 1 as length-delimited, falls to
        // default and is skipped instead of assigned.
        switch (keyByte) {
          case 8:
            instance.FirstFinished = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 16:
            // The varint is read unsigned and then cast, so negative times written by Serialize
            // come back with their sign intact.
            instance.LastTakeFirstRewardTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.TakedFirstRewardTimes = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // ReadKey may consume further bytes when the key needs more than one, as with field
            // numbers of 16 or higher. SkipKey then discards the value by its wire type.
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

    public static void Serialize(Stream stream, SpecialTaskState instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteBool(stream, instance.FirstFinished);
      stream.WriteByte(16);
      // Casting long to ulong keeps the bit pattern, so a time of 0 is written as the key byte
      // followed by a single 00 byte.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastTakeFirstRewardTime);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TakedFirstRewardTimes);
    }

    public static byte[] SerializeToBytes(SpecialTaskState instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
