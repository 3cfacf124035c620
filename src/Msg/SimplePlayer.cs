/*
 * Converts a player summary of eleven fields to and from protocol buffers wire bytes: three
 * strings, one flag and seven integers. SimpleCountryWarPlayer and SimplePlayerLeagueInfo also
 * embed it. Every Deserialize overload reaches Read, which loops over one-byte keys until the
 * stream ends or a limit position is reached. Serialize writes the fields in id order and skips
 * only null strings, so every numeric and flag field is always present in the output, even when
 * zero or false.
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
  public class SimplePlayer {
    /// <summary>
    /// Ids 1 to 11 map to keys of id*8 plus the wire type. The two-digit ids still fit in one key
    /// byte, for example UName's 10*8+2 = 82 and DisTitleWorldCityId's 11*8+0 = 88.
    /// </summary>
    public const int UIdFieldID = 1;
    public const int SimpleUNameFieldID = 2;
    public const int ULevelFieldID = 3;
    public const int VipLevelFieldID = 4;
    public const int CapabilityFieldID = 5;
    public const int LeagueIdFieldID = 6;
    public const int LeagueNameFieldID = 7;
    public const int IsOnlineFieldID = 8;
    public const int OfflineTimeFieldID = 9;
    public const int UNameFieldID = 10;
    public const int DisTitleWorldCityIdFieldID = 11;
    public int UId { get; set; }
    public string SimpleUName { get; set; }
    public int ULevel { get; set; }
    public int VipLevel { get; set; }
    public int Capability { get; set; }
    public int LeagueId { get; set; }
    public string LeagueName { get; set; }
    public bool IsOnline { get; set; }
    public long OfflineTime { get; set; }
    public string UName { get; set; }
    public int DisTitleWorldCityId { get; set; }

    public SimplePlayer() {}

    public static SimplePlayer Deserialize(Stream stream) {
      SimplePlayer instance = new SimplePlayer();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Used when the player is embedded in another message, where a varint byte count comes before
    /// its fields.
    /// </summary>
    public static SimplePlayer DeserializeLengthDelimited(Stream stream) {
      SimplePlayer instance = new SimplePlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SimplePlayer DeserializeLength(Stream stream, int length) {
      SimplePlayer instance = new SimplePlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SimplePlayer Deserialize(byte[] buffer) {
      SimplePlayer instance = new SimplePlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into the given instance: fields missing from the buffer keep whatever values the
    /// instance already had.
    /// </summary>
    public static SimplePlayer Deserialize(byte[] buffer, SimplePlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimplePlayer Deserialize(Stream stream, SimplePlayer instance) {
      return Read(stream, instance, -1);
    }

    public static SimplePlayer DeserializeLengthDelimited(Stream stream, SimplePlayer instance) {
      // Example: a prefix of 40 read at position 0 leaves the stream at 1, giving a limit of 41,
      // the first byte past this player's data.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SimplePlayer DeserializeLength(Stream stream, int length, SimplePlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SimplePlayer Read(Stream stream, SimplePlayer instance, long limit) {
      while (true)
      {
        // A negative limit disables this check, which leaves end of stream as the only way out of
        // the loop.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Inside a bounded region, reaching end of stream before the limit means the input was
          // cut short.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.UId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.SimpleUName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.ULevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.VipLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Capability = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.LeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            instance.LeagueName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 64:
            // Key 64 is field 8 with the varint wire type, decoded with the boolean reader.
            instance.IsOnline = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 72:
            // OfflineTime is the one 64-bit numeric field, so its varint is cast to long rather
            // than int.
            instance.OfflineTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 82:
            instance.UName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 88:
            instance.DisTitleWorldCityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown fields are decoded and skipped, so input carrying extra fields still parses.
            // A zero field number signals corrupt input.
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

    public static void Serialize(Stream stream, SimplePlayer instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.UId);
      // Strings are written only when non-null. After a round trip a null name stays null, since
      // Read sets it only when its key appears.
      if (instance.SimpleUName != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SimpleUName));
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ULevel);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.VipLevel);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Capability);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueId);
      if (instance.LeagueName != null) {
        stream.WriteByte(58);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LeagueName));
      }
      stream.WriteByte(64);
      // The flag is written even when false.
      pb::ProtocolParser.WriteBool(stream, instance.IsOnline);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.OfflineTime);
      if (instance.UName != null) {
        stream.WriteByte(82);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UName));
      }
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DisTitleWorldCityId);
    }

    public static byte[] SerializeToBytes(SimplePlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
