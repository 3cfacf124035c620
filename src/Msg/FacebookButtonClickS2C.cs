/*
 * Reads and writes a protocol buffers message with one boolean flag in field 1. Every Deserialize
 * overload converges on Read, which sets the flag from key byte 8 and skips unknown keys.
 * Serialize writes the key and then the flag as a varint.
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
  public class FacebookButtonClickS2C {
    public const int FacebookRewardCanGetFieldID = 1;
    /// <summary>
    /// A new instance starts false, and the flag changes only when field 1 is read.
    /// </summary>
    public bool FacebookRewardCanGet { get; set; }

    public FacebookButtonClickS2C() {}

    public static FacebookButtonClickS2C Deserialize(Stream stream) {
      FacebookButtonClickS2C instance = new FacebookButtonClickS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static FacebookButtonClickS2C DeserializeLengthDelimited(Stream stream) {
      FacebookButtonClickS2C instance = new FacebookButtonClickS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FacebookButtonClickS2C DeserializeLength(Stream stream, int length) {
      FacebookButtonClickS2C instance = new FacebookButtonClickS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FacebookButtonClickS2C Deserialize(byte[] buffer) {
      FacebookButtonClickS2C instance = new FacebookButtonClickS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FacebookButtonClickS2C Deserialize(byte[] buffer, FacebookButtonClickS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FacebookButtonClickS2C Deserialize(Stream stream, FacebookButtonClickS2C instance) {
      return Read(stream, instance, -1);
    }

    public static FacebookButtonClickS2C DeserializeLengthDelimited(Stream stream, FacebookButtonClickS2C instance) {
      // Adds Position after the prefix is read. For example, a prefix of 2 that leaves Position at
      // 7 gives a limit of 9, so Read consumes exactly the key and flag bytes.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FacebookButtonClickS2C DeserializeLength(Stream stream, int length, FacebookButtonClickS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FacebookButtonClickS2C Read(Stream stream, FacebookButtonClickS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // The end of the stream is accepted only for unbounded reads. Inside a length-prefixed
        // message it throws EndOfStreamException.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Each read overwrites any earlier value, so if key 8 repeats, the last one wins.
            instance.FacebookRewardCanGet = pb::ProtocolParser.ReadBool(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Key bytes that do not match 8 are decoded fully. A field number of 0 means the
            // stream is corrupt or misaligned, so parsing stops with an exception.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, FacebookButtonClickS2C instance) {
      // The flag is written even when it is false, encoded as the varint 0 or 1, so the message is
      // two bytes: 08 00 or 08 01.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteBool(stream, instance.FacebookRewardCanGet);
    }

    public static byte[] SerializeToBytes(FacebookButtonClickS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
