/*
 * Reads and writes a message of two integer fields, Capability and Spell, in protocol buffers wire
 * format. LeaderInfo in this document embeds it as field 9 and reads it with
 * DeserializeLengthDelimited, which bounds the private Read loop to the prefixed length. The other
 * Deserialize overloads call Read either unbounded or with a length the caller gives. Serialize
 * always emits both varints.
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
  public class LeaderAtkProp {
    /// <summary>
    /// The key bytes in Read and Serialize are worked out from these numbers by hand: Capability,
    /// field 1, is key 8, and Spell, field 2, is key 16.
    /// </summary>
    public const int CapabilityFieldID = 1;
    public const int SpellFieldID = 2;
    public int Capability { get; set; }
    public int Spell { get; set; }

    public LeaderAtkProp() {}

    public static LeaderAtkProp Deserialize(Stream stream) {
      LeaderAtkProp instance = new LeaderAtkProp();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeaderAtkProp DeserializeLengthDelimited(Stream stream) {
      LeaderAtkProp instance = new LeaderAtkProp();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeaderAtkProp DeserializeLength(Stream stream, int length) {
      LeaderAtkProp instance = new LeaderAtkProp();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeaderAtkProp Deserialize(byte[] buffer) {
      LeaderAtkProp instance = new LeaderAtkProp();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeaderAtkProp Deserialize(byte[] buffer, LeaderAtkProp instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// A limit of -1 makes Read consume the stream to its end. The stream must therefore hold
    /// exactly this message and nothing after it.
    /// </summary>
    public static LeaderAtkProp Deserialize(Stream stream, LeaderAtkProp instance) {
      return Read(stream, instance, -1);
    }

    public static LeaderAtkProp DeserializeLengthDelimited(Stream stream, LeaderAtkProp instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeaderAtkProp DeserializeLength(Stream stream, int length, LeaderAtkProp instance) {
      // The limit is an absolute position: at Position 20 with length 6, Read stops at 26.
      return Read(stream, instance, stream.Position + length);
    }

    static LeaderAtkProp Read(Stream stream, LeaderAtkProp instance, long limit) {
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
          // Reaching the end of the stream before a given limit means the body is truncated.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.Capability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Spell = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys other than 8 and 16 may span several bytes. ReadKey finishes decoding them from
            // this first byte, and SkipKey drops the value according to its wire type.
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

    public static void Serialize(Stream stream, LeaderAtkProp instance) {
      // No field is left out for being zero, so a default instance serializes to 08 00 10 00.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Capability);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Spell);
    }

    public static byte[] SerializeToBytes(LeaderAtkProp instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
