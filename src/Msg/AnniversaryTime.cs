/*
 * Reads and writes a pair of optional strings as protocol buffer fields 1 and 2. The Deserialize
 * overloads differ only in how they bound the input, and all of them reach Read, which assigns
 * each string as it meets it. Serialize writes each non-null string as UTF-8 bytes after its tag.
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
  public class AnniversaryTime {
    public const int BeginTimeFieldID = 1;
    public const int EndTimeFieldID = 2;
    public string BeginTime { get; set; }
    public string EndTime { get; set; }

    public AnniversaryTime() {}

    public static AnniversaryTime Deserialize(Stream stream) {
      AnniversaryTime instance = new AnniversaryTime();
      Deserialize(stream, instance);
      return instance;
    }

    public static AnniversaryTime DeserializeLengthDelimited(Stream stream) {
      AnniversaryTime instance = new AnniversaryTime();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static AnniversaryTime DeserializeLength(Stream stream, int length) {
      AnniversaryTime instance = new AnniversaryTime();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static AnniversaryTime Deserialize(byte[] buffer) {
      AnniversaryTime instance = new AnniversaryTime();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryTime Deserialize(byte[] buffer, AnniversaryTime instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryTime Deserialize(Stream stream, AnniversaryTime instance) {
      return Read(stream, instance, -1);
    }

    public static AnniversaryTime DeserializeLengthDelimited(Stream stream, AnniversaryTime instance) {
      // The length prefix plus the position right after it gives the absolute offset where this
      // message stops, so Read halts there even when more bytes follow in the stream.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static AnniversaryTime DeserializeLength(Stream stream, int length, AnniversaryTime instance) {
      // The end is computed from the stream's current Position, so the stream must report
      // Position. A length of 0 makes Read return the instance untouched.
      return Read(stream, instance, stream.Position + length);
    }

    static AnniversaryTime Read(Stream stream, AnniversaryTime instance, long limit) {
      while (true)
      {
        // With a limit set, the loop ends cleanly only when the position lands exactly on it.
        // Overshooting means a string length ran past the message boundary.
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
          // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. If a field repeats in
          // the input, the later string overwrites the earlier one.
          case 10:
            instance.BeginTime = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.EndTime = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // Keys for other fields are decoded in full and their values skipped, so only fields 1
            // and 2 affect the instance.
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

    public static void Serialize(Stream stream, AnniversaryTime instance) {
      // A null string is left out entirely, so the reading side leaves that property as it was. A
      // non-null string, even an empty one, is written with its tag.
      if (instance.BeginTime != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.BeginTime));
      }
      if (instance.EndTime != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.EndTime));
      }
    }

    public static byte[] SerializeToBytes(AnniversaryTime instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
