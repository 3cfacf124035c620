/*
 * Wraps a single optional nested GuessCard message for protocol buffer transfer. Read maps key
 * byte 10, which is field 1 length-delimited, to GuessCard's length-prefixed reader and skips all
 * other fields. Serialize writes that field only when it is set, so an instance with no GuessCard
 * serializes to zero bytes. Each Deserialize overload only chooses the byte limit it gives to
 * Read.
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
  public class GuessCardInfoS2C {
    public const int GuessCardFieldID = 1;
    public GuessCard GuessCard { get; set; }

    public GuessCardInfoS2C() {}

    public static GuessCardInfoS2C Deserialize(Stream stream) {
      GuessCardInfoS2C instance = new GuessCardInfoS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GuessCardInfoS2C DeserializeLengthDelimited(Stream stream) {
      GuessCardInfoS2C instance = new GuessCardInfoS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GuessCardInfoS2C DeserializeLength(Stream stream, int length) {
      GuessCardInfoS2C instance = new GuessCardInfoS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GuessCardInfoS2C Deserialize(byte[] buffer) {
      GuessCardInfoS2C instance = new GuessCardInfoS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardInfoS2C Deserialize(byte[] buffer, GuessCardInfoS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardInfoS2C Deserialize(Stream stream, GuessCardInfoS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GuessCardInfoS2C DeserializeLengthDelimited(Stream stream, GuessCardInfoS2C instance) {
      // ReadUInt32 reads the varint prefix, and adding Position turns it into an absolute end
      // offset.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GuessCardInfoS2C DeserializeLength(Stream stream, int length, GuessCardInfoS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GuessCardInfoS2C Read(Stream stream, GuessCardInfoS2C instance, long limit) {
      while (true)
      {
        // The limit check comes before each key read, so a bounded read stops exactly at its end
        // and does not consume bytes that follow it in the stream.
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
          case 10:
            // If the field occurs more than once, later copies are merged into the object created
            // from the first one rather than replacing it.
            if (instance.GuessCard == null)
              instance.GuessCard = Msg.GuessCard.DeserializeLengthDelimited(stream);
            else
              Msg.GuessCard.DeserializeLengthDelimited(stream, instance.GuessCard);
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

    public static void Serialize(Stream stream, GuessCardInfoS2C instance) {
      // When GuessCard is null nothing is written, and reading that empty output leaves GuessCard
      // null.
      if (instance.GuessCard != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.GuessCard.Serialize(msField, instance.GuessCard);
          // The length is cast to uint for the varint prefix, and the same value cast to int
          // bounds the copy below.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes are copied, because GetBuffer returns the whole internal array,
          // which may be larger than the data written.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(GuessCardInfoS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
