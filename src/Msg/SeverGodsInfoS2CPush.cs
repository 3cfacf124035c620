/*
 * Converts a message to and from protocol buffer wire format. It has an integer Schedule, a
 * boolean IsRewardGet and a repeated integer list SevenGodsId. All Deserialize overloads end in
 * Read, which makes sure the list exists and then appends one value for each key 24 it meets. So
 * reading into an instance that already holds values extends its list rather than replacing it.
 * Serialize writes both scalars every time and emits the list as one key and varint per element.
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
  public class SeverGodsInfoS2CPush {
    public const int ScheduleFieldID = 1;
    public const int IsRewardGetFieldID = 2;
    public const int SevenGodsIdFieldID = 3;
    public int Schedule { get; set; }
    public bool IsRewardGet { get; set; }
    /// <summary>
    /// The constructor leaves this null. Read creates it, and Serialize treats null the same as
    /// empty by writing no entries.
    /// </summary>
    public List<int> SevenGodsId { get; set; }

    public SeverGodsInfoS2CPush() {}

    public static SeverGodsInfoS2CPush Deserialize(Stream stream) {
      SeverGodsInfoS2CPush instance = new SeverGodsInfoS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static SeverGodsInfoS2CPush DeserializeLengthDelimited(Stream stream) {
      SeverGodsInfoS2CPush instance = new SeverGodsInfoS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SeverGodsInfoS2CPush DeserializeLength(Stream stream, int length) {
      SeverGodsInfoS2CPush instance = new SeverGodsInfoS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SeverGodsInfoS2CPush Deserialize(byte[] buffer) {
      SeverGodsInfoS2CPush instance = new SeverGodsInfoS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SeverGodsInfoS2CPush Deserialize(byte[] buffer, SeverGodsInfoS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SeverGodsInfoS2CPush Deserialize(Stream stream, SeverGodsInfoS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static SeverGodsInfoS2CPush DeserializeLengthDelimited(Stream stream, SeverGodsInfoS2CPush instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SeverGodsInfoS2CPush DeserializeLength(Stream stream, int length, SeverGodsInfoS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SeverGodsInfoS2CPush Read(Stream stream, SeverGodsInfoS2CPush instance, long limit) {
      // The list is created before the loop so a message with no field 3 still yields an empty,
      // non-null list.
      if (instance.SevenGodsId == null)
        instance.SevenGodsId = new List<int>();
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
            // Key 8 is field 1 varint. Casting the ulong to int keeps the low 32 bits, so a
            // negative Schedule written by Serialize reads back unchanged.
            instance.Schedule = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.IsRewardGet = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 24:
            // Only the unpacked encoding is collected here. Field 3 arriving with wire type 2 has
            // key byte 26, reaches the default branch and is skipped.
            instance.SevenGodsId.Add((int)pb::ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(Stream stream, SeverGodsInfoS2CPush instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Schedule);
      stream.WriteByte(16);
      // IsRewardGet uses key 16, field 2 varint. False is still written, so a default instance
      // encodes as 08 00 10 00.
      pb::ProtocolParser.WriteBool(stream, instance.IsRewardGet);
      if (instance.SevenGodsId != null) {
        foreach (var element in instance.SevenGodsId) {
          // Each element carries its own key, so a list [4, 7] becomes 18 04 18 07, and Read adds
          // them back in the same order.
          stream.WriteByte(24);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(SeverGodsInfoS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
