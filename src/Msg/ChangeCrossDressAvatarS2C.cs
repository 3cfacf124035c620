/*
 * Carries four varint fields, an error code, a server type, an avatar id and a cross-dress time,
 * in the protocol buffers wire format, using the SilentOrbit ProtocolBuffers parser. The
 * Deserialize overloads select a source and end limit and pass to Read, which assigns each field
 * as its key byte appears. Serialize always writes all four fields in field-number order.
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
  public class ChangeCrossDressAvatarS2C {
    /// <summary>
    /// Key bytes are field number times eight for varints: 8, 16, 24 and 32 for fields 1 to 4.
    /// </summary>
    public const int ErrorCodeFieldID = 1;
    public const int ServerTypeFieldID = 2;
    public const int AvatarIdFieldID = 3;
    public const int CrossDressTimeFieldID = 4;
    public int ErrorCode { get; set; }
    public int ServerType { get; set; }
    public int AvatarId { get; set; }
    public long CrossDressTime { get; set; }

    public ChangeCrossDressAvatarS2C() {}

    public static ChangeCrossDressAvatarS2C Deserialize(Stream stream) {
      ChangeCrossDressAvatarS2C instance = new ChangeCrossDressAvatarS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ChangeCrossDressAvatarS2C DeserializeLengthDelimited(Stream stream) {
      ChangeCrossDressAvatarS2C instance = new ChangeCrossDressAvatarS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ChangeCrossDressAvatarS2C DeserializeLength(Stream stream, int length) {
      ChangeCrossDressAvatarS2C instance = new ChangeCrossDressAvatarS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ChangeCrossDressAvatarS2C Deserialize(byte[] buffer) {
      ChangeCrossDressAvatarS2C instance = new ChangeCrossDressAvatarS2C();
      // No limit: the whole array is one message.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ChangeCrossDressAvatarS2C Deserialize(byte[] buffer, ChangeCrossDressAvatarS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ChangeCrossDressAvatarS2C Deserialize(Stream stream, ChangeCrossDressAvatarS2C instance) {
      return Read(stream, instance, -1);
    }

    public static ChangeCrossDressAvatarS2C DeserializeLengthDelimited(Stream stream, ChangeCrossDressAvatarS2C instance) {
      // Turns the relative length prefix into an absolute end position. Prefix 8 read at position
      // 0 gives limit 9.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ChangeCrossDressAvatarS2C DeserializeLength(Stream stream, int length, ChangeCrossDressAvatarS2C instance) {
      // The end is the current position plus length, so the stream must expose Position.
      return Read(stream, instance, stream.Position + length);
    }

    static ChangeCrossDressAvatarS2C Read(Stream stream, ChangeCrossDressAvatarS2C instance, long limit) {
      while (true)
      {
        // A limit of -1 reads to end of stream. Any other limit must be hit exactly, or the method
        // throws.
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
            // Each varint is read as 64 bits and cast down. The int fields recover negative values
            // written sign-extended, and if a field repeats, the last one wins.
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ServerType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.AvatarId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // The full 64 bits are kept for this long field, so any long round-trips through the
            // ulong cast.
            instance.CrossDressTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown fields are skipped by wire type. Field 0 is rejected as a corrupt stream.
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

    public static void Serialize(Stream stream, ChangeCrossDressAvatarS2C instance) {
      // Fields are written even when zero. A default instance serializes to eight bytes, 8, 0, 16,
      // 0, 24, 0, 32, 0, while a negative value in any field takes ten bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerType);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AvatarId);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossDressTime);
    }

    public static byte[] SerializeToBytes(ChangeCrossDressAvatarS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies only the written bytes, unlike GetBuffer.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
