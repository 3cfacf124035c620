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
    public int Uid { get; set; }
    public string UName { get; set; }
    public int Level { get; set; }
    public int LanguageId { get; set; }
    public int AtkFormationMasterId { get; set; }
    public int ArenaFormationMasterId { get; set; }
    public int CrossFormationMasterId { get; set; }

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

    static PlayerInfo Read(Stream stream, PlayerInfo instance, long limit) {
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
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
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

    public static void Serialize(Stream stream, PlayerInfo instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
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
    }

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
