#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  [global::System.Serializable]
  public class CountryWarPlayer {
    public const int ControlMeLeagueIdFieldID = 1;
    public const int CountryWarPlayerFightScoreRankInfoFieldID = 2;
    public const int CountryWarFightScoreFieldID = 3;
    public int ControlMeLeagueId { get; set; }
    public CountryWarPlayerFightScoreRankInfo CountryWarPlayerFightScoreRankInfo { get; set; }
    public int CountryWarFightScore { get; set; }

    public CountryWarPlayer() {}

    public static CountryWarPlayer Deserialize(Stream stream) {
      CountryWarPlayer instance = new CountryWarPlayer();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarPlayer DeserializeLengthDelimited(Stream stream) {
      CountryWarPlayer instance = new CountryWarPlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarPlayer DeserializeLength(Stream stream, int length) {
      CountryWarPlayer instance = new CountryWarPlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarPlayer Deserialize(byte[] buffer) {
      CountryWarPlayer instance = new CountryWarPlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayer Deserialize(byte[] buffer, CountryWarPlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarPlayer Deserialize(Stream stream, CountryWarPlayer instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarPlayer DeserializeLengthDelimited(Stream stream, CountryWarPlayer instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarPlayer DeserializeLength(Stream stream, int length, CountryWarPlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarPlayer Read(Stream stream, CountryWarPlayer instance, long limit) {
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
            instance.ControlMeLeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if (instance.CountryWarPlayerFightScoreRankInfo == null)
              instance.CountryWarPlayerFightScoreRankInfo = Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream, instance.CountryWarPlayerFightScoreRankInfo);
            continue;
          case 24:
            instance.CountryWarFightScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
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

    public static void Serialize(Stream stream, CountryWarPlayer instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlMeLeagueId);
      if (instance.CountryWarPlayerFightScoreRankInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarPlayerFightScoreRankInfo.Serialize(msField, instance.CountryWarPlayerFightScoreRankInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarFightScore);
    }

    public static byte[] SerializeToBytes(CountryWarPlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
