/*
 * Holds a player record of integers, a name, two long values, a flag and five repeated integer
 * lists, and converts it to and from protocol buffers form. Read handles fields 1 to 15 by
 * matching their single key byte directly. Fields 16 to 21 need two varint bytes for their keys,
 * so they fall to the default branch, where the full key is decoded and its field number switched
 * on. Serialize writes every scalar field unconditionally and omits UName only when it is null. It
 * writes each list element as its own unpacked record with a two-byte key.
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
  public class PlayerInfo {
    public const int UidFieldID = 1;
    public const int UNameFieldID = 2;
    public const int LevelFieldID = 3;
    public const int LanguageIdFieldID = 4;
    public const int AtkFormationMasterIdFieldID = 5;
    public const int ArenaFormationMasterIdFieldID = 6;
    public const int CrossFormationMasterIdFieldID = 7;
    public const int ExpFieldID = 8;
    public const int VipLevelFieldID = 9;
    public const int VipExpFieldID = 10;
    public const int MonthCardIDFieldID = 11;
    public const int GrowthThingIdFieldID = 12;
    public const int PumpkinLanternIdFieldID = 13;
    public const int MonthCardEndTimeFieldID = 14;
    public const int LastGetMonthCardTimeFieldID = 15;
    public const int IsTakeFirstEnterCountryWarRewardFieldID = 16;
    public const int BoughtVIPDoubleRewardFieldID = 17;
    public const int BoughtVIPGiftFieldID = 18;
    public const int PraiseUidsFieldID = 19;
    public const int TriggerGuideListFieldID = 20;
    public const int TakedGrowthRewardLevelFieldID = 21;
    public int Uid { get; set; }
    public string UName { get; set; }
    public int Level { get; set; }
    public int LanguageId { get; set; }
    public int AtkFormationMasterId { get; set; }
    public int ArenaFormationMasterId { get; set; }
    public int CrossFormationMasterId { get; set; }
    public int Exp { get; set; }
    public int VipLevel { get; set; }
    public int VipExp { get; set; }
    public int MonthCardID { get; set; }
    public int GrowthThingId { get; set; }
    public int PumpkinLanternId { get; set; }
    public long MonthCardEndTime { get; set; }
    public long LastGetMonthCardTime { get; set; }
    public bool IsTakeFirstEnterCountryWarReward { get; set; }
    public List<int> BoughtVIPDoubleReward { get; set; }
    public List<int> BoughtVIPGift { get; set; }
    public List<int> PraiseUids { get; set; }
    public List<int> TriggerGuideList { get; set; }
    public List<int> TakedGrowthRewardLevel { get; set; }

    public PlayerInfo() {}

    public static PlayerInfo Deserialize(Stream stream) {
      PlayerInfo instance = new PlayerInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerInfo DeserializeLengthDelimited(Stream stream) {
      PlayerInfo instance = new PlayerInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerInfo DeserializeLength(Stream stream, int length) {
      PlayerInfo instance = new PlayerInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerInfo Deserialize(byte[] buffer) {
      PlayerInfo instance = new PlayerInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerInfo Deserialize(byte[] buffer, PlayerInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerInfo Deserialize(Stream stream, PlayerInfo instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerInfo DeserializeLengthDelimited(Stream stream, PlayerInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerInfo DeserializeLength(Stream stream, int length, PlayerInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// The five lists are created up front, so a read instance never has a null list. On a reused
    /// instance existing entries stay and new ones are appended.
    /// </summary>
    static PlayerInfo Read(Stream stream, PlayerInfo instance, long limit) {
      if (instance.BoughtVIPDoubleReward == null)
        instance.BoughtVIPDoubleReward = new List<int>();
      if (instance.BoughtVIPGift == null)
        instance.BoughtVIPGift = new List<int>();
      if (instance.PraiseUids == null)
        instance.PraiseUids = new List<int>();
      if (instance.TriggerGuideList == null)
        instance.TriggerGuideList = new List<int>();
      if (instance.TakedGrowthRewardLevel == null)
        instance.TakedGrowthRewardLevel = new List<int>();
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
          // Cases 8 through 120 are fields 1 to 15, each key being field << 3 with wire type 0.
          // The exception is 18, which is field 2 with wire type 2 for the name.
          case 8:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // The name is a length-delimited UTF-8 string, written from Encoding.UTF8.GetBytes and
            // read back here by ReadString.
            instance.UName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 24:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.LanguageId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.AtkFormationMasterId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.ArenaFormationMasterId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.CrossFormationMasterId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.Exp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.VipLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.VipExp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.MonthCardID = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            instance.GrowthThingId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.PumpkinLanternId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            // The two time values keep all 64 bits. They are read as unsigned and cast to long, so
            // values beyond int range survive, unlike the int fields, which keep only the low 32
            // bits.
            instance.MonthCardEndTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 120:
            instance.LastGetMonthCardTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Reaching here means the first byte matched none of the cases above. ReadKey combines
            // it with any following varint bytes, so 128 then 1 decodes to field 16 with wire type
            // 0.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            switch (key.Field) {
              case 0:
                throw new Exception("Invalid field id: 0, something went wrong in the stream");
              // This inner switch matches field numbers, not key bytes, so case 18 here is
              // BoughtVIPGift, while key byte 18 above is UName.
              case 16:
                // Each of fields 16 to 21 is read as a varint here, the flag through ReadBool.
                instance.IsTakeFirstEnterCountryWarReward = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 17:
                // Each record adds one element, so the values 5, 7 and 9 arrive as three key-value
                // pairs: 136 1 5, 136 1 7 and 136 1 9.
                instance.BoughtVIPDoubleReward.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 18:
                instance.BoughtVIPGift.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 19:
                instance.PraiseUids.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 20:
                instance.TriggerGuideList.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 21:
                instance.TakedGrowthRewardLevel.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              // Unknown field numbers above 15, and known ones from 1 to 15 sent with an
              // unexpected wire type, are skipped by their wire type.
              default:
                pb::ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
        }
      }
      return instance;
    }

    /// <summary>
    /// Fields are written in field-number order, the scalars and flag first and the lists last. A
    /// new instance with nothing set still writes 15 key-value pairs, since only UName and the
    /// lists can be left out.
    /// </summary>
    public static void Serialize(Stream stream, PlayerInfo instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      // A null name writes no field 2, and a message read without field 2 leaves UName null on a
      // new instance.
      if (instance.UName != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UName));
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LanguageId);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AtkFormationMasterId);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ArenaFormationMasterId);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossFormationMasterId);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Exp);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.VipLevel);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.VipExp);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MonthCardID);
      stream.WriteByte(96);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GrowthThingId);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PumpkinLanternId);
      stream.WriteByte(112);
      // Negative long values become ten-byte varints through the ulong cast and are restored by
      // the cast back to long in Read.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MonthCardEndTime);
      stream.WriteByte(120);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastGetMonthCardTime);
      // Field 16 needs a two-byte key: (16 << 3) | 0 is 128, written as the varint bytes 128 then
      // 1.
      stream.WriteByte(128);
      stream.WriteByte(1);
      // The flag is always written, even when false.
      pb::ProtocolParser.WriteBool(stream, instance.IsTakeFirstEnterCountryWarReward);
      if (instance.BoughtVIPDoubleReward != null) {
        foreach (var element in instance.BoughtVIPDoubleReward) {
          // 136 1 is field 17 with wire type 0. The later lists follow the same scheme with 144,
          // 152, 160 and 168 for fields 18 to 21.
          stream.WriteByte(136);
          stream.WriteByte(1);
          // Each element goes out as a plain varint with its own key; no packed block is written.
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.BoughtVIPGift != null) {
        foreach (var element in instance.BoughtVIPGift) {
          stream.WriteByte(144);
          stream.WriteByte(1);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.PraiseUids != null) {
        foreach (var element in instance.PraiseUids) {
          stream.WriteByte(152);
          stream.WriteByte(1);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.TriggerGuideList != null) {
        foreach (var element in instance.TriggerGuideList) {
          stream.WriteByte(160);
          stream.WriteByte(1);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.TakedGrowthRewardLevel != null) {
        foreach (var element in instance.TakedGrowthRewardLevel) {
          stream.WriteByte(168);
          stream.WriteByte(1);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    /// <summary>
    /// ToArray copies only the written bytes, unlike GetBuffer in the other message types, whose
    /// array can run past the data.
    /// </summary>
    public static byte[] SerializeToBytes(PlayerInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
