/*
 * Carries three integers, MemberId, GiftId and Level, and converts them to and from protocol
 * buffer bytes. Every Deserialize overload reaches Read, which matches one key byte per field and
 * skips anything else. Read stops at the given limit or at the end of the stream. Serialize always
 * writes all three fields, in field-number order.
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
  public class TalentInfo {
    /// <summary>
    /// Field numbers 1, 2 and 3 with varint wire type give the key bytes 8, 16 and 24.
    /// </summary>
    public const int MemberIdFieldID = 1;
    public const int GiftIdFieldID = 2;
    public const int LevelFieldID = 3;
    public int MemberId { get; set; }
    public int GiftId { get; set; }
    public int Level { get; set; }

    public TalentInfo() {}

    public static TalentInfo Deserialize(Stream stream) {
      TalentInfo instance = new TalentInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static TalentInfo DeserializeLengthDelimited(Stream stream) {
      TalentInfo instance = new TalentInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TalentInfo DeserializeLength(Stream stream, int length) {
      TalentInfo instance = new TalentInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TalentInfo Deserialize(byte[] buffer) {
      TalentInfo instance = new TalentInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TalentInfo Deserialize(byte[] buffer, TalentInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TalentInfo Deserialize(Stream stream, TalentInfo instance) {
      // A limit of -1 disables the bound, so reading continues until the stream reports its end.
      return Read(stream, instance, -1);
    }

    public static TalentInfo DeserializeLengthDelimited(Stream stream, TalentInfo instance) {
      // For example, a prefix of 7 whose reading leaves Position at 1 gives a limit of 8, covering
      // exactly the seven body bytes that follow.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TalentInfo DeserializeLength(Stream stream, int length, TalentInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TalentInfo Read(Stream stream, TalentInfo instance, long limit) {
      while (true)
      {
        // Exceeding the limit means a value ran past the declared length, which is treated as an
        // error rather than as the end.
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
        // A field seen more than once keeps its last value, and fields not seen keep their earlier
        // value.
        switch (keyByte) {
          case 8:
            instance.MemberId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.GiftId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other key is decoded starting from this first byte, then its value is skipped.
            // Field 0 is rejected.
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

    public static void Serialize(Stream stream, TalentInfo instance) {
      // Zero values are still written. For example, MemberId 1, GiftId 2 and Level 300 produce 08
      // 01 10 02 18 AC 02, with 300 taking two varint bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GiftId);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
    }

    public static byte[] SerializeToBytes(TalentInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
