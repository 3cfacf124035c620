/*
 * Encodes and decodes GetMineAwardS2C: an integer ErrCode at field 1, plus optional nested
 * MineInfo and Reward messages at fields 2 and 3. Read dispatches on the key byte and hands each
 * nested field to that type's length-delimited deserializer. Serialize writes ErrCode first, then
 * each non-null nested message behind a length prefix. Nested types are reached only through their
 * own static Serialize and DeserializeLengthDelimited methods.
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
  public class GetMineAwardS2C {
    public const int ErrCodeFieldID = 1;
    public const int MineInfoFieldID = 2;
    public const int RewardFieldID = 3;
    public int ErrCode { get; set; }
    /// <summary>
    /// On a new instance this stays null when field 2 is absent from the input, and Serialize then
    /// leaves the field out.
    /// </summary>
    public MineInfo MineInfo { get; set; }
    public Reward Reward { get; set; }

    public GetMineAwardS2C() {}

    public static GetMineAwardS2C Deserialize(Stream stream) {
      GetMineAwardS2C instance = new GetMineAwardS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetMineAwardS2C DeserializeLengthDelimited(Stream stream) {
      GetMineAwardS2C instance = new GetMineAwardS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetMineAwardS2C DeserializeLength(Stream stream, int length) {
      GetMineAwardS2C instance = new GetMineAwardS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetMineAwardS2C Deserialize(byte[] buffer) {
      GetMineAwardS2C instance = new GetMineAwardS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetMineAwardS2C Deserialize(byte[] buffer, GetMineAwardS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetMineAwardS2C Deserialize(Stream stream, GetMineAwardS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetMineAwardS2C DeserializeLengthDelimited(Stream stream, GetMineAwardS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetMineAwardS2C DeserializeLength(Stream stream, int length, GetMineAwardS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetMineAwardS2C Read(Stream stream, GetMineAwardS2C instance, long limit) {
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
          // Key 18 is (2 << 3) | 2: field 2 with wire type 2, meaning a length prefix followed by
          // the nested bytes.
          case 18:
            // A second occurrence of field 2, or a caller-supplied instance that already holds
            // MineInfo, merges into the existing object instead of replacing it.
            if (instance.MineInfo == null)
              instance.MineInfo = Msg.MineInfo.DeserializeLengthDelimited(stream);
            else
              Msg.MineInfo.DeserializeLengthDelimited(stream, instance.MineInfo);
            continue;
          case 26:
            if (instance.Reward == null)
              instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
            else
              Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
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

    public static void Serialize(Stream stream, GetMineAwardS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.MineInfo != null) {
        stream.WriteByte(18);
        // The nested message is first written to a scratch stream, because its byte length must
        // come before it and is not known until it is encoded.
        using (var msField = new MemoryStream()) {
          Msg.MineInfo.Serialize(msField, instance.MineInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer exposes the scratch stream's whole backing array, which can be longer than
          // the data, so only the first length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Reward follows MineInfo, so fields leave in ascending number order. Read itself accepts
      // them in any order.
      if (instance.Reward != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.Reward.Serialize(msField, instance.Reward);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(GetMineAwardS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
