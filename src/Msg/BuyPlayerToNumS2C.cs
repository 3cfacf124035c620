/*
 * Round-trips a reply of three integers (error code, tournament challenge count and current money)
 * as protocol buffers varint fields 1 to 3. The Deserialize overloads differ only in the limit
 * they pass to Read. That limit is -1 for a whole stream or array, or an absolute end position
 * taken from a varint prefix or a given length. Serialize always writes all three fields in field
 * order.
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
  public class BuyPlayerToNumS2C {
    /// <summary>
    /// Fields 1, 2 and 3 with the varint wire type give the key bytes 8, 16 and 24.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int TournamentChallengeNumFieldID = 2;
    public const int CurMoneyFieldID = 3;
    public int ErrCode { get; set; }
    public int TournamentChallengeNum { get; set; }
    public int CurMoney { get; set; }

    public BuyPlayerToNumS2C() {}

    public static BuyPlayerToNumS2C Deserialize(Stream stream) {
      BuyPlayerToNumS2C instance = new BuyPlayerToNumS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static BuyPlayerToNumS2C DeserializeLengthDelimited(Stream stream) {
      BuyPlayerToNumS2C instance = new BuyPlayerToNumS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static BuyPlayerToNumS2C DeserializeLength(Stream stream, int length) {
      BuyPlayerToNumS2C instance = new BuyPlayerToNumS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static BuyPlayerToNumS2C Deserialize(byte[] buffer) {
      BuyPlayerToNumS2C instance = new BuyPlayerToNumS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// The array is wrapped in a MemoryStream that is disposed after reading; the caller's instance
    /// is filled in and also returned.
    /// </summary>
    public static BuyPlayerToNumS2C Deserialize(byte[] buffer, BuyPlayerToNumS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BuyPlayerToNumS2C Deserialize(Stream stream, BuyPlayerToNumS2C instance) {
      return Read(stream, instance, -1);
    }

    public static BuyPlayerToNumS2C DeserializeLengthDelimited(Stream stream, BuyPlayerToNumS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static BuyPlayerToNumS2C DeserializeLength(Stream stream, int length, BuyPlayerToNumS2C instance) {
      // The length counts from the current position; a length of 0 makes Read stop at once and
      // leaves the instance untouched.
      return Read(stream, instance, stream.Position + length);
    }

    static BuyPlayerToNumS2C Read(Stream stream, BuyPlayerToNumS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // ReadByte returns -1 at end of stream, which is how an unbounded read learns the message
        // is over.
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
          case 16:
            // A field that appears twice is simply assigned twice, so its last value wins.
            instance.TournamentChallengeNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.CurMoney = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // The first byte is passed in with the stream so that ReadKey can go on decoding keys
            // longer than one byte, such as those for fields numbered 16 and above.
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

    public static void Serialize(Stream stream, BuyPlayerToNumS2C instance) {
      // All three values are written even when zero, so the smallest encoding is six bytes: 8, 0,
      // 16, 0, 24, 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentChallengeNum);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
    }

    public static byte[] SerializeToBytes(BuyPlayerToNumS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
