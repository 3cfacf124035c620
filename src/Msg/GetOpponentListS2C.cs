/*
 * Converts GetOpponentListS2C to and from protocol buffer bytes. ErrorCode and ServerType are
 * varint fields 1 and 2, nested CrossDressRankInfo and PlayerCrossDress messages are
 * length-delimited fields 3 and 4, and the 64-bit CrossDressTime is varint field 5. All
 * Deserialize overloads route into Read, which matches each single key byte to a field and skips
 * unrecognised keys. Serialize emits the fields in number order. It always includes the three
 * numeric fields and includes each nested message only when it is non-null.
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
  public class GetOpponentListS2C {
    public const int ErrorCodeFieldID = 1;
    public const int ServerTypeFieldID = 2;
    public const int CrossDressRankInfoFieldID = 3;
    public const int PlayerCrossDressInfoFieldID = 4;
    public const int CrossDressTimeFieldID = 5;
    public int ErrorCode { get; set; }
    public int ServerType { get; set; }
    public CrossDressRankInfo CrossDressRankInfo { get; set; }
    /// <summary>
    /// The property name differs from its type. On the wire it is field 4, encoded and decoded by
    /// PlayerCrossDress.
    /// </summary>
    public PlayerCrossDress PlayerCrossDressInfo { get; set; }
    /// <summary>
    /// Keeps all 64 bits. The ulong cast in Serialize and the long cast in Read are inverses, so
    /// negative values round-trip.
    /// </summary>
    public long CrossDressTime { get; set; }

    public GetOpponentListS2C() {}

    public static GetOpponentListS2C Deserialize(Stream stream) {
      GetOpponentListS2C instance = new GetOpponentListS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetOpponentListS2C DeserializeLengthDelimited(Stream stream) {
      GetOpponentListS2C instance = new GetOpponentListS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetOpponentListS2C DeserializeLength(Stream stream, int length) {
      GetOpponentListS2C instance = new GetOpponentListS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetOpponentListS2C Deserialize(byte[] buffer) {
      GetOpponentListS2C instance = new GetOpponentListS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetOpponentListS2C Deserialize(byte[] buffer, GetOpponentListS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetOpponentListS2C Deserialize(Stream stream, GetOpponentListS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetOpponentListS2C DeserializeLengthDelimited(Stream stream, GetOpponentListS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// For when the caller already knows the message size. Unlike DeserializeLengthDelimited, it
    /// reads no prefix from the stream.
    /// </summary>
    public static GetOpponentListS2C DeserializeLength(Stream stream, int length, GetOpponentListS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetOpponentListS2C Read(Stream stream, GetOpponentListS2C instance, long limit) {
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
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 16 is field 2 as a varint, (2 << 3) | 0. Field 5 likewise gives 40.
          case 16:
            instance.ServerType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Keys 26 and 34 carry wire type 2. The nested deserializer reads its own length prefix
          // and stops at that boundary, leaving the stream at the next key.
          case 26:
            if (instance.CrossDressRankInfo == null)
              instance.CrossDressRankInfo = Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream);
            else
              Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream, instance.CrossDressRankInfo);
            continue;
          case 34:
            // If the caller's instance already holds PlayerCrossDressInfo, the decoded fields
            // merge into it, so values absent from the input survive.
            if (instance.PlayerCrossDressInfo == null)
              instance.PlayerCrossDressInfo = Msg.PlayerCrossDress.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerCrossDress.DeserializeLengthDelimited(stream, instance.PlayerCrossDressInfo);
            continue;
          case 40:
            // Unlike the int fields, no bits are dropped here; the full 64-bit varint is kept.
            instance.CrossDressTime = (long)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, GetOpponentListS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      // ServerType is written even when it is 0, adding the two bytes 0x10 0x00.
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerType);
      if (instance.CrossDressRankInfo != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.CrossDressRankInfo.Serialize(msField, instance.CrossDressRankInfo);
          // The length is taken after the nested Serialize finishes, so the prefix matches exactly
          // the bytes copied next.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.PlayerCrossDressInfo != null) {
        stream.WriteByte(34);
        using (var msField = new MemoryStream()) {
          Msg.PlayerCrossDress.Serialize(msField, instance.PlayerCrossDressInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // CrossDressTime is written last, after any nested messages, which keeps the ascending field
      // order.
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossDressTime);
    }

    public static byte[] SerializeToBytes(GetOpponentListS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
