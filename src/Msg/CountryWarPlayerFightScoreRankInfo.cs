/*
 * Decodes and encodes a fight-score rank record: three int values and two bool flags in fields 1
 * to 5, all with varint wire type. CountryWarPlayer reads it as its field 2 through
 * DeserializeLengthDelimited, passing its existing instance when there is one so the values are
 * merged in place. Serialize always writes all five fields in field order, so every encoded record
 * carries all five keys even when the values are zero or false.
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
  public class CountryWarPlayerFightScoreRankInfo {
    /// <summary>
    /// Because the wire type is 0, the key bytes in Read and Serialize are these IDs times 8: 8,
    /// 16, 24, 32 and 40.
    /// </summary>
    public const int WeekFightScoreRankFieldID = 1;
    public const int WeekFightScoreLeagueRankFieldID = 2;
    public const int PreWeekFightScoreFieldID = 3;
    public const int IsTakeFightScoreRankRewardFieldID = 4;
    public const int IsTakeFightScoreRankLeagueRewardFieldID = 5;
    public int WeekFightScoreRank { get; set; }
    public int WeekFightScoreLeagueRank { get; set; }
    public int PreWeekFightScore { get; set; }
    public bool IsTakeFightScoreRankReward { get; set; }
    public bool IsTakeFightScoreRankLeagueReward { get; set; }

    public CountryWarPlayerFightScoreRankInfo() {}

    public static CountryWarPlayerFightScoreRankInfo Deserialize(Stream stream) {
      CountryWarPlayerFightScoreRankInfo instance = new CountryWarPlayerFightScoreRankInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreRankInfo DeserializeLengthDelimited(Stream stream) {
      CountryWarPlayerFightScoreRankInfo instance = new CountryWarPlayerFightScoreRankInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreRankInfo DeserializeLength(Stream stream, int length) {
      CountryWarPlayerFightScoreRankInfo instance = new CountryWarPlayerFightScoreRankInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreRankInfo Deserialize(byte[] buffer) {
      CountryWarPlayerFightScoreRankInfo instance = new CountryWarPlayerFightScoreRankInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreRankInfo Deserialize(byte[] buffer, CountryWarPlayerFightScoreRankInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayerFightScoreRankInfo Deserialize(Stream stream, CountryWarPlayerFightScoreRankInfo instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarPlayerFightScoreRankInfo DeserializeLengthDelimited(Stream stream, CountryWarPlayerFightScoreRankInfo instance) {
      // The length prefix is relative. Adding Position turns it into the absolute end offset that
      // the top of Read's loop checks.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarPlayerFightScoreRankInfo DeserializeLength(Stream stream, int length, CountryWarPlayerFightScoreRankInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Read leaves untouched any field that does not appear in the stream, which is why reusing an
    /// existing instance acts as a merge.
    /// </summary>
    static CountryWarPlayerFightScoreRankInfo Read(Stream stream, CountryWarPlayerFightScoreRankInfo instance, long limit) {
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
            instance.WeekFightScoreRank = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.WeekFightScoreLeagueRank = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            // As with the other ints, the 64-bit varint is cast to int, keeping the low 32 bits.
            instance.PreWeekFightScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // Bools use varint wire type 0, as keys 32 and 40 show, and ReadBool turns the decoded
            // value into the flag.
            instance.IsTakeFightScoreRankReward = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 40:
            instance.IsTakeFightScoreRankLeagueReward = pb::ProtocolParser.ReadBool(stream);
            continue;
          default: {
            // Keys this type does not define are decoded and their values skipped, instead of
            // failing the read.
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

    public static void Serialize(Stream stream, CountryWarPlayerFightScoreRankInfo instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.WeekFightScoreRank);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.WeekFightScoreLeagueRank);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PreWeekFightScore);
      stream.WriteByte(32);
      // Each bool takes two bytes here: the key and a one-byte varint of 0 or 1.
      pb::ProtocolParser.WriteBool(stream, instance.IsTakeFightScoreRankReward);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteBool(stream, instance.IsTakeFightScoreRankLeagueReward);
    }

    /// <summary>
    /// Returns a copy of exactly the written bytes, since ToArray, unlike GetBuffer, trims unused
    /// capacity.
    /// </summary>
    public static byte[] SerializeToBytes(CountryWarPlayerFightScoreRankInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
