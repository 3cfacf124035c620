/*
 * Decodes and encodes one formation record of fifteen fields, numbered 1 to 15. CountryWarPlayer
 * reads each element of its Formations list through DeserializeLengthDelimited, and writes each
 * through Serialize into a scratch stream behind a length prefix. Every field is a varint except
 * Speed, which is a 4-byte float with the fixed32 wire type. Serialize writes all fifteen fields
 * on every call, in field order.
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
  public class CountryWarSimpleFormation {
    /// <summary>
    /// Fifteen is the largest field number whose key still fits in one byte, which is why Read can
    /// switch on a single key byte for every field here.
    /// </summary>
    public const int FormationIdFieldID = 1;
    public const int UidFieldID = 2;
    public const int LeagueIdFieldID = 3;
    public const int AtkTypeFieldID = 4;
    public const int BeginPointIdFieldID = 5;
    public const int EndPointIdFieldID = 6;
    public const int CurPointIdFieldID = 7;
    public const int BeginTimeFieldID = 8;
    public const int SpeedFieldID = 9;
    public const int StateFieldID = 10;
    public const int DefendTypeFieldID = 11;
    public const int DefendObjIdFieldID = 12;
    public const int ScheduleCityIdFieldID = 13;
    public const int MainLeaderIdFieldID = 14;
    public const int PersonFieldID = 15;
    public int FormationId { get; set; }
    public int Uid { get; set; }
    public int LeagueId { get; set; }
    /// <summary>
    /// Travels on the wire as a varint of the enum's numeric value.
    /// </summary>
    public CountryWarAtkTypeEnum AtkType { get; set; }
    public int BeginPointId { get; set; }
    public int EndPointId { get; set; }
    public int CurPointId { get; set; }
    public long BeginTime { get; set; }
    public float Speed { get; set; }
    public int State { get; set; }
    public int DefendType { get; set; }
    public int DefendObjId { get; set; }
    public long ScheduleCityId { get; set; }
    public int MainLeaderId { get; set; }
    public int Person { get; set; }

    public CountryWarSimpleFormation() {}

    public static CountryWarSimpleFormation Deserialize(Stream stream) {
      CountryWarSimpleFormation instance = new CountryWarSimpleFormation();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarSimpleFormation DeserializeLengthDelimited(Stream stream) {
      CountryWarSimpleFormation instance = new CountryWarSimpleFormation();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarSimpleFormation DeserializeLength(Stream stream, int length) {
      CountryWarSimpleFormation instance = new CountryWarSimpleFormation();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarSimpleFormation Deserialize(byte[] buffer) {
      CountryWarSimpleFormation instance = new CountryWarSimpleFormation();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarSimpleFormation Deserialize(byte[] buffer, CountryWarSimpleFormation instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarSimpleFormation Deserialize(Stream stream, CountryWarSimpleFormation instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarSimpleFormation DeserializeLengthDelimited(Stream stream, CountryWarSimpleFormation instance) {
      // After the varint prefix is read, adding Position turns the relative length into the
      // absolute end offset of this formation.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarSimpleFormation DeserializeLength(Stream stream, int length, CountryWarSimpleFormation instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// A field absent from the stream keeps the instance's current value. On a fresh instance that
    /// is the type default: 0, 0f, or the enum's zero value.
    /// </summary>
    static CountryWarSimpleFormation Read(Stream stream, CountryWarSimpleFormation instance, long limit) {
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
            instance.FormationId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.LeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // The cast to the enum accepts any number, including values the enum does not name.
            instance.AtkType = (Msg.CountryWarAtkTypeEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.BeginPointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.EndPointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.CurPointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            // BeginTime and ScheduleCityId are 64-bit, so their varints are cast to long without
            // dropping any bits.
            instance.BeginTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 77 is field 9 with wire type 5 (fixed32), since 9 × 8 + 5 = 77. Exactly four bytes
          // follow it.
          case 77:
            // BinaryReader.ReadSingle reads four little-endian bytes from the stream's current
            // Position.
            instance.Speed = new BinaryReader(stream).ReadSingle();
            continue;
          case 80:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.DefendType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.DefendObjId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.ScheduleCityId = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.MainLeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 120 is 15 × 8 + 0, the last single-byte key in this message.
          case 120:
            instance.Person = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys for fields above 15 arrive as multi-byte varints; ReadKey completes them from
            // this first byte before the value is skipped.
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

    public static void Serialize(Stream stream, CountryWarSimpleFormation instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FormationId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueId);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AtkType);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BeginPointId);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EndPointId);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurPointId);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BeginTime);
      stream.WriteByte(77);
      // BitConverter.GetBytes returns the float's four bytes in the machine's byte order, and
      // exactly those four are written after key 77, with no length prefix.
      stream.Write(BitConverter.GetBytes(instance.Speed), 0, 4);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DefendType);
      stream.WriteByte(96);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DefendObjId);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ScheduleCityId);
      stream.WriteByte(112);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MainLeaderId);
      stream.WriteByte(120);
      // Person is the last field, so the encoding ends with its varint and no terminator.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Person);
    }

    /// <summary>
    /// Returns the encoded bytes for use on their own. A formation inside CountryWarPlayer goes
    /// through Serialize instead, with the parent writing its length prefix.
    /// </summary>
    public static byte[] SerializeToBytes(CountryWarSimpleFormation instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
