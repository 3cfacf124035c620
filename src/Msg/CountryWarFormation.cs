/*
 * Serializes the CityObjId integer as protocol buffers field 1 through SilentOrbit's
 * ProtocolParser. CountryWarFormationChangedS2C embeds it as a nested message. Decoding always
 * runs through Read, which the buffer, stream, length and length-delimited entry points reach with
 * different end limits. Encoding writes one key byte and then a varint.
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
  public class CountryWarFormation {
    public const int CityObjIdFieldID = 1;
    public int CityObjId { get; set; }

    public CountryWarFormation() {}

    public static CountryWarFormation Deserialize(Stream stream) {
      CountryWarFormation instance = new CountryWarFormation();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// CountryWarFormationChangedS2C calls this for its nested field. The varint length prefix
    /// bounds the read, so the parent's later bytes are not consumed.
    /// </summary>
    public static CountryWarFormation DeserializeLengthDelimited(Stream stream) {
      CountryWarFormation instance = new CountryWarFormation();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarFormation DeserializeLength(Stream stream, int length) {
      CountryWarFormation instance = new CountryWarFormation();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarFormation Deserialize(byte[] buffer) {
      CountryWarFormation instance = new CountryWarFormation();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reuses the given instance, so an empty buffer returns it unchanged: Read sees end of stream
    /// at once and stops.
    /// </summary>
    public static CountryWarFormation Deserialize(byte[] buffer, CountryWarFormation instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarFormation Deserialize(Stream stream, CountryWarFormation instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarFormation DeserializeLengthDelimited(Stream stream, CountryWarFormation instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarFormation DeserializeLength(Stream stream, int length, CountryWarFormation instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarFormation Read(Stream stream, CountryWarFormation instance, long limit) {
      while (true)
      {
        // The limit is tested before each key byte, so a message that ends exactly at the limit
        // stops without touching the next message's bytes. A position past the limit means a
        // field's value crossed the declared end.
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
            instance.CityObjId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not allowed in the format, so a zero here means the stream is
            // misaligned rather than holding an unknown field.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CountryWarFormation instance) {
      // The value is always emitted, so the output is never empty and the length prefix that the
      // parent writes for it is at least 2.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CityObjId);
    }

    public static byte[] SerializeToBytes(CountryWarFormation instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
