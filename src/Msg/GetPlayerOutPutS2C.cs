/*
 * Serializes and parses GetPlayerOutPutS2C, which holds three optional CountryWarOutPut messages:
 * PointOutput, PlayerCitySideOutput and WorldCityOutput, at fields 1, 2 and 3. All three share one
 * type, so only the field number in the key byte (10, 18 or 26) tells Read which property to fill.
 * Every Deserialize overload reaches Read. Serialize writes each non-null property as a
 * length-delimited nested message, using CountryWarOutPut's own methods for the body.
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
  public class GetPlayerOutPutS2C {
    /// <summary>
    /// Field numbers 1 to 3 each fit in a single key byte with wire type 2: (1 &lt;&lt; 3) | 2 is
    /// 10, then 18 and 26.
    /// </summary>
    public const int PointOutputFieldID = 1;
    public const int PlayerCitySideOutputFieldID = 2;
    public const int WorldCityOutputFieldID = 3;
    /// <summary>
    /// Null unless field 1 was decoded or assigned; Serialize leaves the field out while it is
    /// null.
    /// </summary>
    public CountryWarOutPut PointOutput { get; set; }
    public CountryWarOutPut PlayerCitySideOutput { get; set; }
    public CountryWarOutPut WorldCityOutput { get; set; }

    public GetPlayerOutPutS2C() {}

    public static GetPlayerOutPutS2C Deserialize(Stream stream) {
      GetPlayerOutPutS2C instance = new GetPlayerOutPutS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetPlayerOutPutS2C DeserializeLengthDelimited(Stream stream) {
      GetPlayerOutPutS2C instance = new GetPlayerOutPutS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetPlayerOutPutS2C DeserializeLength(Stream stream, int length) {
      GetPlayerOutPutS2C instance = new GetPlayerOutPutS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetPlayerOutPutS2C Deserialize(byte[] buffer) {
      GetPlayerOutPutS2C instance = new GetPlayerOutPutS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetPlayerOutPutS2C Deserialize(byte[] buffer, GetPlayerOutPutS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetPlayerOutPutS2C Deserialize(Stream stream, GetPlayerOutPutS2C instance) {
      // With limit -1 the loop ends only at end of stream, so the stream must hold just this
      // message. A message embedded in a larger stream needs one of the length-based overloads.
      return Read(stream, instance, -1);
    }

    public static GetPlayerOutPutS2C DeserializeLengthDelimited(Stream stream, GetPlayerOutPutS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetPlayerOutPutS2C DeserializeLength(Stream stream, int length, GetPlayerOutPutS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetPlayerOutPutS2C Read(Stream stream, GetPlayerOutPutS2C instance, long limit) {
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
          case 10:
            // A repeated field 1, or a caller instance that already holds PointOutput, merges into
            // the existing object rather than replacing it.
            if (instance.PointOutput == null)
              instance.PointOutput = Msg.CountryWarOutPut.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarOutPut.DeserializeLengthDelimited(stream, instance.PointOutput);
            continue;
          case 18:
            if (instance.PlayerCitySideOutput == null)
              instance.PlayerCitySideOutput = Msg.CountryWarOutPut.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarOutPut.DeserializeLengthDelimited(stream, instance.PlayerCitySideOutput);
            continue;
          case 26:
            if (instance.WorldCityOutput == null)
              instance.WorldCityOutput = Msg.CountryWarOutPut.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarOutPut.DeserializeLengthDelimited(stream, instance.WorldCityOutput);
            continue;
          default: {
            // Keys that are not 10, 18 or 26 are decoded in full and skipped, so fields this class
            // does not define leave the properties untouched.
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

    public static void Serialize(Stream stream, GetPlayerOutPutS2C instance) {
      // With all three properties null nothing is written, so SerializeToBytes returns an empty
      // array. Deserializing that array gives back an instance with all properties null.
      if (instance.PointOutput != null) {
        stream.WriteByte(10);
        // Each nested message goes to its own scratch stream so its length is known before the
        // prefix is written. GetBuffer avoids a copy, but its array may be longer than length, so
        // the write is bounded by length.
        using (var msField = new MemoryStream()) {
          Msg.CountryWarOutPut.Serialize(msField, instance.PointOutput);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.PlayerCitySideOutput != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarOutPut.Serialize(msField, instance.PlayerCitySideOutput);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.WorldCityOutput != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarOutPut.Serialize(msField, instance.WorldCityOutput);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(GetPlayerOutPutS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
