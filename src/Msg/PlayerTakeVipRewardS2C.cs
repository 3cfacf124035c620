/*
 * Holds a reply made of an error code, an optional nested Reward message and a repeated list of
 * integers, and converts it to and from the protocol buffers wire format. Every Deserialize
 * overload reaches the private Read loop, which differs between them only in where it must stop.
 * Reward is parsed by Reward's own DeserializeLengthDelimited and written through a scratch
 * MemoryStream so its length prefix can come first. Reading into an existing instance keeps old
 * list entries and merges into any existing Reward.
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
  public class PlayerTakeVipRewardS2C {
    public const int ErrCodeFieldID = 1;
    public const int RewardFieldID = 2;
    public const int BoughtVIPGiftFieldID = 3;
    public int ErrCode { get; set; }
    public Reward Reward { get; set; }
    public List<int> BoughtVIPGift { get; set; }

    public PlayerTakeVipRewardS2C() {}

    public static PlayerTakeVipRewardS2C Deserialize(Stream stream) {
      PlayerTakeVipRewardS2C instance = new PlayerTakeVipRewardS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerTakeVipRewardS2C DeserializeLengthDelimited(Stream stream) {
      PlayerTakeVipRewardS2C instance = new PlayerTakeVipRewardS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerTakeVipRewardS2C DeserializeLength(Stream stream, int length) {
      PlayerTakeVipRewardS2C instance = new PlayerTakeVipRewardS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerTakeVipRewardS2C Deserialize(byte[] buffer) {
      PlayerTakeVipRewardS2C instance = new PlayerTakeVipRewardS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerTakeVipRewardS2C Deserialize(byte[] buffer, PlayerTakeVipRewardS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerTakeVipRewardS2C Deserialize(Stream stream, PlayerTakeVipRewardS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerTakeVipRewardS2C DeserializeLengthDelimited(Stream stream, PlayerTakeVipRewardS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerTakeVipRewardS2C DeserializeLength(Stream stream, int length, PlayerTakeVipRewardS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerTakeVipRewardS2C Read(Stream stream, PlayerTakeVipRewardS2C instance, long limit) {
      // The list is created before the loop so that field 3 values can be appended. After Read the
      // list is never null, even when the input had no such values.
      if (instance.BoughtVIPGift == null)
        instance.BoughtVIPGift = new List<int>();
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
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // When Reward is already set, the incoming bytes are merged into it. Its fields that
            // are absent from this input keep their earlier values.
            if (instance.Reward == null)
              instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
            else
              Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
            continue;
          case 24:
            // Key 24 is field 3 with wire type 0, so each integer arrives with its own key and
            // varint. This case matches only that unpacked form.
            instance.BoughtVIPGift.Add((int)pb::ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(Stream stream, PlayerTakeVipRewardS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.Reward != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.Reward.Serialize(msField, instance.Reward);
          // The nested body's byte count becomes the varint prefix. A Reward that serializes to 7
          // bytes is written as key 18, length 7, then those 7 bytes.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Each element gets its own key byte. An empty list writes nothing and so does a null list,
      // so after reading, both come back as an empty list.
      if (instance.BoughtVIPGift != null) {
        foreach (var element in instance.BoughtVIPGift) {
          stream.WriteByte(24);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(PlayerTakeVipRewardS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
