/*
 * Holds seven activity settings and converts them to and from the protocol buffer wire format as
 * fields 1 to 7. These are an int id, two times as strings, two times as longs, an int value and a
 * string value. Read dispatches on the single-byte key, reading varints for the numeric fields and
 * length-prefixed UTF-8 for the strings, and every Deserialize overload ends there. Serialize
 * writes the fields in number order and skips any null string, so that string reads back as null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  /// <summary>
  /// Numeric properties default to 0 and strings to null. A field absent from the input keeps
  /// whatever value the instance already held.
  /// </summary>
  [global::System.Serializable]
  public class ServerActivityTimeModule {
    public const int IdFieldID = 1;
    public const int BeginTimeFieldID = 2;
    public const int EndTimeFieldID = 3;
    public const int BeginTimeLFieldID = 4;
    public const int EndTimeLFieldID = 5;
    public const int IntValueFieldID = 6;
    public const int ValueFieldID = 7;
    public int Id { get; set; }
    public string BeginTime { get; set; }
    public string EndTime { get; set; }
    public long BeginTimeL { get; set; }
    public long EndTimeL { get; set; }
    public int IntValue { get; set; }
    public string Value { get; set; }

    public ServerActivityTimeModule() {}

    public static ServerActivityTimeModule Deserialize(Stream stream) {
      ServerActivityTimeModule instance = new ServerActivityTimeModule();
      Deserialize(stream, instance);
      return instance;
    }

    public static ServerActivityTimeModule DeserializeLengthDelimited(Stream stream) {
      ServerActivityTimeModule instance = new ServerActivityTimeModule();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ServerActivityTimeModule DeserializeLength(Stream stream, int length) {
      ServerActivityTimeModule instance = new ServerActivityTimeModule();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ServerActivityTimeModule Deserialize(byte[] buffer) {
      ServerActivityTimeModule instance = new ServerActivityTimeModule();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ServerActivityTimeModule Deserialize(byte[] buffer, ServerActivityTimeModule instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ServerActivityTimeModule Deserialize(Stream stream, ServerActivityTimeModule instance) {
      return Read(stream, instance, -1);
    }

    public static ServerActivityTimeModule DeserializeLengthDelimited(Stream stream, ServerActivityTimeModule instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ServerActivityTimeModule DeserializeLength(Stream stream, int length, ServerActivityTimeModule instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ServerActivityTimeModule Read(Stream stream, ServerActivityTimeModule instance, long limit) {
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
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 18 is field 2 with wire type 2: a varint byte count followed by that many UTF-8
          // bytes.
          case 18:
            instance.BeginTime = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.EndTime = pb::ProtocolParser.ReadString(stream);
            continue;
          // Key 32 is field 4, a varint read as 64 bits and cast to long, so the full long range
          // survives. Negative values arrive sign-extended in ten bytes.
          case 32:
            instance.BeginTimeL = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.EndTimeL = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.IntValue = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 58 is 7 << 3 | 2, the string field 7.
          case 58:
            instance.Value = pb::ProtocolParser.ReadString(stream);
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

    public static void Serialize(Stream stream, ServerActivityTimeModule instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      // Null strings are left out entirely. An empty string is still written, as key 18 and a zero
      // length, and reads back as empty rather than null.
      if (instance.BeginTime != null) {
        stream.WriteByte(18);
        // The string is encoded to UTF-8 first so that WriteBytes can prefix the byte count. For
        // non-ASCII text, that count can exceed the number of characters.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.BeginTime));
      }
      if (instance.EndTime != null) {
        stream.WriteByte(26);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.EndTime));
      }
      // BeginTimeL, EndTimeL and IntValue are always written, including when they are 0.
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BeginTimeL);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EndTimeL);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.IntValue);
      if (instance.Value != null) {
        stream.WriteByte(58);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Value));
      }
    }

    public static byte[] SerializeToBytes(ServerActivityTimeModule instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
