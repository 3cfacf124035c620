/*
 * Carries a reward as 18 integer amounts plus eight repeated lists of nested messages, encoded as
 * protocol buffer fields 1–26. Every Deserialize overload goes through Read, with a limit of -1
 * (read to end) or an absolute stream offset. Read decodes one-byte keys directly and hands longer
 * keys to ProtocolParser.ReadKey. It appends list entries to lists it creates on demand. Serialize
 * writes all scalars first, then each list element as a length-prefixed nested message. It buffers
 * each element in a scratch stream because the length must come before the body.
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
  public class Reward {
    /// <summary>
    /// Field numbers 1–15 fit in a one-byte key, and 16 and up need two bytes, which is why Read
    /// and Serialize handle the two ranges differently.
    /// </summary>
    public const int CoinFieldID = 1;
    public const int FoodFieldID = 2;
    public const int HammerFieldID = 3;
    public const int MoneyFieldID = 4;
    public const int PositionsIntegralFieldID = 5;
    public const int StrengthFieldID = 6;
    public const int CountryWarWoodNumFieldID = 7;
    public const int CountryWarOreNumFieldID = 8;
    public const int CountrywarReservesNumFieldID = 9;
    public const int VipLevelFieldID = 10;
    public const int VipExpFieldID = 11;
    public const int PlayerLVFieldID = 12;
    public const int ExpFieldID = 13;
    public const int TournamentStoneFieldID = 14;
    public const int TournamentGhostFieldID = 15;
    public const int BoxKeyFieldID = 16;
    public const int FriendPointFieldID = 17;
    public const int PumpkinLanternIdFieldID = 18;
    public const int RewardLeadersFieldID = 19;
    public const int RewardEquipsFieldID = 20;
    public const int RewardPartsFieldID = 21;
    public const int RewardMaterialsFieldID = 22;
    public const int FunctionsItemsFieldID = 23;
    public const int RewardGemStonesFieldID = 24;
    public const int RewardSoulCalibursFieldID = 25;
    public const int RewardGhostMonsterFieldID = 26;
    public int Coin { get; set; }
    public int Food { get; set; }
    public int Hammer { get; set; }
    public int Money { get; set; }
    public int PositionsIntegral { get; set; }
    public int Strength { get; set; }
    public int CountryWarWoodNum { get; set; }
    public int CountryWarOreNum { get; set; }
    public int CountrywarReservesNum { get; set; }
    public int VipLevel { get; set; }
    public int VipExp { get; set; }
    public int PlayerLV { get; set; }
    public int Exp { get; set; }
    public int TournamentStone { get; set; }
    public int TournamentGhost { get; set; }
    public int BoxKey { get; set; }
    public int FriendPoint { get; set; }
    public int PumpkinLanternId { get; set; }
    /// <summary>
    /// These lists are null on a new instance until Read creates them; Serialize skips any list
    /// that is null.
    /// </summary>
    public List<LeaderInfo> RewardLeaders { get; set; }
    public List<Equip> RewardEquips { get; set; }
    public List<Part> RewardParts { get; set; }
    public List<Material> RewardMaterials { get; set; }
    public List<FunctionsItem> FunctionsItems { get; set; }
    public List<GemStone> RewardGemStones { get; set; }
    public List<SoulCalibur> RewardSoulCaliburs { get; set; }
    public List<GhostMonster> RewardGhostMonster { get; set; }

    public Reward() {}

    public static Reward Deserialize(Stream stream) {
      Reward instance = new Reward();
      Deserialize(stream, instance);
      return instance;
    }

    public static Reward DeserializeLengthDelimited(Stream stream) {
      Reward instance = new Reward();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Reward DeserializeLength(Stream stream, int length) {
      Reward instance = new Reward();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// limit -1 makes Read consume the whole buffer before the MemoryStream is disposed.
    /// </summary>
    public static Reward Deserialize(byte[] buffer) {
      Reward instance = new Reward();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reuses the given instance: scalars present in the buffer overwrite the old values, absent
    /// ones keep them, and list entries are appended after any already held.
    /// </summary>
    public static Reward Deserialize(byte[] buffer, Reward instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Reward Deserialize(Stream stream, Reward instance) {
      return Read(stream, instance, -1);
    }

    public static Reward DeserializeLengthDelimited(Stream stream, Reward instance) {
      // The uint32 prefix plus the position right after it gives the absolute end offset of this
      // message.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// length counts bytes from the current position, so the limit passed on is an absolute offset.
    /// </summary>
    public static Reward DeserializeLength(Stream stream, int length, Reward instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Reward Read(Stream stream, Reward instance, long limit) {
      // Makes sure every list exists before the loop so entries can be added. Lists that already
      // exist are kept, so reading into a reused instance appends instead of replacing.
      if (instance.RewardLeaders == null)
        instance.RewardLeaders = new List<LeaderInfo>();
      if (instance.RewardEquips == null)
        instance.RewardEquips = new List<Equip>();
      if (instance.RewardParts == null)
        instance.RewardParts = new List<Part>();
      if (instance.RewardMaterials == null)
        instance.RewardMaterials = new List<Material>();
      if (instance.FunctionsItems == null)
        instance.FunctionsItems = new List<FunctionsItem>();
      if (instance.RewardGemStones == null)
        instance.RewardGemStones = new List<GemStone>();
      if (instance.RewardSoulCaliburs == null)
        instance.RewardSoulCaliburs = new List<SoulCalibur>();
      if (instance.RewardGhostMonster == null)
        instance.RewardGhostMonster = new List<GhostMonster>();
      while (true)
      {
        // Ending exactly on the limit is the normal stop; being past it means a nested value ran
        // over the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // One byte is a complete key for fields 1–15 with varint type; for any other key it is
        // only the first byte, and ReadKey reads the rest.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          // Each case byte is the field number times 8 with wire type 0: Coin is field 1, giving
          // 8, and TournamentGhost is field 15, giving 120.
          case 8:
            // The varint is read as 64 bits and cast to int, so a negative value written as a
            // large ulong comes back as the same negative int.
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
            instance.CountryWarWoodNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.CountryWarOreNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.CountrywarReservesNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.VipLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.VipExp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.PlayerLV = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.Exp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.TournamentStone = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.TournamentGhost = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys for fields 16 and up, and any key whose wire type does not match the cases
            // above, arrive here. ReadKey decodes the full varint key from this first byte and the
            // stream.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Only the field number is matched here; for example, bytes 128 then 1 decode to field
            // 16, wire type 0, which is BoxKey.
            switch (key.Field) {
              case 0:
                throw new Exception("Invalid field id: 0, something went wrong in the stream");
              case 16:
                instance.BoxKey = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 17:
                instance.FriendPoint = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 18:
                instance.PumpkinLanternId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 19:
                // Each occurrence of field 19 carries one length-prefixed LeaderInfo, added in the
                // order it appears on the wire.
                instance.RewardLeaders.Add(Msg.LeaderInfo.DeserializeLengthDelimited(stream));
                continue;
              case 20:
                instance.RewardEquips.Add(Msg.Equip.DeserializeLengthDelimited(stream));
                continue;
              case 21:
                instance.RewardParts.Add(Msg.Part.DeserializeLengthDelimited(stream));
                continue;
              case 22:
                instance.RewardMaterials.Add(Msg.Material.DeserializeLengthDelimited(stream));
                continue;
              case 23:
                instance.FunctionsItems.Add(Msg.FunctionsItem.DeserializeLengthDelimited(stream));
                continue;
              case 24:
                instance.RewardGemStones.Add(Msg.GemStone.DeserializeLengthDelimited(stream));
                continue;
              case 25:
                instance.RewardSoulCaliburs.Add(Msg.SoulCalibur.DeserializeLengthDelimited(stream));
                continue;
              case 26:
                instance.RewardGhostMonster.Add(Msg.GhostMonster.DeserializeLengthDelimited(stream));
                continue;
              default:
                // Unknown field numbers, and fields 1–15 sent with a non-varint wire type, are
                // skipped according to their wire type.
                pb::ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, Reward instance) {
      // Every scalar is written even when zero, so an all-zero reward still produces all 18 scalar
      // fields on the wire.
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
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarWoodNum);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarOreNum);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountrywarReservesNum);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.VipLevel);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.VipExp);
      stream.WriteByte(96);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLV);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Exp);
      stream.WriteByte(112);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentStone);
      stream.WriteByte(120);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentGhost);
      // The key for field 16 is 16 << 3 = 128, which as a varint takes two bytes: 128 with the
      // continuation bit set, then 1.
      stream.WriteByte(128);
      stream.WriteByte(1);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BoxKey);
      stream.WriteByte(136);
      stream.WriteByte(1);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FriendPoint);
      stream.WriteByte(144);
      stream.WriteByte(1);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PumpkinLanternId);
      // Each element is serialized into a scratch stream first because its byte length has to be
      // written before its body.
      if (instance.RewardLeaders != null) {
        foreach (var element in instance.RewardLeaders) {
          // Bytes 154, 1 are the varint key (19 << 3) | 2 = 154: field 19, length-delimited.
          stream.WriteByte(154);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.LeaderInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the underlying array, which can be longer than the data written,
            // so only length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.RewardEquips != null) {
        foreach (var element in instance.RewardEquips) {
          // 162 = (20 << 3) | 2; the list blocks below follow the same pattern with first bytes
          // 170 to 210 for fields 21 to 26.
          stream.WriteByte(162);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Equip.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.RewardParts != null) {
        foreach (var element in instance.RewardParts) {
          stream.WriteByte(170);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Part.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.RewardMaterials != null) {
        foreach (var element in instance.RewardMaterials) {
          stream.WriteByte(178);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Material.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.FunctionsItems != null) {
        foreach (var element in instance.FunctionsItems) {
          stream.WriteByte(186);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.FunctionsItem.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.RewardGemStones != null) {
        foreach (var element in instance.RewardGemStones) {
          stream.WriteByte(194);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.GemStone.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.RewardSoulCaliburs != null) {
        foreach (var element in instance.RewardSoulCaliburs) {
          stream.WriteByte(202);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.SoulCalibur.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Lists are written after all scalars, in field order, with one key per element; an empty
      // list writes nothing.
      if (instance.RewardGhostMonster != null) {
        foreach (var element in instance.RewardGhostMonster) {
          stream.WriteByte(210);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.GhostMonster.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(Reward instance) {
      // ToArray returns only the bytes written, unlike GetBuffer.
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
