/*
 * Encodes and decodes a message carrying two integers, a leader id and a blood value, in the
 * Protocol Buffers wire format through the SilentOrbit parser helpers. Every public Deserialize
 * overload creates or takes an instance and ends in Read. The overloads differ only in the byte
 * limit they pass: -1 for a whole stream, a varint length prefix, or a length the caller gives.
 * Serialize writes both fields as varints in field order, and SerializeToBytes collects that
 * output from a memory stream.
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
  public class InfiniteCityBattleLeader {
    /// <summary>
    /// A wire key is the field number shifted left three bits plus the wire type, so field 1 as a
    /// varint (type 0) is key 8 and field 2 is key 16; these are the bytes Read tests and Serialize
    /// writes.
    /// </summary>
    public const int LeaderIdFieldID = 1;
    public const int BloodFieldID = 2;
    public int LeaderId { get; set; }
    public int Blood { get; set; }

    public InfiniteCityBattleLeader() {}

    public static InfiniteCityBattleLeader Deserialize(Stream stream) {
      InfiniteCityBattleLeader instance = new InfiniteCityBattleLeader();
      Deserialize(stream, instance);
      return instance;
    }

    public static InfiniteCityBattleLeader DeserializeLengthDelimited(Stream stream) {
      InfiniteCityBattleLeader instance = new InfiniteCityBattleLeader();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static InfiniteCityBattleLeader DeserializeLength(Stream stream, int length) {
      InfiniteCityBattleLeader instance = new InfiniteCityBattleLeader();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static InfiniteCityBattleLeader Deserialize(byte[] buffer) {
      InfiniteCityBattleLeader instance = new InfiniteCityBattleLeader();
      // The memory stream is disposed once Read returns; the instance it filled stays valid.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static InfiniteCityBattleLeader Deserialize(byte[] buffer, InfiniteCityBattleLeader instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static InfiniteCityBattleLeader Deserialize(Stream stream, InfiniteCityBattleLeader instance) {
      return Read(stream, instance, -1);
    }

    public static InfiniteCityBattleLeader DeserializeLengthDelimited(Stream stream, InfiniteCityBattleLeader instance) {
      // The prefix counts only the bytes after itself, so adding the position reached after
      // reading it gives an absolute end; a prefix of 4 read from offset 0 leaves Position at 1
      // and sets the limit to 5.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static InfiniteCityBattleLeader DeserializeLength(Stream stream, int length, InfiniteCityBattleLeader instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static InfiniteCityBattleLeader Read(Stream stream, InfiniteCityBattleLeader instance, long limit) {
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
            // Values are written as 64-bit varints of the sign-extended int, so truncating the
            // 64-bit result back to int restores negatives; -1 travels as ten bytes and comes back
            // as -1.
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Blood = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, InfiniteCityBattleLeader instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Blood);
    }

    public static byte[] SerializeToBytes(InfiniteCityBattleLeader instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
