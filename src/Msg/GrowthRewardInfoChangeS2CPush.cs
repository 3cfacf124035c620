/*
 * Encodes and decodes a message holding one integer id and a repeated list of integer levels in
 * protocol buffer form. Read makes sure the list exists before its loop, then appends one entry
 * for each key byte 16. Serialize writes the id, followed by one key-and-varint pair per list
 * element. Because reads append rather than replace, deserializing twice into the same instance
 * concatenates both lists. All Deserialize overloads pass either no limit or an end position to
 * Read.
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
  public class GrowthRewardInfoChangeS2CPush {
    public const int GrowthThingIdFieldID = 1;
    public const int TakedGrowthRewardLevelFieldID = 2;
    public int GrowthThingId { get; set; }
    /// <summary>
    /// Repeated field 2. It is null until Read or a caller sets it, and it is not null after Read
    /// returns.
    /// </summary>
    public List<int> TakedGrowthRewardLevel { get; set; }

    public GrowthRewardInfoChangeS2CPush() {}

    public static GrowthRewardInfoChangeS2CPush Deserialize(Stream stream) {
      GrowthRewardInfoChangeS2CPush instance = new GrowthRewardInfoChangeS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static GrowthRewardInfoChangeS2CPush DeserializeLengthDelimited(Stream stream) {
      GrowthRewardInfoChangeS2CPush instance = new GrowthRewardInfoChangeS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GrowthRewardInfoChangeS2CPush DeserializeLength(Stream stream, int length) {
      GrowthRewardInfoChangeS2CPush instance = new GrowthRewardInfoChangeS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GrowthRewardInfoChangeS2CPush Deserialize(byte[] buffer) {
      GrowthRewardInfoChangeS2CPush instance = new GrowthRewardInfoChangeS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GrowthRewardInfoChangeS2CPush Deserialize(byte[] buffer, GrowthRewardInfoChangeS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GrowthRewardInfoChangeS2CPush Deserialize(Stream stream, GrowthRewardInfoChangeS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static GrowthRewardInfoChangeS2CPush DeserializeLengthDelimited(Stream stream, GrowthRewardInfoChangeS2CPush instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GrowthRewardInfoChangeS2CPush DeserializeLength(Stream stream, int length, GrowthRewardInfoChangeS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GrowthRewardInfoChangeS2CPush Read(Stream stream, GrowthRewardInfoChangeS2CPush instance, long limit) {
      // The list is created here so that the Add under case 16 always has a target. An existing
      // list is kept and extended.
      if (instance.TakedGrowthRewardLevel == null)
        instance.TakedGrowthRewardLevel = new List<int>();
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
            // Later occurrences of field 1 overwrite earlier ones, so only the last value is kept.
            instance.GrowthThingId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Each element arrives with its own key, so levels [1, 2] come in as 10 01 10 02 and
            // are added in that order. Duplicates are kept.
            instance.TakedGrowthRewardLevel.Add((int)pb::ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(Stream stream, GrowthRewardInfoChangeS2CPush instance) {
      stream.WriteByte(8);
      // The id is written even when it is 0. GrowthThingId 5 with levels [1, 2] serializes to 08
      // 05 10 01 10 02.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GrowthThingId);
      // A null list writes nothing for field 2, and so does an empty one. Both read back as an
      // empty list.
      if (instance.TakedGrowthRewardLevel != null) {
        foreach (var element in instance.TakedGrowthRewardLevel) {
          stream.WriteByte(16);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(GrowthRewardInfoChangeS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
