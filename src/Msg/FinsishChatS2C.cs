/*
 * Encodes and decodes a one-field protocol buffer message whose only content is the integer
 * ErrCode as field 1. Each Deserialize overload ends in Read, which loops over key bytes until end
 * of stream (limit -1) or until an absolute end position. Serialize always writes key 8 followed
 * by the varint of ErrCode, so the smallest encoding is the two bytes 8, 0.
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
  public class FinsishChatS2C {
    public const int ErrCodeFieldID = 1;
    /// <summary>
    /// Read leaves this at 0 when field 1 is absent, so an absent field and a 0 cannot be told
    /// apart.
    /// </summary>
    public int ErrCode { get; set; }

    public FinsishChatS2C() {}

    public static FinsishChatS2C Deserialize(Stream stream) {
      FinsishChatS2C instance = new FinsishChatS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static FinsishChatS2C DeserializeLengthDelimited(Stream stream) {
      FinsishChatS2C instance = new FinsishChatS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FinsishChatS2C DeserializeLength(Stream stream, int length) {
      FinsishChatS2C instance = new FinsishChatS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The buffer must hold exactly one unprefixed message. The MemoryStream is disposed once Read
    /// returns.
    /// </summary>
    public static FinsishChatS2C Deserialize(byte[] buffer) {
      FinsishChatS2C instance = new FinsishChatS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FinsishChatS2C Deserialize(byte[] buffer, FinsishChatS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FinsishChatS2C Deserialize(Stream stream, FinsishChatS2C instance) {
      return Read(stream, instance, -1);
    }

    public static FinsishChatS2C DeserializeLengthDelimited(Stream stream, FinsishChatS2C instance) {
      // Turns the varint prefix into an absolute end: prefix 2, read with Position then at 7,
      // gives a limit of 9.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FinsishChatS2C DeserializeLength(Stream stream, int length, FinsishChatS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FinsishChatS2C Read(Stream stream, FinsishChatS2C instance, long limit) {
      while (true)
      {
        // Landing exactly on the limit ends the message; overshooting it throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Without a limit, end of stream simply ends the loop; inside a bounded message it raises
        // EndOfStreamException.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Truncates the 64-bit varint to int, so a negative value written sign-extended over
            // ten bytes round-trips unchanged.
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys other than 8 are decoded and skipped, so fields this class does not declare are
            // dropped without an error.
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

    public static void Serialize(Stream stream, FinsishChatS2C instance) {
      stream.WriteByte(8);
      // Sign extension makes a negative ErrCode take ten varint bytes; for example, -1 becomes
      // 0xFFFFFFFFFFFFFFFF.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
    }

    public static byte[] SerializeToBytes(FinsishChatS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
