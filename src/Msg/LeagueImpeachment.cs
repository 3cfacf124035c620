/*
 * Carries a single 64-bit time value, ImpeachmentTime, in the protocol buffers wire format. The
 * Deserialize overloads all reach Read, which fills the instance until a byte limit or end of
 * stream. Serialize writes field 1 unconditionally.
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
  public class LeagueImpeachment {
    /// <summary>
    /// Key byte 8 stands for field 1 with varint wire type.
    /// </summary>
    public const int ImpeachmentTimeFieldID = 1;
    public long ImpeachmentTime { get; set; }

    public LeagueImpeachment() {}

    public static LeagueImpeachment Deserialize(Stream stream) {
      LeagueImpeachment instance = new LeagueImpeachment();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueImpeachment DeserializeLengthDelimited(Stream stream) {
      LeagueImpeachment instance = new LeagueImpeachment();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueImpeachment DeserializeLength(Stream stream, int length) {
      LeagueImpeachment instance = new LeagueImpeachment();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueImpeachment Deserialize(byte[] buffer) {
      LeagueImpeachment instance = new LeagueImpeachment();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueImpeachment Deserialize(byte[] buffer, LeagueImpeachment instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueImpeachment Deserialize(Stream stream, LeagueImpeachment instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueImpeachment DeserializeLengthDelimited(Stream stream, LeagueImpeachment instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueImpeachment DeserializeLength(Stream stream, int length, LeagueImpeachment instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Any field other than key 8 is skipped, so bytes from a newer layout still parse. When a
    /// limit is set, Read must land on it exactly.
    /// </summary>
    static LeagueImpeachment Read(Stream stream, LeagueImpeachment instance, long limit) {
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
            // The value is read as an unsigned 64-bit varint and reinterpreted as signed, so
            // negative times round-trip through their two's complement bits.
            instance.ImpeachmentTime = (long)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, LeagueImpeachment instance) {
      // Written even when zero. For example, ImpeachmentTime 300 serializes to the bytes 8, 172,
      // 2: the key, then 300 as a varint, with low seven bits 44 plus the continuation bit giving
      // 172, then 2.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ImpeachmentTime);
    }

    /// <summary>
    /// The result holds only the written bytes, so a zero time gives the two bytes 8 and 0.
    /// </summary>
    public static byte[] SerializeToBytes(LeagueImpeachment instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
