/*
 * Reads and writes a protocol buffers message of three integers, each stored as a varint field.
 * Every Deserialize overload reaches Read, which assigns whichever of the three keys it meets and
 * skips all others. Serialize writes all three in field order, zeros included.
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
  public class Equip {
    /// <summary>
    /// The key bytes are the field number times eight with wire type 0, giving 8, 16 and 24 for
    /// fields 1 to 3.
    /// </summary>
    public const int LeaderIdFieldID = 1;
    public const int TypeFieldID = 2;
    public const int IdFieldID = 3;
    public int LeaderId { get; set; }
    public int Type { get; set; }
    public int Id { get; set; }

    public Equip() {}

    public static Equip Deserialize(Stream stream) {
      Equip instance = new Equip();
      Deserialize(stream, instance);
      return instance;
    }

    public static Equip DeserializeLengthDelimited(Stream stream) {
      Equip instance = new Equip();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Equip DeserializeLength(Stream stream, int length) {
      Equip instance = new Equip();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Equip Deserialize(byte[] buffer) {
      Equip instance = new Equip();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Equip Deserialize(byte[] buffer, Equip instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Equip Deserialize(Stream stream, Equip instance) {
      return Read(stream, instance, -1);
    }

    public static Equip DeserializeLengthDelimited(Stream stream, Equip instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Equip DeserializeLength(Stream stream, int length, Equip instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Equip Read(Stream stream, Equip instance, long limit) {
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
        // Fields may arrive in any order and any of them may be missing. A missing field keeps
        // whatever value the instance already had, which is 0 for a new Equip.
        switch (keyByte) {
          case 8:
            // The value is read as 64 bits and narrowed to int. A value sent as a sign-extended
            // negative comes back unchanged, and larger values lose their high bits.
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Type = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 is never valid, so seeing it means the read has lost its place in the data.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, Equip instance) {
      // The three fields are written unconditionally. For example, LeaderId 1, Type 2 and Id 3
      // encode as the six bytes 08 01 10 02 18 03.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
    }

    public static byte[] SerializeToBytes(Equip instance) {
      using (var ms = new MemoryStream())
      {
        // Serialize has no null checks here because all the fields are value types.
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
