/*
 * Decodes and encodes a player record in protocol buffer wire format: scalar scores and counters,
 * an optional nested CountryWarPlayerFightScoreRankInfo, and two repeated lists of
 * CountryWarSimpleFormation and CountryWarPlayerCollectPoint. Every Deserialize overload reaches
 * Read, with either no limit (-1) or an absolute end position. Read switches on single-byte keys
 * and hands each nested message to that type's DeserializeLengthDelimited, which bounds its read
 * by the message's length prefix. Serialize does the reverse: it writes each nested message into a
 * scratch MemoryStream first, so its length can be written before its bytes.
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
  public class CountryWarPlayer {
    /// <summary>
    /// These field numbers match the key bytes used in Read and Serialize. A key byte is the field
    /// number times 8 plus the wire type, so field 1 as a varint is 8 and field 7 length-delimited
    /// is 58.
    /// </summary>
    public const int ControlMeLeagueIdFieldID = 1;
    public const int CountryWarPlayerFightScoreRankInfoFieldID = 2;
    public const int CountryWarFightScoreFieldID = 3;
    public const int CountryWarPowerScoreFieldID = 4;
    public const int MarchingNumFieldID = 5;
    public const int LastCalcMarchingTimeFieldID = 6;
    public const int FormationsFieldID = 7;
    public const int CollectPointsFieldID = 8;
    public int ControlMeLeagueId { get; set; }
    public CountryWarPlayerFightScoreRankInfo CountryWarPlayerFightScoreRankInfo { get; set; }
    public int CountryWarFightScore { get; set; }
    public int CountryWarPowerScore { get; set; }
    public int MarchingNum { get; set; }
    public long LastCalcMarchingTime { get; set; }
    public List<CountryWarSimpleFormation> Formations { get; set; }
    public List<CountryWarPlayerCollectPoint> CollectPoints { get; set; }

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
      // The lists are created before the loop so repeated entries can be appended. If the caller
      // passes an instance whose lists already hold items, decoded entries are added after them
      // rather than replacing them.
      if (instance.Formations == null)
        instance.Formations = new List<CountryWarSimpleFormation>();
      if (instance.CollectPoints == null)
        instance.CollectPoints = new List<CountryWarPlayerCollectPoint>();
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
            // Varints are read as 64-bit values and cast down. A negative int written as a
            // sign-extended ulong comes back intact: -1 goes out as 0xFFFFFFFFFFFFFFFF, and
            // casting that to int gives -1.
            instance.ControlMeLeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // If the rank record already exists it is merged in place, so a later field 2
            // overwrites only the fields it carries.
            if (instance.CountryWarPlayerFightScoreRankInfo == null)
              instance.CountryWarPlayerFightScoreRankInfo = Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarPlayerFightScoreRankInfo.DeserializeLengthDelimited(stream, instance.CountryWarPlayerFightScoreRankInfo);
            continue;
          case 24:
            instance.CountryWarFightScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.CountryWarPowerScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.MarchingNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.LastCalcMarchingTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            // Each key 58 adds one list element, and list order follows stream order.
            instance.Formations.Add(Msg.CountryWarSimpleFormation.DeserializeLengthDelimited(stream));
            continue;
          case 66:
            instance.CollectPoints.Add(Msg.CountryWarPlayerCollectPoint.DeserializeLengthDelimited(stream));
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
      // Scalar fields are written every time, even when zero, so every encoded player carries keys
      // 8, 24, 32, 40 and 48.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlMeLeagueId);
      // A null rank record is left out entirely, and decoding such bytes into a fresh instance
      // leaves the property null.
      if (instance.CountryWarPlayerFightScoreRankInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarPlayerFightScoreRankInfo.Serialize(msField, instance.CountryWarPlayerFightScoreRankInfo);
          // GetBuffer returns the stream's internal array, which can be longer than the data
          // written, so only the first Length bytes are copied.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarFightScore);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarPowerScore);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MarchingNum);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastCalcMarchingTime);
      // Null lists are skipped, so null and empty lists encode the same and both decode as empty
      // lists.
      if (instance.Formations != null) {
        foreach (var element in instance.Formations) {
          stream.WriteByte(58);
          using (var msElement = new MemoryStream()) {
            Msg.CountryWarSimpleFormation.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.CollectPoints != null) {
        foreach (var element in instance.CollectPoints) {
          stream.WriteByte(66);
          using (var msElement = new MemoryStream()) {
            Msg.CountryWarPlayerCollectPoint.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// ToArray copies exactly the bytes written, without the unused capacity GetBuffer would
    /// expose.
    /// </summary>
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
