/*
 * Holds a three-field message (an int error code, a nested PlayerTournamentInfo and an int money
 * amount) and converts it to and from the protocol buffers wire format using the SilentOrbit
 * ProtocolParser helpers. Every public Deserialize overload leads to the private Read loop. They
 * differ only in where the bytes come from and which end position Read is given: -1 for end of
 * stream, a caller-supplied length, or a varint length prefix. Read acts on each key byte, merges
 * a repeated nested field into the existing object and skips unknown fields. Serialize writes
 * fields in id order, buffering the nested message first to learn its length.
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
  public class RefreshPlayerShopS2C {
    /// <summary>
    /// Field numbers on the wire; each key byte is (field id &lt;&lt; 3) | wire type, so field 1 as
    /// a varint is 8, field 2 length-delimited is 18 and field 3 as a varint is 24.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int TournamentInfoFieldID = 2;
    public const int CurMoneyFieldID = 3;
    public int ErrCode { get; set; }
    public PlayerTournamentInfo TournamentInfo { get; set; }
    public int CurMoney { get; set; }

    public RefreshPlayerShopS2C() {}

    public static RefreshPlayerShopS2C Deserialize(Stream stream) {
      RefreshPlayerShopS2C instance = new RefreshPlayerShopS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static RefreshPlayerShopS2C DeserializeLengthDelimited(Stream stream) {
      RefreshPlayerShopS2C instance = new RefreshPlayerShopS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RefreshPlayerShopS2C DeserializeLength(Stream stream, int length) {
      RefreshPlayerShopS2C instance = new RefreshPlayerShopS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RefreshPlayerShopS2C Deserialize(byte[] buffer) {
      RefreshPlayerShopS2C instance = new RefreshPlayerShopS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RefreshPlayerShopS2C Deserialize(byte[] buffer, RefreshPlayerShopS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RefreshPlayerShopS2C Deserialize(Stream stream, RefreshPlayerShopS2C instance) {
      return Read(stream, instance, -1);
    }

    public static RefreshPlayerShopS2C DeserializeLengthDelimited(Stream stream, RefreshPlayerShopS2C instance) {
      // The varint prefix gives the body length, counted from just after the prefix; e.g. at
      // position 0 a prefix byte 5 leaves position 1, so Read stops at 6.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static RefreshPlayerShopS2C DeserializeLength(Stream stream, int length, RefreshPlayerShopS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static RefreshPlayerShopS2C Read(Stream stream, RefreshPlayerShopS2C instance, long limit) {
      while (true)
      {
        // A limit of -1 disables this check; landing exactly on the limit ends the message, while
        // overshooting means a field ran past the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Running out of bytes is only a normal end when no length was given; inside a bounded
          // message it means the input was cut short.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // A second field 2 merges into the object already held rather than replacing it,
            // following protocol buffers merge rules.
            if (instance.TournamentInfo == null)
              instance.TournamentInfo = Msg.PlayerTournamentInfo.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerTournamentInfo.DeserializeLengthDelimited(stream, instance.TournamentInfo);
            continue;
          case 24:
            instance.CurMoney = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // An unknown key may span more than one byte, so ReadKey decodes the full varint key
            // starting from the byte already consumed; the value is then skipped by its wire type,
            // so fields this class does not know are ignored.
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

    public static void Serialize(Stream stream, RefreshPlayerShopS2C instance) {
      // ErrCode and CurMoney are always written, even when zero; a negative int cast to ulong is
      // sign-extended into a ten-byte varint, and the int cast in Read recovers it.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.TournamentInfo != null) {
        stream.WriteByte(18);
        // The nested message goes to its own buffer first because its length prefix must come
        // before it; GetBuffer may return an array larger than the data, hence the explicit
        // length.
        using (var msField = new MemoryStream()) {
          Msg.PlayerTournamentInfo.Serialize(msField, instance.TournamentInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
    }

    public static byte[] SerializeToBytes(RefreshPlayerShopS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
