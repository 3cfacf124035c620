/*
 * Carries an activity id and its begin and end times as protobuf fields 1 to 3. The Deserialize
 * overloads all reduce to Read with an end limit, and Read fills the properties from keyed fields.
 * Serialize writes the fields back in field order. The times stay as strings and are not parsed
 * here.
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
  public class NewYearActivityTime {
    public const int ActivityIdFieldID = 1;
    public const int BeginTimeFieldID = 2;
    public const int EndTimeFieldID = 3;
    public int ActivityId { get; set; }
    public string BeginTime { get; set; }
    public string EndTime { get; set; }

    public NewYearActivityTime() {}

    public static NewYearActivityTime Deserialize(Stream stream) {
      NewYearActivityTime instance = new NewYearActivityTime();
      Deserialize(stream, instance);
      return instance;
    }

    public static NewYearActivityTime DeserializeLengthDelimited(Stream stream) {
      NewYearActivityTime instance = new NewYearActivityTime();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static NewYearActivityTime DeserializeLength(Stream stream, int length) {
      NewYearActivityTime instance = new NewYearActivityTime();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static NewYearActivityTime Deserialize(byte[] buffer) {
      NewYearActivityTime instance = new NewYearActivityTime();
      // The MemoryStream starts at position 0 and no limit is passed, so Read consumes the whole
      // buffer.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// The caller's instance is filled in place and returned. Fields absent from the buffer keep
    /// whatever values it already had.
    /// </summary>
    public static NewYearActivityTime Deserialize(byte[] buffer, NewYearActivityTime instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static NewYearActivityTime Deserialize(Stream stream, NewYearActivityTime instance) {
      return Read(stream, instance, -1);
    }

    public static NewYearActivityTime DeserializeLengthDelimited(Stream stream, NewYearActivityTime instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static NewYearActivityTime DeserializeLength(Stream stream, int length, NewYearActivityTime instance) {
      // No length prefix is read here; the caller supplies the byte count. For example, Position 4
      // with length 12 stops the read at 16.
      return Read(stream, instance, stream.Position + length);
    }

    static NewYearActivityTime Read(Stream stream, NewYearActivityTime instance, long limit) {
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
          // Key 8 is field 1 as a varint. Keys 18 and 26 are fields 2 and 3 with the
          // length-delimited wire type, read as UTF-8 strings.
          case 8:
            instance.ActivityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.BeginTime = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:
            instance.EndTime = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // Key bytes the switch does not match, including multi-byte keys for larger field
            // numbers, are decoded in full and their payload is skipped. Field number 0 is never
            // valid in a key, so it stops the read instead.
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

    public static void Serialize(Stream stream, NewYearActivityTime instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityId);
      // A null string is left out entirely, while an empty string is still written as key 18 plus
      // a zero length.
      if (instance.BeginTime != null) {
        stream.WriteByte(18);
        // WriteBytes puts the UTF-8 byte count before the bytes, which is the form ReadString
        // expects.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.BeginTime));
      }
      if (instance.EndTime != null) {
        stream.WriteByte(26);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.EndTime));
      }
    }

    public static byte[] SerializeToBytes(NewYearActivityTime instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
