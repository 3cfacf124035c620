/*
 * Holds a reply made of an error code, a repeated list of Item messages, one nested SwearInfo
 * message and a money count, and converts it to and from the protocol buffers wire format. All
 * Deserialize overloads run the private Read loop with different stopping limits. Nested messages
 * are parsed by the DeserializeLengthDelimited methods of the Item and SwearInfo types. They are
 * written by those types' Serialize into a scratch MemoryStream, so the length prefix is known
 * before the body is copied out. Reading into an existing instance appends to Item and merges into
 * any existing SwearInfo.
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
  public class PlayerStarLeaderS2C {
    public const int ErrCodeFieldID = 1;
    public const int ItemFieldID = 2;
    public const int SwearInfoFieldID = 3;
    public const int CurMoneyFieldID = 4;
    public int ErrCode { get; set; }
    public List<Item> Item { get; set; }
    public SwearInfo SwearInfo { get; set; }
    public int CurMoney { get; set; }

    public PlayerStarLeaderS2C() {}

    public static PlayerStarLeaderS2C Deserialize(Stream stream) {
      PlayerStarLeaderS2C instance = new PlayerStarLeaderS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerStarLeaderS2C DeserializeLengthDelimited(Stream stream) {
      PlayerStarLeaderS2C instance = new PlayerStarLeaderS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerStarLeaderS2C DeserializeLength(Stream stream, int length) {
      PlayerStarLeaderS2C instance = new PlayerStarLeaderS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerStarLeaderS2C Deserialize(byte[] buffer) {
      PlayerStarLeaderS2C instance = new PlayerStarLeaderS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerStarLeaderS2C Deserialize(byte[] buffer, PlayerStarLeaderS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerStarLeaderS2C Deserialize(Stream stream, PlayerStarLeaderS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerStarLeaderS2C DeserializeLengthDelimited(Stream stream, PlayerStarLeaderS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerStarLeaderS2C DeserializeLength(Stream stream, int length, PlayerStarLeaderS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerStarLeaderS2C Read(Stream stream, PlayerStarLeaderS2C instance, long limit) {
      // The list must exist before the loop so that entries for field 2 can be appended. An
      // existing list is kept, so reading into a reused instance adds to its old items.
      if (instance.Item == null)
        instance.Item = new List<Item>();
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
            // Key 18 is field 2 with wire type 2. Each occurrence holds one length-prefixed Item
            // and adds one element to the list.
            instance.Item.Add(Msg.Item.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // When field 3 occurs a second time, it is merged into the current SwearInfo rather
            // than replacing it, as protocol buffers does for a singular embedded message.
            if (instance.SwearInfo == null)
              instance.SwearInfo = Msg.SwearInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearInfo.DeserializeLengthDelimited(stream, instance.SwearInfo);
            continue;
          case 32:
            instance.CurMoney = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, PlayerStarLeaderS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.Item != null) {
        foreach (var element in instance.Item) {
          stream.WriteByte(18);
          // The element is serialized into its own stream first, because the length prefix must
          // come before the body and is not known until the body is written.
          using (var msElement = new MemoryStream()) {
            Msg.Item.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the stream's whole internal array, which can be longer than the
            // data, so only the first length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearInfo != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.SwearInfo.Serialize(msField, instance.SwearInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // CurMoney is written after the nested fields to keep the output in field-ID order. Read
      // accepts the fields in any order.
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
    }

    public static byte[] SerializeToBytes(PlayerStarLeaderS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
