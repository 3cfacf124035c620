/*
 * Decodes and encodes a collect point entry: an int PointId (field 1, varint) and an optional
 * string Des (field 2, length-delimited UTF-8). All Deserialize overloads reach Read with either
 * limit -1, meaning read until the stream ends, or an absolute end offset. CountryWarPlayer uses
 * the length-delimited form for each element of its CollectPoints list, so each entry stops
 * exactly at its own length.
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
  public class CountryWarPlayerCollectPoint {
    public const int PointIdFieldID = 1;
    public const int DesFieldID = 2;
    public int PointId { get; set; }
    public string Des { get; set; }

    public CountryWarPlayerCollectPoint() {}

    public static CountryWarPlayerCollectPoint Deserialize(Stream stream) {
      CountryWarPlayerCollectPoint instance = new CountryWarPlayerCollectPoint();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarPlayerCollectPoint DeserializeLengthDelimited(Stream stream) {
      CountryWarPlayerCollectPoint instance = new CountryWarPlayerCollectPoint();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarPlayerCollectPoint DeserializeLength(Stream stream, int length) {
      CountryWarPlayerCollectPoint instance = new CountryWarPlayerCollectPoint();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarPlayerCollectPoint Deserialize(byte[] buffer) {
      CountryWarPlayerCollectPoint instance = new CountryWarPlayerCollectPoint();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerCollectPoint Deserialize(byte[] buffer, CountryWarPlayerCollectPoint instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerCollectPoint Deserialize(Stream stream, CountryWarPlayerCollectPoint instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarPlayerCollectPoint DeserializeLengthDelimited(Stream stream, CountryWarPlayerCollectPoint instance) {
      // After the varint length prefix is read, adding Position gives the absolute offset where
      // this entry ends.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarPlayerCollectPoint DeserializeLength(Stream stream, int length, CountryWarPlayerCollectPoint instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarPlayerCollectPoint Read(Stream stream, CountryWarPlayerCollectPoint instance, long limit) {
      while (true)
      {
        // Stopping exactly at the limit lets a parent message go on to read its own next key
        // straight after this entry.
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
            // Key 8 is field 1 with varint wire type. The ulong value is cast to int, which keeps
            // the low 32 bits.
            instance.PointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Key 18 is field 2 with length-delimited wire type. If it appears more than once, the
            // last value replaces earlier ones.
            instance.Des = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // Any other key is decoded and its value skipped, so unrecognized fields do not stop
            // the read. This includes the multi-byte keys used for field numbers above 15.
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

    public static void Serialize(Stream stream, CountryWarPlayerCollectPoint instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PointId);
      // A null Des writes no key at all, while an empty string writes key 18 followed by a zero
      // length. PointId, by contrast, is always written, even when it is 0.
      if (instance.Des != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Des));
      }
    }

    /// <summary>
    /// Returns a copy of exactly the encoded bytes, with no length prefix, for use where the caller
    /// frames the message itself.
    /// </summary>
    public static byte[] SerializeToBytes(CountryWarPlayerCollectPoint instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
