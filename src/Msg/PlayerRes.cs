/*
 * Holds thirteen integer counters and converts them to and from the protocol buffers wire format
 * with the SilentOrbit ProtocolParser helpers. The public Deserialize, DeserializeLengthDelimited
 * and DeserializeLength overloads all end in the private Read loop and differ only in its stopping
 * limit. Serialize writes every field, and SerializeToBytes gathers that output in a MemoryStream.
 * Every field is a varint, so an encoded record is a run of pairs, each a one-byte key followed by
 * a varint value.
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
  public class PlayerRes {
    /// <summary>
    /// Every field uses wire type 0, so IDs 1 to 13 map to key bytes of ID * 8: Coin is 8 and
    /// FriendPoint is 104. IDs up to 15 keep the key to one byte, which is the form the switch in
    /// Read matches.
    /// </summary>
    public const int CoinFieldID = 1;
    public const int FoodFieldID = 2;
    public const int HammerFieldID = 3;
    public const int MoneyFieldID = 4;
    public const int PositionsIntegralFieldID = 5;
    public const int StrengthFieldID = 6;
    public const int PersonFieldID = 7;
    public const int MaxLeaderNumFieldID = 8;
    public const int CountryWarWoodNumFieldID = 9;
    public const int CountryWarOreNumFieldID = 10;
    public const int CountrywarReservesNumFieldID = 11;
    public const int BoxKeyFieldID = 12;
    public const int FriendPointFieldID = 13;
    public int Coin { get; set; }
    public int Food { get; set; }
    public int Hammer { get; set; }
    public int Money { get; set; }
    public int PositionsIntegral { get; set; }
    public int Strength { get; set; }
    public int Person { get; set; }
    public int MaxLeaderNum { get; set; }
    public int CountryWarWoodNum { get; set; }
    public int CountryWarOreNum { get; set; }
    public int CountrywarReservesNum { get; set; }
    public int BoxKey { get; set; }
    public int FriendPoint { get; set; }

    public PlayerRes() {}

    /// <summary>
    /// A fresh instance is created here, so any field absent from the input keeps its default of
    /// zero.
    /// </summary>
    public static PlayerRes Deserialize(Stream stream) {
      PlayerRes instance = new PlayerRes();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerRes DeserializeLengthDelimited(Stream stream) {
      PlayerRes instance = new PlayerRes();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerRes DeserializeLength(Stream stream, int length) {
      PlayerRes instance = new PlayerRes();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerRes Deserialize(byte[] buffer) {
      PlayerRes instance = new PlayerRes();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerRes Deserialize(byte[] buffer, PlayerRes instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Passing -1 lets Read consume until end of stream, so this form needs a stream that holds
    /// exactly one message and nothing after it.
    /// </summary>
    public static PlayerRes Deserialize(Stream stream, PlayerRes instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerRes DeserializeLengthDelimited(Stream stream, PlayerRes instance) {
      // The prefix counts body bytes after itself. If the prefix is read and the position is then
      // 4, a prefix of 20 gives a limit of 24.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerRes DeserializeLength(Stream stream, int length, PlayerRes instance) {
      // The length counts bytes from the current position. Read throws if the fields run past that
      // end or if the stream ends before reaching it.
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerRes Read(Stream stream, PlayerRes instance, long limit) {
      while (true)
      {
        // Reaching the limit exactly means the message is complete. Landing beyond it means the
        // last value crossed the boundary.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // ReadByte returns -1 at end of stream. That is a normal finish only when no limit was
        // set.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Each value is read as a 64-bit varint and cast to int, which keeps the low 32 bits.
            instance.Coin = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Food = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Hammer = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.Money = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.PositionsIntegral = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.Strength = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.Person = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.MaxLeaderNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.CountryWarWoodNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.CountryWarOreNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.CountrywarReservesNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.BoxKey = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.FriendPoint = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any byte not matched above is taken as the start of a key, and ReadKey decodes its
            // field and wire type, reading more bytes if the key spans several. Field 0 is never
            // valid, so it throws. Any other unknown field is skipped according to its wire type,
            // and the loop goes on.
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

    /// <summary>
    /// All thirteen fields are written in ID order with no check for zero. An all-zero record
    /// therefore takes 26 bytes: one key byte and one varint byte per field. Negative values are
    /// cast to ulong and become 10-byte varints.
    /// </summary>
    public static void Serialize(Stream stream, PlayerRes instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Coin);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Food);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Hammer);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Money);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PositionsIntegral);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Strength);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Person);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxLeaderNum);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarWoodNum);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarOreNum);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountrywarReservesNum);
      stream.WriteByte(96);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BoxKey);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FriendPoint);
    }

    public static byte[] SerializeToBytes(PlayerRes instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the bytes that were written, not the stream's spare capacity.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
