/*
 * Reads and writes an Id/Num pair as two protocol buffer varint fields. Read stops at end of
 * stream, or at a byte limit set by the length-based overloads. It assigns Id on key 8 and Num on
 * key 16 and skips any other field. Serialize writes both fields in that order every time, zero
 * values included, and SerializeToBytes returns them as a byte array.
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
  public class Material {
    public const int IdFieldID = 1;
    public const int NumFieldID = 2;
    public int Id { get; set; }
    public int Num { get; set; }

    public Material() {}

    public static Material Deserialize(Stream stream) {
      Material instance = new Material();
      Deserialize(stream, instance);
      return instance;
    }

    public static Material DeserializeLengthDelimited(Stream stream) {
      Material instance = new Material();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Material DeserializeLength(Stream stream, int length) {
      Material instance = new Material();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Material Deserialize(byte[] buffer) {
      Material instance = new Material();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// This overload reads into the caller's instance. Fields absent from the buffer keep their
    /// earlier values.
    /// </summary>
    public static Material Deserialize(byte[] buffer, Material instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Material Deserialize(Stream stream, Material instance) {
      return Read(stream, instance, -1);
    }

    public static Material DeserializeLengthDelimited(Stream stream, Material instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // The prefix is relative to the position after it. For example, a one-byte prefix of 4 read
      // at offset 0 gives a limit of 5.
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Material DeserializeLength(Stream stream, int length, Material instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Material Read(Stream stream, Material instance, long limit) {
      while (true)
      {
        // Reaching the limit exactly ends the record. Going beyond it throws, because a value
        // crossed the record's end.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is accepted only when unbounded (limit -1). A bounded read that runs short
        // throws.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // For example, the bytes 08 07 10 03 give Id 7 and Num 3. If a key repeats, the last
            // value wins.
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Num = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // The full key is decoded from this first byte and whatever follows it. Field 0 is
            // rejected, and other fields have their values skipped.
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

    public static void Serialize(Stream stream, Material instance) {
      stream.WriteByte(8);
      // A negative Id is sign-extended by the cast and written as ten bytes. Read's int cast keeps
      // the low 32 bits, which restores it.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Num);
    }

    /// <summary>
    /// The helper writes into a fresh MemoryStream and returns a copy of only the bytes written.
    /// </summary>
    public static byte[] SerializeToBytes(Material instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
