/*
 * Converts a nine-field record to and from protocol buffer wire format. The fields are mostly
 * integers plus an enum CityType, a string CityName and two 64-bit values. All Deserialize
 * overloads end in Read, which maps each one-byte key to its property and skips unknown keys.
 * Every key here fits in one byte because the field numbers stay at 9 or below. Serialize writes
 * all nine fields in number order, omitting only CityName when it is null.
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
  public class SimpleCountryWarCity {
    /// <summary>
    /// Field numbers 1 to 9. Each key byte in Read and Serialize is the number times eight plus the
    /// wire type, so field 4, a string, is 4*8+2 = 34 and field 9 is 72.
    /// </summary>
    public const int CenterPointIdFieldID = 1;
    public const int UidFieldID = 2;
    public const int CityTypeFieldID = 3;
    public const int CityNameFieldID = 4;
    public const int CityLevelFieldID = 5;
    public const int DurabilityFieldID = 6;
    public const int MaxDurabilityFieldID = 7;
    public const int UpgradeBeginTimeFieldID = 8;
    public const int UpgradeEndTimeFieldID = 9;
    public int CenterPointId { get; set; }
    public int Uid { get; set; }
    public CountryWarCityTypeEnum CityType { get; set; }
    public string CityName { get; set; }
    public int CityLevel { get; set; }
    public int Durability { get; set; }
    public int MaxDurability { get; set; }
    public long UpgradeBeginTime { get; set; }
    public long UpgradeEndTime { get; set; }

    public SimpleCountryWarCity() {}

    public static SimpleCountryWarCity Deserialize(Stream stream) {
      SimpleCountryWarCity instance = new SimpleCountryWarCity();
      Deserialize(stream, instance);
      return instance;
    }

    public static SimpleCountryWarCity DeserializeLengthDelimited(Stream stream) {
      SimpleCountryWarCity instance = new SimpleCountryWarCity();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SimpleCountryWarCity DeserializeLength(Stream stream, int length) {
      SimpleCountryWarCity instance = new SimpleCountryWarCity();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SimpleCountryWarCity Deserialize(byte[] buffer) {
      SimpleCountryWarCity instance = new SimpleCountryWarCity();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimpleCountryWarCity Deserialize(byte[] buffer, SimpleCountryWarCity instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimpleCountryWarCity Deserialize(Stream stream, SimpleCountryWarCity instance) {
      return Read(stream, instance, -1);
    }

    public static SimpleCountryWarCity DeserializeLengthDelimited(Stream stream, SimpleCountryWarCity instance) {
      // After the prefix is read, Position marks the body start, so a prefix of 20 with Position 3
      // after it sets the end at 23.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SimpleCountryWarCity DeserializeLength(Stream stream, int length, SimpleCountryWarCity instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SimpleCountryWarCity Read(Stream stream, SimpleCountryWarCity instance, long limit) {
      while (true)
      {
        // Reaching the limit exactly ends the record. Passing it throws, which happens when a
        // field inside runs beyond the length the prefix gave.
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
            instance.CenterPointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            // The varint is cast straight to the enum, so a number with no named member is stored
            // as is rather than rejected.
            instance.CityType = (Msg.CountryWarCityTypeEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // Key 34 is field 4 with wire type 2. ReadString reads a length prefix and builds the
            // string from that many following bytes.
            instance.CityName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 40:
            instance.CityLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.Durability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.MaxDurability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            // Key 64 is field 8 varint. The cast to long keeps all 64 bits, so values above int
            // range survive, unlike the int fields, whose casts drop the upper 32 bits.
            instance.UpgradeBeginTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.UpgradeEndTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys other than the nine above, or one of their numbers with a different wire type,
            // are decoded in full and skipped. Field number 0 throws.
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

    public static void Serialize(Stream stream, SimpleCountryWarCity instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CenterPointId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CityType);
      // A null CityName is left out entirely, so reading the output into a new instance leaves
      // CityName null, while an empty string is still written, as 22 00.
      if (instance.CityName != null) {
        stream.WriteByte(34);
        // The name is encoded as UTF-8 and WriteBytes puts its byte count before it, so a name of
        // three ASCII letters becomes 22 03 followed by those three bytes.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CityName));
      }
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CityLevel);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Durability);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxDurability);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeBeginTime);
      stream.WriteByte(72);
      // UpgradeEndTime is the last field written. The output has no terminator, so a reader stops
      // only at end of stream or at a length bound.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeEndTime);
    }

    public static byte[] SerializeToBytes(SimpleCountryWarCity instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
