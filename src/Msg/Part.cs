/*
 * Converts Part objects, two integers Id and Num stored as varint fields 1 and 2, to and from
 * protocol buffer wire format; the Deserialize overloads differ only in how they set the end limit
 * passed to Read.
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
  public class Part {
    public const int IdFieldID = 1;
    /// <summary>
    /// Field 2 with varint wire type makes key byte 2*8+0 = 16, the value matched in Read and
    /// written in Serialize.
    /// </summary>
    public const int NumFieldID = 2;
    public int Id { get; set; }
    public int Num { get; set; }

    public Part() {}

    public static Part Deserialize(Stream stream) {
      Part instance = new Part();
      Deserialize(stream, instance);
      return instance;
    }

    public static Part DeserializeLengthDelimited(Stream stream) {
      Part instance = new Part();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Part DeserializeLength(Stream stream, int length) {
      Part instance = new Part();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Part Deserialize(byte[] buffer) {
      Part instance = new Part();
      // Without a limit, Read stops at the end of the buffer, so any trailing bytes would be
      // parsed as further Part fields.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Part Deserialize(byte[] buffer, Part instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Part Deserialize(Stream stream, Part instance) {
      return Read(stream, instance, -1);
    }

    public static Part DeserializeLengthDelimited(Stream stream, Part instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Part DeserializeLength(Stream stream, int length, Part instance) {
      // The limit is the current position plus length, so a length of 4 starting at position 20
      // stops reading at 24.
      return Read(stream, instance, stream.Position + length);
    }

    static Part Read(Stream stream, Part instance, long limit) {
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
          case 16:
            // Num is read as a 64-bit varint and truncated to int, so a negative value written by
            // Serialize comes back unchanged.
            instance.Num = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // An unknown field is consumed and discarded, so data written with extra fields still
            // parses but those fields are dropped.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, Part instance) {
      // Both fields are always written, in field order, so every encoded Part is at least four
      // bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Num);
    }

    public static byte[] SerializeToBytes(Part instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
