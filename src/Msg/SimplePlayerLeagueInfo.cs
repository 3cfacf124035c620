/*
 * Converts a player's league entry to and from protocol buffers wire bytes: a nested SimplePlayer,
 * a name, a LeagueTitleEnum title and five integers. The Deserialize overloads pass a limit to
 * Read: -1 reads to the end, while the length-based overloads stop at an absolute position. The
 * nested player goes through SimplePlayer's length-delimited reader and writer, so its bytes form
 * a bounded region inside this message. Serialize skips the nested player and the name when null
 * and writes every other field unconditionally.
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
  public class SimplePlayerLeagueInfo {
    /// <summary>
    /// The nested player is field 1 here, so its key is 1*8+2 = 10, while SimpleCountryWarPlayer
    /// uses field 2 and key 18.
    /// </summary>
    public const int SimplePlayerFieldID = 1;
    public const int UNameFieldID = 2;
    public const int LeagueTitleFieldID = 3;
    public const int LeagueContributionFieldID = 4;
    public const int WeekDonationValueFieldID = 5;
    public const int CountryWarPowerScoreFieldID = 6;
    public const int CountryWarMainCityCenterPointIdFieldID = 7;
    public const int DisTitleWorldCityIdFieldID = 8;
    public SimplePlayer SimplePlayer { get; set; }
    public string UName { get; set; }
    public LeagueTitleEnum LeagueTitle { get; set; }
    public int LeagueContribution { get; set; }
    public int WeekDonationValue { get; set; }
    public int CountryWarPowerScore { get; set; }
    public int CountryWarMainCityCenterPointId { get; set; }
    public int DisTitleWorldCityId { get; set; }

    public SimplePlayerLeagueInfo() {}

    public static SimplePlayerLeagueInfo Deserialize(Stream stream) {
      SimplePlayerLeagueInfo instance = new SimplePlayerLeagueInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static SimplePlayerLeagueInfo DeserializeLengthDelimited(Stream stream) {
      SimplePlayerLeagueInfo instance = new SimplePlayerLeagueInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller supplies the byte count, so no length prefix is read; the limit is the current
    /// position plus length.
    /// </summary>
    public static SimplePlayerLeagueInfo DeserializeLength(Stream stream, int length) {
      SimplePlayerLeagueInfo instance = new SimplePlayerLeagueInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SimplePlayerLeagueInfo Deserialize(byte[] buffer) {
      SimplePlayerLeagueInfo instance = new SimplePlayerLeagueInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimplePlayerLeagueInfo Deserialize(byte[] buffer, SimplePlayerLeagueInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimplePlayerLeagueInfo Deserialize(Stream stream, SimplePlayerLeagueInfo instance) {
      return Read(stream, instance, -1);
    }

    public static SimplePlayerLeagueInfo DeserializeLengthDelimited(Stream stream, SimplePlayerLeagueInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // Adds the current position, taken after the prefix, to make the limit absolute: a prefix of
      // 12 ending at position 30 gives 42.
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SimplePlayerLeagueInfo DeserializeLength(Stream stream, int length, SimplePlayerLeagueInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SimplePlayerLeagueInfo Read(Stream stream, SimplePlayerLeagueInfo instance, long limit) {
      while (true)
      {
        // Bounded reads must end exactly on the limit; a field running past it throws rather than
        // consuming bytes of whatever follows.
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
            // If field 1 appears again, the second occurrence merges into the existing player
            // instead of replacing it, so fields it lacks keep their first values.
            if (instance.SimplePlayer == null)
              instance.SimplePlayer = Msg.SimplePlayer.DeserializeLengthDelimited(stream);
            else
              Msg.SimplePlayer.DeserializeLengthDelimited(stream, instance.SimplePlayer);
            continue;
          case 18:
            instance.UName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 24:
            // The raw varint is cast straight to the enum, so values with no named member are kept
            // as they are, not rejected.
            instance.LeagueTitle = (Msg.LeagueTitleEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.LeagueContribution = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.WeekDonationValue = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.CountryWarPowerScore = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.CountryWarMainCityCenterPointId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.DisTitleWorldCityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is never valid, so it is treated as stream corruption rather than as
            // an unknown field to skip.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, SimplePlayerLeagueInfo instance) {
      if (instance.SimplePlayer != null) {
        stream.WriteByte(10);
        // The player is serialized to a scratch stream to learn its size, because the length
        // prefix must come before its bytes.
        using (var msField = new MemoryStream()) {
          Msg.SimplePlayer.Serialize(msField, instance.SimplePlayer);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes are copied because GetBuffer may return a backing array with unused
          // capacity.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.UName != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UName));
      }
      stream.WriteByte(24);
      // The enum is written as its underlying numeric value.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueTitle);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueContribution);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.WeekDonationValue);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarPowerScore);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarMainCityCenterPointId);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DisTitleWorldCityId);
    }

    public static byte[] SerializeToBytes(SimplePlayerLeagueInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray trims the result to the bytes actually written.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
