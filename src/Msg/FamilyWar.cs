/*
 * Encodes and decodes a protocol buffer message holding one 64-bit value, FamilyWarOpenTime, as
 * field 1. Each Deserialize overload builds or receives an instance and passes it to Read. Read
 * gets either -1 (read to end of stream) or an absolute end position. Serialize always writes the
 * field, so even a zero value takes two bytes: key 8 and a single 0 varint byte.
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
  public class FamilyWar {
    public const int FamilyWarOpenTimeFieldID = 1;
    /// <summary>
    /// Sent as a varint under key byte 8 (field 1, wire type 0). A zero value and a missing field
    /// both read back as 0.
    /// </summary>
    public long FamilyWarOpenTime { get; set; }

    public FamilyWar() {}

    public static FamilyWar Deserialize(Stream stream) {
      FamilyWar instance = new FamilyWar();
      Deserialize(stream, instance);
      return instance;
    }

    public static FamilyWar DeserializeLengthDelimited(Stream stream) {
      FamilyWar instance = new FamilyWar();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FamilyWar DeserializeLength(Stream stream, int length) {
      FamilyWar instance = new FamilyWar();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FamilyWar Deserialize(byte[] buffer) {
      FamilyWar instance = new FamilyWar();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FamilyWar Deserialize(byte[] buffer, FamilyWar instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FamilyWar Deserialize(Stream stream, FamilyWar instance) {
      return Read(stream, instance, -1);
    }

    public static FamilyWar DeserializeLengthDelimited(Stream stream, FamilyWar instance) {
      // The length prefix plus the position after it gives the end of this message. For example,
      // prefix 3 with Position then at 20 yields a limit of 23.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FamilyWar DeserializeLength(Stream stream, int length, FamilyWar instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FamilyWar Read(Stream stream, FamilyWar instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit ends the message; going past it means the last value ran
        // over the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Reaching end of stream counts as a clean finish only when no limit was set.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Reading as ulong and casting to long restores negative values that Serialize
            // sign-extended into ten bytes.
            instance.FamilyWarOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown keys are parsed and their payloads skipped. Field number 0 is never valid,
            // so it is treated as a corrupt stream.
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

    public static void Serialize(Stream stream, FamilyWar instance) {
      stream.WriteByte(8);
      // The cast to ulong keeps all 64 bits, so any long round-trips through Read unchanged.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FamilyWarOpenTime);
    }

    public static byte[] SerializeToBytes(FamilyWar instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
