/*
 * Encodes and decodes a reply with two integers (ErrCode and ItemIndex) and two optional nested
 * messages, Cost and Reward, in the protocol buffers wire format. Every Deserialize entry point
 * ends in Read, which assigns scalars directly and passes each nested field to the nested type's
 * length-delimited reader. Serialize always writes the two integers, and writes each nested
 * message only when it is not null, measuring it in a scratch stream to get its length prefix.
 * Output fields appear in field-number order, but Read accepts them in any order.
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
  public class AnniversaryJadeLuckDrawS2C {
    public const int ErrCodeFieldID = 1;
    public const int ItemIndexFieldID = 2;
    /// <summary>
    /// Nested fields use wire type 2: Cost is 3 &lt;&lt; 3 | 2 = 26, and Reward is 4 &lt;&lt; 3 | 2
    /// = 34.
    /// </summary>
    public const int CostFieldID = 3;
    public const int RewardFieldID = 4;
    public int ErrCode { get; set; }
    public int ItemIndex { get; set; }
    public Cost Cost { get; set; }
    public Reward Reward { get; set; }

    public AnniversaryJadeLuckDrawS2C() {}

    public static AnniversaryJadeLuckDrawS2C Deserialize(Stream stream) {
      AnniversaryJadeLuckDrawS2C instance = new AnniversaryJadeLuckDrawS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static AnniversaryJadeLuckDrawS2C DeserializeLengthDelimited(Stream stream) {
      AnniversaryJadeLuckDrawS2C instance = new AnniversaryJadeLuckDrawS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static AnniversaryJadeLuckDrawS2C DeserializeLength(Stream stream, int length) {
      AnniversaryJadeLuckDrawS2C instance = new AnniversaryJadeLuckDrawS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static AnniversaryJadeLuckDrawS2C Deserialize(byte[] buffer) {
      AnniversaryJadeLuckDrawS2C instance = new AnniversaryJadeLuckDrawS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryJadeLuckDrawS2C Deserialize(byte[] buffer, AnniversaryJadeLuckDrawS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryJadeLuckDrawS2C Deserialize(Stream stream, AnniversaryJadeLuckDrawS2C instance) {
      return Read(stream, instance, -1);
    }

    public static AnniversaryJadeLuckDrawS2C DeserializeLengthDelimited(Stream stream, AnniversaryJadeLuckDrawS2C instance) {
      // The 32-bit length is held in a long before Position is added, so the absolute limit is
      // computed in 64-bit arithmetic.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static AnniversaryJadeLuckDrawS2C DeserializeLength(Stream stream, int length, AnniversaryJadeLuckDrawS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static AnniversaryJadeLuckDrawS2C Read(Stream stream, AnniversaryJadeLuckDrawS2C instance, long limit) {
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
          case 16:
            instance.ItemIndex = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // A repeated Cost field is read into the same object. The nested reader consumes
            // exactly its prefixed length, leaving the stream at the next outer key.
            if (instance.Cost == null)
              instance.Cost = Msg.Cost.DeserializeLengthDelimited(stream);
            else
              Msg.Cost.DeserializeLengthDelimited(stream, instance.Cost);
            continue;
          case 34:
            // Works like the Cost case: the first Reward seen is created, and later ones are read
            // into it.
            if (instance.Reward == null)
              instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
            else
              Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 cannot occur in valid protocol buffers data, so reaching it means
            // decoding has lost its place.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, AnniversaryJadeLuckDrawS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemIndex);
      // For example, with Cost null and Reward encoding to 6 bytes, the output is 8, the error
      // code, 16, the index, then 34, 6 and the 6 Reward bytes; no bytes for field 3 appear.
      if (instance.Cost != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.Cost.Serialize(msField, instance.Cost);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Copies only the first length bytes of the internal buffer, since its capacity can
          // exceed the data.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Reward != null) {
        stream.WriteByte(34);
        using (var msField = new MemoryStream()) {
          Msg.Reward.Serialize(msField, instance.Reward);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    /// <summary>
    /// ToArray returns only the written bytes, so the result's length equals the encoded size.
    /// </summary>
    public static byte[] SerializeToBytes(AnniversaryJadeLuckDrawS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
