/*
 * Converts a record of five integer fields and one flag to and from protocol buffers wire bytes.
 * The Deserialize overloads differ only in where reading stops: at end of stream, after a varint
 * length prefix, or after a length the caller gives. Each overload carries that stopping point
 * into Read as a limit position. Read fills fields by matching one-byte keys, and Serialize writes
 * all six fields every time, so its output holds every key exactly once.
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
  public class SoulCalibur {
    /// <summary>
    /// Ids 1 to 6 are all varint fields, so their keys are id*8: 8, 16, 24, 32, 40 and 48, the
    /// values both Read and Serialize use.
    /// </summary>
    public const int IdFieldID = 1;
    public const int TypeFieldID = 2;
    public const int LevelFieldID = 3;
    public const int ExpFieldID = 4;
    public const int LeaderIdFieldID = 5;
    public const int IsProtectFieldID = 6;
    public int Id { get; set; }
    public int Type { get; set; }
    public int Level { get; set; }
    public int Exp { get; set; }
    public int LeaderId { get; set; }
    public bool IsProtect { get; set; }

    public SoulCalibur() {}

    public static SoulCalibur Deserialize(Stream stream) {
      SoulCalibur instance = new SoulCalibur();
      Deserialize(stream, instance);
      return instance;
    }

    public static SoulCalibur DeserializeLengthDelimited(Stream stream) {
      SoulCalibur instance = new SoulCalibur();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SoulCalibur DeserializeLength(Stream stream, int length) {
      SoulCalibur instance = new SoulCalibur();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SoulCalibur Deserialize(byte[] buffer) {
      SoulCalibur instance = new SoulCalibur();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields not in the buffer keep the values already in instance, so pass a fresh object to
    /// avoid mixing two records.
    /// </summary>
    public static SoulCalibur Deserialize(byte[] buffer, SoulCalibur instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SoulCalibur Deserialize(Stream stream, SoulCalibur instance) {
      return Read(stream, instance, -1);
    }

    public static SoulCalibur DeserializeLengthDelimited(Stream stream, SoulCalibur instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SoulCalibur DeserializeLength(Stream stream, int length, SoulCalibur instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SoulCalibur Read(Stream stream, SoulCalibur instance, long limit) {
      while (true)
      {
        // A limit of -1 from the unbounded overloads skips this check; otherwise the read must
        // land exactly on the limit.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // An early end of input is an error only when a length promised more bytes.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Type = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.Exp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            // Key 48 is field 6 with the varint wire type, decoded as a boolean.
            instance.IsProtect = pb::ProtocolParser.ReadBool(stream);
            continue;
          default: {
            // Keys not listed, such as those of fields this type does not define, are parsed and
            // their payload is skipped by wire type.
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

    public static void Serialize(Stream stream, SoulCalibur instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Exp);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(48);
      // IsProtect is written even when false, so Read always finds key 48 in output from this
      // type.
      pb::ProtocolParser.WriteBool(stream, instance.IsProtect);
    }

    public static byte[] SerializeToBytes(SoulCalibur instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies just the written bytes into a new array.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
