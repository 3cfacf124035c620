/*
 * Carries two boolean flags and two integers as protocol buffer fields 1 to 4, converting them
 * both ways. The Deserialize overloads differ only in how the instance is obtained and where
 * reading must stop; all of them end in Read. Read decodes bools with ReadBool and ints as
 * varints, and skips unknown keys. Serialize writes all four fields in order, whatever their
 * values.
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
  public class TaskStateChangeS2C {
    /// <summary>
    /// The key bytes are 8, 16, 24 and 32 for fields 1 to 4. All four use the varint wire type,
    /// which the bool fields share with the int fields.
    /// </summary>
    public const int Get12StrengthRewardFieldID = 1;
    public const int Get18StrengthRewardFieldID = 2;
    public const int CompositionEquipMaxQualityFieldID = 3;
    public const int UpgradeEquipMaxLvFieldID = 4;
    /// <summary>
    /// The bool fields are false on a fresh instance and change only when their keys are read.
    /// </summary>
    public bool Get12StrengthReward { get; set; }
    public bool Get18StrengthReward { get; set; }
    public int CompositionEquipMaxQuality { get; set; }
    public int UpgradeEquipMaxLv { get; set; }

    public TaskStateChangeS2C() {}

    public static TaskStateChangeS2C Deserialize(Stream stream) {
      TaskStateChangeS2C instance = new TaskStateChangeS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static TaskStateChangeS2C DeserializeLengthDelimited(Stream stream) {
      TaskStateChangeS2C instance = new TaskStateChangeS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TaskStateChangeS2C DeserializeLength(Stream stream, int length) {
      TaskStateChangeS2C instance = new TaskStateChangeS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TaskStateChangeS2C Deserialize(byte[] buffer) {
      TaskStateChangeS2C instance = new TaskStateChangeS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TaskStateChangeS2C Deserialize(byte[] buffer, TaskStateChangeS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TaskStateChangeS2C Deserialize(Stream stream, TaskStateChangeS2C instance) {
      // Reads until the end of the stream; Read does not consult stream.Position when the limit is
      // -1.
      return Read(stream, instance, -1);
    }

    public static TaskStateChangeS2C DeserializeLengthDelimited(Stream stream, TaskStateChangeS2C instance) {
      // The limit is the prefix value plus the Position after the prefix, marking where this
      // message's bytes end.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TaskStateChangeS2C DeserializeLength(Stream stream, int length, TaskStateChangeS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TaskStateChangeS2C Read(Stream stream, TaskStateChangeS2C instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit is the normal end, and being past it throws.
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
        // Only the single-byte, varint-type keys of fields 1 to 4 are matched directly; everything
        // else falls to default.
        switch (keyByte) {
          case 8:
            // ReadBool decodes the value that follows key 8 into the flag.
            instance.Get12StrengthReward = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 16:
            instance.Get18StrengthReward = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 24:
            instance.CompositionEquipMaxQuality = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.UpgradeEquipMaxLv = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unmatched keys are completed by ReadKey and skipped. A decoded field number of 0
            // aborts with an exception.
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

    public static void Serialize(Stream stream, TaskStateChangeS2C instance) {
      // Every field is written even at its default, so the output always contains four keys. For
      // example, a CompositionEquipMaxQuality of 5 appears as 18 05.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteBool(stream, instance.Get12StrengthReward);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteBool(stream, instance.Get18StrengthReward);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CompositionEquipMaxQuality);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeEquipMaxLv);
    }

    public static byte[] SerializeToBytes(TaskStateChangeS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // The returned copy holds exactly the bytes Serialize wrote.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
