/*
 * Turns a reply made of an error code, an optional nested GuessCard and a settlement flag into
 * protocol buffer bytes and back. Read dispatches on key bytes 8, 18 and 24, reading the nested
 * message through GuessCard's length-prefixed reader and the flag through ReadBool, and skips
 * unknown fields. Serialize writes the error code and the flag every time, and the GuessCard only
 * when present, in field-number order. Instances passed to Deserialize are merged into rather than
 * reset.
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
  public class GuessCardOpenS2C {
    public const int ErrCodeFieldID = 1;
    public const int GuessCardFieldID = 2;
    public const int IsSettlementFieldID = 3;
    public int ErrCode { get; set; }
    public GuessCard GuessCard { get; set; }
    /// <summary>
    /// Field 3, a varint. It keeps its default of false when absent from the input.
    /// </summary>
    public bool IsSettlement { get; set; }

    public GuessCardOpenS2C() {}

    public static GuessCardOpenS2C Deserialize(Stream stream) {
      GuessCardOpenS2C instance = new GuessCardOpenS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GuessCardOpenS2C DeserializeLengthDelimited(Stream stream) {
      GuessCardOpenS2C instance = new GuessCardOpenS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GuessCardOpenS2C DeserializeLength(Stream stream, int length) {
      GuessCardOpenS2C instance = new GuessCardOpenS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GuessCardOpenS2C Deserialize(byte[] buffer) {
      GuessCardOpenS2C instance = new GuessCardOpenS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardOpenS2C Deserialize(byte[] buffer, GuessCardOpenS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardOpenS2C Deserialize(Stream stream, GuessCardOpenS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GuessCardOpenS2C DeserializeLengthDelimited(Stream stream, GuessCardOpenS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GuessCardOpenS2C DeserializeLength(Stream stream, int length, GuessCardOpenS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Deserialize(stream) calls this with -1, so that path reads to the end of the stream and
    /// never reads Position.
    /// </summary>
    static GuessCardOpenS2C Read(Stream stream, GuessCardOpenS2C instance, long limit) {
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
            // An existing GuessCard is reused so the input merges into it, and a null one is
            // created from the bytes.
            if (instance.GuessCard == null)
              instance.GuessCard = Msg.GuessCard.DeserializeLengthDelimited(stream);
            else
              Msg.GuessCard.DeserializeLengthDelimited(stream, instance.GuessCard);
            continue;
          case 24:
            // Key 24 is field 3 as a varint.
            instance.IsSettlement = pb::ProtocolParser.ReadBool(stream);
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

    public static void Serialize(Stream stream, GuessCardOpenS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // The scratch stream lets the length prefix be computed before the nested bytes are written.
      if (instance.GuessCard != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.GuessCard.Serialize(msField, instance.GuessCard);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // The flag is written after GuessCard to keep field order. With ErrCode 0, no GuessCard and
      // IsSettlement true, the output is 08 00 18 01.
      stream.WriteByte(24);
      pb::ProtocolParser.WriteBool(stream, instance.IsSettlement);
    }

    public static byte[] SerializeToBytes(GuessCardOpenS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
