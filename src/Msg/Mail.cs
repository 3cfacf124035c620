/*
 * Encodes a mail record made of a long BeginTime and an int State as two protocol buffer varint
 * fields. Every Deserialize overload ends in Read, passing -1 to read to end of stream or an
 * absolute end position for bounded reads. Serialize writes both fields in field-number order,
 * zero values included. SerializeToBytes returns the result as an array.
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
  public class Mail {
    public const int BeginTimeFieldID = 1;
    public const int StateFieldID = 2;
    public long BeginTime { get; set; }
    public int State { get; set; }

    public Mail() {}

    public static Mail Deserialize(Stream stream) {
      Mail instance = new Mail();
      Deserialize(stream, instance);
      return instance;
    }

    public static Mail DeserializeLengthDelimited(Stream stream) {
      Mail instance = new Mail();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Mail DeserializeLength(Stream stream, int length) {
      Mail instance = new Mail();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Mail Deserialize(byte[] buffer) {
      Mail instance = new Mail();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// This overload merges into the given instance. Fields missing from the buffer keep their
    /// earlier values.
    /// </summary>
    public static Mail Deserialize(byte[] buffer, Mail instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Mail Deserialize(Stream stream, Mail instance) {
      return Read(stream, instance, -1);
    }

    public static Mail DeserializeLengthDelimited(Stream stream, Mail instance) {
      // The prefix gives the body length. Adding the current Position turns it into the absolute
      // end that Read compares against.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Mail DeserializeLength(Stream stream, int length, Mail instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Mail Read(Stream stream, Mail instance, long limit) {
      while (true)
      {
        // An exact match with the limit ends the record. Passing it throws, because a varint ran
        // past the record's declared end.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // A bounded read that hits end of stream early throws. An unbounded one treats it as the
        // end of the record.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Key 8 is field 1 as a varint. The unsigned value is cast back to long, so negative
            // times written as ten-byte varints come back unchanged.
            instance.BeginTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // A key whose field number is 0 is rejected because it cannot occur in valid data.
            // Other unknown fields are skipped.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, Mail instance) {
      stream.WriteByte(8);
      // For example, BeginTime 1 and State 0 serialize to the four bytes 08 01 10 00.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BeginTime);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
    }

    public static byte[] SerializeToBytes(Mail instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
