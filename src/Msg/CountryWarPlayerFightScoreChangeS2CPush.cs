/*
 * Decodes and encodes a push message that carries one value, CountryWarFightScore, as field 1
 * varint. Each Deserialize overload creates or reuses an instance and passes a byte limit to Read,
 * where -1 means read to the end of the stream. Serialize always writes exactly one key byte
 * followed by the varint.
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
  public class CountryWarPlayerFightScoreChangeS2CPush {
    public const int CountryWarFightScoreFieldID = 1;
    public int CountryWarFightScore { get; set; }

    public CountryWarPlayerFightScoreChangeS2CPush() {}

    /// <summary>
    /// Reads until the stream ends, so the stream must hold only this message; any bytes after it
    /// would be parsed as more fields.
    /// </summary>
    public static CountryWarPlayerFightScoreChangeS2CPush Deserialize(Stream stream) {
      CountryWarPlayerFightScoreChangeS2CPush instance = new CountryWarPlayerFightScoreChangeS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint length prefix before the message bytes, and stops after that many bytes.
    /// </summary>
    public static CountryWarPlayerFightScoreChangeS2CPush DeserializeLengthDelimited(Stream stream) {
      CountryWarPlayerFightScoreChangeS2CPush instance = new CountryWarPlayerFightScoreChangeS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller gives the bound instead of it being read from the stream, and it is counted from
    /// the current Position.
    /// </summary>
    public static CountryWarPlayerFightScoreChangeS2CPush DeserializeLength(Stream stream, int length) {
      CountryWarPlayerFightScoreChangeS2CPush instance = new CountryWarPlayerFightScoreChangeS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreChangeS2CPush Deserialize(byte[] buffer) {
      CountryWarPlayerFightScoreChangeS2CPush instance = new CountryWarPlayerFightScoreChangeS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreChangeS2CPush Deserialize(byte[] buffer, CountryWarPlayerFightScoreChangeS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreChangeS2CPush Deserialize(Stream stream, CountryWarPlayerFightScoreChangeS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarPlayerFightScoreChangeS2CPush DeserializeLengthDelimited(Stream stream, CountryWarPlayerFightScoreChangeS2CPush instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// For example, Position 4 and length 6 give a limit of 10, so Read stops once it has consumed
    /// byte 9.
    /// </summary>
    public static CountryWarPlayerFightScoreChangeS2CPush DeserializeLength(Stream stream, int length, CountryWarPlayerFightScoreChangeS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarPlayerFightScoreChangeS2CPush Read(Stream stream, CountryWarPlayerFightScoreChangeS2CPush instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          // Ending past the limit rather than on it means the encoded lengths do not line up, so
          // it is reported as an error.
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
            // If key 8 appears more than once, the last value wins.
            instance.CountryWarFightScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 never occurs in valid wire data, so it is treated as corrupt input
            // rather than skipped.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CountryWarPlayerFightScoreChangeS2CPush instance) {
      // A score of 0 still produces two bytes, 8 and 0. A negative score becomes a 10-byte varint
      // because of the cast to ulong.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarFightScore);
    }

    /// <summary>
    /// The result has no length prefix, so it is decoded with the byte[] Deserialize overload, not
    /// DeserializeLengthDelimited.
    /// </summary>
    public static byte[] SerializeToBytes(CountryWarPlayerFightScoreChangeS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
