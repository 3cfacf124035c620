/*
 * Carries a city name, a CountryWarCityTypeEnum value and a point id, and maps them to protocol
 * buffer fields 1 to 3. All the static Deserialize overloads reach Read with either no end limit
 * (-1) or an absolute stream position. Serialize writes the fields in number order, and
 * SerializeToBytes collects that output into an array.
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
  public class CreateCity {
    public const int CityNameFieldID = 1;
    public const int CityTypeFieldID = 2;
    public const int PointIdFieldID = 3;
    public string CityName { get; set; }
    public CountryWarCityTypeEnum CityType { get; set; }
    public int PointId { get; set; }

    public CreateCity() {}

    public static CreateCity Deserialize(Stream stream) {
      CreateCity instance = new CreateCity();
      Deserialize(stream, instance);
      return instance;
    }

    public static CreateCity DeserializeLengthDelimited(Stream stream) {
      CreateCity instance = new CreateCity();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CreateCity DeserializeLength(Stream stream, int length) {
      CreateCity instance = new CreateCity();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CreateCity Deserialize(byte[] buffer) {
      CreateCity instance = new CreateCity();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CreateCity Deserialize(byte[] buffer, CreateCity instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CreateCity Deserialize(Stream stream, CreateCity instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// Reads the length prefix and adds the current Position. The body must then end exactly at
    /// that position, or Read throws.
    /// </summary>
    public static CreateCity DeserializeLengthDelimited(Stream stream, CreateCity instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CreateCity DeserializeLength(Stream stream, int length, CreateCity instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Each key byte selects a field, and a later copy of the same field overwrites the earlier
    /// one. Without a limit, end of stream ends the message; with a limit, end of stream throws.
    /// </summary>
    static CreateCity Read(Stream stream, CreateCity instance, long limit) {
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
          // Key 10 is field 1 with length-delimited wire type ((1 << 3) | 2). It is read as a
          // length-prefixed UTF-8 string.
          case 10:
            instance.CityName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 16:
            // The enum is cast from the raw varint without checking, so a number that has no named
            // member is kept as it is.
            instance.CityType = (Msg.CountryWarCityTypeEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.PointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Unknown or multi-byte keys are decoded by ReadKey, and their values are skipped
          // according to wire type. Field 0 can only mean corrupt input, so it throws.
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

    public static void Serialize(Stream stream, CreateCity instance) {
      // A null name is left out entirely, so reading the message back leaves CityName null. An
      // empty string is still written, with a zero length.
      if (instance.CityName != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.CityName));
      }
      // CityType and PointId are always written, even when they are zero.
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CityType);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PointId);
    }

    public static byte[] SerializeToBytes(CreateCity instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
