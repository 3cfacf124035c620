/*
 * Encodes a map point record of thirteen scalar fields in the protocol buffers wire format via
 * SilentOrbit's ProtocolParser. Read dispatches on single key bytes from 8 to 104 in steps of 8,
 * one for each field number from 1 to 13, and skips any other key. Serialize writes all thirteen
 * fields in field-number order every time, so decoding its output sets every property. As in the
 * other messages, each Deserialize overload fills a new or supplied instance and ends in Read with
 * an end limit.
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
  public class CountryWarMapPoint {
    /// <summary>
    /// These numbers must match the key bytes in Read and Serialize. A key is the field number
    /// shifted left three bits, so field 13 gives 104.
    /// </summary>
    public const int IdFieldID = 1;
    public const int ObjTypeFieldID = 2;
    public const int UidFieldID = 3;
    public const int PlayerCityIdFieldID = 4;
    public const int WorldCityIdFieldID = 5;
    public const int ResIdFieldID = 6;
    public const int StateFieldID = 7;
    public const int StateTimeFieldID = 8;
    public const int OwnerTimeFieldID = 9;
    public const int HasStayFormationFieldID = 10;
    public const int DurabilityFieldID = 11;
    public const int MaxDurabilityFieldID = 12;
    public const int NpcHardValueFieldID = 13;
    public int Id { get; set; }
    /// <summary>
    /// Holds whatever integer arrives, since the enum cast in Read does not check that the value is
    /// a defined member.
    /// </summary>
    public CountryWarObjTypeEnum ObjType { get; set; }
    public int Uid { get; set; }
    public long PlayerCityId { get; set; }
    public int WorldCityId { get; set; }
    public int ResId { get; set; }
    public int State { get; set; }
    public long StateTime { get; set; }
    public long OwnerTime { get; set; }
    public bool HasStayFormation { get; set; }
    public int Durability { get; set; }
    public int MaxDurability { get; set; }
    public int NpcHardValue { get; set; }

    public CountryWarMapPoint() {}

    public static CountryWarMapPoint Deserialize(Stream stream) {
      CountryWarMapPoint instance = new CountryWarMapPoint();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarMapPoint DeserializeLengthDelimited(Stream stream) {
      CountryWarMapPoint instance = new CountryWarMapPoint();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarMapPoint DeserializeLength(Stream stream, int length) {
      CountryWarMapPoint instance = new CountryWarMapPoint();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarMapPoint Deserialize(byte[] buffer) {
      CountryWarMapPoint instance = new CountryWarMapPoint();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields missing from the buffer keep the supplied instance's values, so a buffer holding only
    /// some fields updates only those properties.
    /// </summary>
    public static CountryWarMapPoint Deserialize(byte[] buffer, CountryWarMapPoint instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarMapPoint Deserialize(Stream stream, CountryWarMapPoint instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarMapPoint DeserializeLengthDelimited(Stream stream, CountryWarMapPoint instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarMapPoint DeserializeLength(Stream stream, int length, CountryWarMapPoint instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarMapPoint Read(Stream stream, CountryWarMapPoint instance, long limit) {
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
        // Every field number here is below 16, so each key fits in one byte and can be matched
        // directly without decoding a varint key.
        switch (keyByte) {
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // The varint is cast straight to the enum, so wire value 2 becomes
            // (CountryWarObjTypeEnum)2.
            instance.ObjType = (Msg.CountryWarObjTypeEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // The 64-bit fields PlayerCityId, StateTime and OwnerTime cast the full varint to
            // long, so none of its bits are dropped.
            instance.PlayerCityId = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.WorldCityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.ResId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.StateTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.OwnerTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            // Key 80 is field 10 with varint wire type, and ReadBool turns that varint into the
            // flag.
            instance.HasStayFormation = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 88:
            instance.Durability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.MaxDurability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.NpcHardValue = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any key byte not matched above reaches this branch and is skipped by wire type,
            // including the multi-byte keys of field numbers 16 and up.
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

    public static void Serialize(Stream stream, CountryWarMapPoint instance) {
      // Zero values are written too, so a default point still produces thirteen keys and thirteen
      // one-byte values, 26 bytes in all.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjType);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      stream.WriteByte(32);
      // A negative long such as -1 becomes 0xFFFFFFFFFFFFFFFF and takes ten varint bytes, and
      // Read's long cast restores it.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerCityId);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.WorldCityId);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ResId);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.StateTime);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.OwnerTime);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteBool(stream, instance.HasStayFormation);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Durability);
      stream.WriteByte(96);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxDurability);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.NpcHardValue);
    }

    public static byte[] SerializeToBytes(CountryWarMapPoint instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
