/*
 * Converts a record of four integers, Id, Level, FormationType and CrossType, to and from the
 * protocol buffers wire format. Deserialize overloads funnel into Read, which reads to the end of
 * the stream when the limit is -1 and otherwise up to an absolute end position. Serialize writes
 * all four fields in field-number order, each as a one-byte key followed by a varint.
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
  public class GhostMonster {
    /// <summary>
    /// Each key byte is field &lt;&lt; 3 with varint wire type 0, so fields 1 to 4 use keys 8, 16,
    /// 24 and 32.
    /// </summary>
    public const int IdFieldID = 1;
    public const int LevelFieldID = 2;
    public const int FormationTypeFieldID = 3;
    public const int CrossTypeFieldID = 4;
    public int Id { get; set; }
    public int Level { get; set; }
    public int FormationType { get; set; }
    public int CrossType { get; set; }

    public GhostMonster() {}

    public static GhostMonster Deserialize(Stream stream) {
      GhostMonster instance = new GhostMonster();
      Deserialize(stream, instance);
      return instance;
    }

    public static GhostMonster DeserializeLengthDelimited(Stream stream) {
      GhostMonster instance = new GhostMonster();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GhostMonster DeserializeLength(Stream stream, int length) {
      GhostMonster instance = new GhostMonster();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GhostMonster Deserialize(byte[] buffer) {
      GhostMonster instance = new GhostMonster();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GhostMonster Deserialize(byte[] buffer, GhostMonster instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GhostMonster Deserialize(Stream stream, GhostMonster instance) {
      return Read(stream, instance, -1);
    }

    public static GhostMonster DeserializeLengthDelimited(Stream stream, GhostMonster instance) {
      // The relative prefix plus Position gives the absolute offset where this record ends inside
      // an outer message.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GhostMonster DeserializeLength(Stream stream, int length, GhostMonster instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GhostMonster Read(Stream stream, GhostMonster instance, long limit) {
      while (true)
      {
        // A read ending exactly on the limit is complete, and going past it is rejected.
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
        // Fields may arrive in any order. A field seen twice keeps its last value, and a missing
        // field keeps whatever the instance already held.
        switch (keyByte) {
          case 8:
            // Each varint is read as 64 bits and truncated to int, which restores negative values
            // that Serialize wrote as ten bytes.
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.FormationType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CrossType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Other keys, including unknown or multi-byte ones, are decoded and skipped, and field
            // 0 means the data is corrupt.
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

    public static void Serialize(Stream stream, GhostMonster instance) {
      // Zero values are still written, so this record always takes at least eight bytes: one key
      // byte and at least one varint byte for each of the four fields.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FormationType);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossType);
    }

    public static byte[] SerializeToBytes(GhostMonster instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
