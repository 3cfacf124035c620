/*
 * Converts a world city record, three integer fields and an owner name string, to and from
 * protocol buffers wire bytes. All Deserialize overloads end in Read, which takes -1 to read until
 * the stream ends or an absolute position at which to stop. Overloads given an instance overwrite
 * only the fields found in the input. Serialize writes the integer fields unconditionally and the
 * name only when it is non-null, so a null name reads back as null.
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
  public class SimpleCountryWarWorldCity {
    /// <summary>
    /// Key bytes in Read and Serialize are id*8 plus the wire type: Id gives 8, OwnerId 16,
    /// OwnerName 3*8+2 = 26 and CurDurability 32.
    /// </summary>
    public const int IdFieldID = 1;
    public const int OwnerIdFieldID = 2;
    public const int OwnerNameFieldID = 3;
    public const int CurDurabilityFieldID = 4;
    public int Id { get; set; }
    public int OwnerId { get; set; }
    public string OwnerName { get; set; }
    public int CurDurability { get; set; }

    public SimpleCountryWarWorldCity() {}

    public static SimpleCountryWarWorldCity Deserialize(Stream stream) {
      SimpleCountryWarWorldCity instance = new SimpleCountryWarWorldCity();
      Deserialize(stream, instance);
      return instance;
    }

    public static SimpleCountryWarWorldCity DeserializeLengthDelimited(Stream stream) {
      SimpleCountryWarWorldCity instance = new SimpleCountryWarWorldCity();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SimpleCountryWarWorldCity DeserializeLength(Stream stream, int length) {
      SimpleCountryWarWorldCity instance = new SimpleCountryWarWorldCity();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SimpleCountryWarWorldCity Deserialize(byte[] buffer) {
      SimpleCountryWarWorldCity instance = new SimpleCountryWarWorldCity();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimpleCountryWarWorldCity Deserialize(byte[] buffer, SimpleCountryWarWorldCity instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimpleCountryWarWorldCity Deserialize(Stream stream, SimpleCountryWarWorldCity instance) {
      return Read(stream, instance, -1);
    }

    public static SimpleCountryWarWorldCity DeserializeLengthDelimited(Stream stream, SimpleCountryWarWorldCity instance) {
      // The limit is the position just after the length prefix plus that length, so the nested
      // read ends where the enclosing message expects.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SimpleCountryWarWorldCity DeserializeLength(Stream stream, int length, SimpleCountryWarWorldCity instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SimpleCountryWarWorldCity Read(Stream stream, SimpleCountryWarWorldCity instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit is success; overshooting means the last field claimed more
        // bytes than the region holds.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of input ends an unbounded read quietly but is an error inside a bounded
        // region.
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
            instance.OwnerId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // If field 3 appears again, the later string replaces the earlier one.
            instance.OwnerName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 32:
            instance.CurDurability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Other keys, including multi-byte ones, are decoded in full. Field 0 cannot occur in
            // valid input, so it aborts the read instead of being skipped.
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

    public static void Serialize(Stream stream, SimpleCountryWarWorldCity instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.OwnerId);
      if (instance.OwnerName != null) {
        stream.WriteByte(26);
        // The string is written as UTF-8 bytes with a length prefix, matching ReadString on the
        // way in.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.OwnerName));
      }
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurDurability);
    }

    public static byte[] SerializeToBytes(SimpleCountryWarWorldCity instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray returns only the written bytes, not the whole backing buffer.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
