/*
 * Converts a reply holding an int ErrCode and an optional nested
 * CountryWarPlayerFightScoreRankInfo to and from protocol buffer bytes. Each public Deserialize
 * overload picks a limit, either -1 for unbounded or an absolute position, and hands it to Read,
 * which fills or merges fields into the instance. Serialize always writes ErrCode first and writes
 * the nested message only when it is set.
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
  public class QueryCountryWarRankS2C {
    public const int ErrCodeFieldID = 1;
    public const int CountryWarPlayerFightScoreRankInfoFieldID = 2;
    public int ErrCode { get; set; }
    public CountryWarPlayerFightScoreRankInfo CountryWarPlayerFightScoreRankInfo { get; set; }

    public QueryCountryWarRankS2C() {}

    public static QueryCountryWarRankS2C Deserialize(Stream stream) {
      QueryCountryWarRankS2C instance = new QueryCountryWarRankS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static QueryCountryWarRankS2C DeserializeLengthDelimited(Stream stream) {
      QueryCountryWarRankS2C instance = new QueryCountryWarRankS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static QueryCountryWarRankS2C DeserializeLength(Stream stream, int length) {
      QueryCountryWarRankS2C instance = new QueryCountryWarRankS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static QueryCountryWarRankS2C Deserialize(byte[] buffer) {
      QueryCountryWarRankS2C instance = new QueryCountryWarRankS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// The instance is not reset, so fields missing from the buffer keep their earlier values.
    /// </summary>
    public static QueryCountryWarRankS2C Deserialize(byte[] buffer, QueryCountryWarRankS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static QueryCountryWarRankS2C Deserialize(Stream stream, QueryCountryWarRankS2C instance) {
      return Read(stream, instance, -1);
    }

    public static QueryCountryWarRankS2C DeserializeLengthDelimited(Stream stream, QueryCountryWarRankS2C instance) {
      // Example: a one-byte prefix of 20 read at position 7 leaves Position at 8, so reading must
      // end exactly at 28.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static QueryCountryWarRankS2C DeserializeLength(Stream stream, int length, QueryCountryWarRankS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static QueryCountryWarRankS2C Read(Stream stream, QueryCountryWarRankS2C instance, long limit) {
      while (true)
      {
        // The loop ends at the bound or, when unbounded, at the end of the stream. Passing the
        // bound throws InvalidOperationException, and a premature end throws EndOfStreamException.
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
          // Tag 8 is field 1 as a varint. The 64-bit value is truncated to int, so a sign-extended
          // negative written by Serialize reads back as the same number. A later occurrence
          // overwrites an earlier one.
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Tag 18 is field 2, length-delimited. The first occurrence creates the object, and
          // repeats merge into it.
          case 18:
            if (instance.CountryWarPlayerFightScoreRankInfo == null)
              instance.CountryWarPlayerFightScoreRankInfo = Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream, instance.CountryWarPlayerFightScoreRankInfo);
            continue;
          default: {
            // Keys not handled above are decoded here and their payloads skipped, so fields this
            // type does not know are ignored. Field number 0 is treated as corrupt input.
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

    public static void Serialize(Stream stream, QueryCountryWarRankS2C instance) {
      // ErrCode is emitted even when it is 0, as the two bytes 8 and 0, so the output is never
      // empty.
      stream.WriteByte(8);
      // Casting a negative int to ulong sign-extends it. For example, -1 becomes
      // 0xFFFFFFFFFFFFFFFF and takes the ten-byte varint form.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.CountryWarPlayerFightScoreRankInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarPlayerFightScoreRankInfo.Serialize(msField, instance.CountryWarPlayerFightScoreRankInfo);
          // The length comes from the scratch stream, and only that many bytes are copied from
          // GetBuffer, whose array can be longer.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(QueryCountryWarRankS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
