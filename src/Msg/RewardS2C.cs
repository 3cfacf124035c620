/*
 * Wraps one optional Reward as field 1 of a protocol buffer message. All Deserialize overloads
 * reach Read with a limit of -1 or an absolute end offset. Read passes the nested length-prefixed
 * bytes to Reward's own length-delimited reader. Serialize writes the field only when Reward is
 * set. It buffers the Reward first so its length can be written ahead of it.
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
  public class RewardS2C {
    public const int RewardFieldID = 1;
    public Reward Reward { get; set; }

    public RewardS2C() {}

    public static RewardS2C Deserialize(Stream stream) {
      RewardS2C instance = new RewardS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static RewardS2C DeserializeLengthDelimited(Stream stream) {
      RewardS2C instance = new RewardS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RewardS2C DeserializeLength(Stream stream, int length) {
      RewardS2C instance = new RewardS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RewardS2C Deserialize(byte[] buffer) {
      RewardS2C instance = new RewardS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RewardS2C Deserialize(byte[] buffer, RewardS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RewardS2C Deserialize(Stream stream, RewardS2C instance) {
      return Read(stream, instance, -1);
    }

    public static RewardS2C DeserializeLengthDelimited(Stream stream, RewardS2C instance) {
      // The length prefix counts from the byte after it, so adding the current position gives the
      // absolute end of this message.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static RewardS2C DeserializeLength(Stream stream, int length, RewardS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static RewardS2C Read(Stream stream, RewardS2C instance, long limit) {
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
          // 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
          case 10:
            // A second field 1 is read into the existing Reward instead of replacing it. Scalars
            // in the later copy overwrite, and its list entries are appended.
            if (instance.Reward == null)
              instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
            else
              Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
            continue;
          default: {
            // Field 1 sent with another wire type also lands here and is skipped, as is any
            // unknown field.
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

    public static void Serialize(Stream stream, RewardS2C instance) {
      // A null Reward writes no bytes at all; reading that empty message back leaves Reward null.
      if (instance.Reward != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.Reward.Serialize(msField, instance.Reward);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes are copied, since the array from GetBuffer can be larger than the
          // data written.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(RewardS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
