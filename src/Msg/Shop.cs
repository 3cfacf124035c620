/*
 * Converts a two-field message, an integer ShopType and a 64-bit LastRefreshTime, to and from
 * protocol buffer wire format. The Deserialize overloads differ only in where the message ends:
 * the whole stream, a varint length prefix, or an explicit length. All of them pass that end to
 * Read. Serialize always writes both fields, so a default instance still encodes as the four bytes
 * 08 00 10 00.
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
  public class Shop {
    public const int ShopTypeFieldID = 1;
    public const int LastRefreshTimeFieldID = 2;
    public int ShopType { get; set; }
    public long LastRefreshTime { get; set; }

    public Shop() {}

    public static Shop Deserialize(Stream stream) {
      Shop instance = new Shop();
      Deserialize(stream, instance);
      return instance;
    }

    public static Shop DeserializeLengthDelimited(Stream stream) {
      Shop instance = new Shop();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Shop DeserializeLength(Stream stream, int length) {
      Shop instance = new Shop();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Shop Deserialize(byte[] buffer) {
      Shop instance = new Shop();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads into the given instance. Fields absent from the buffer keep whatever values the
    /// instance already had.
    /// </summary>
    public static Shop Deserialize(byte[] buffer, Shop instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Shop Deserialize(Stream stream, Shop instance) {
      return Read(stream, instance, -1);
    }

    public static Shop DeserializeLengthDelimited(Stream stream, Shop instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Shop DeserializeLength(Stream stream, int length, Shop instance) {
      // The length is relative to the current position. With Position 10 and length 4, Read stops
      // at exactly 14 and throws if a field runs past it.
      return Read(stream, instance, stream.Position + length);
    }

    static Shop Read(Stream stream, Shop instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is a normal finish only when no limit was given. Inside a bounded read it
        // means the data ran short of the limit, and it throws.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.ShopType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Key 16 is field 2 varint. The ulong is reinterpreted as long, so a negative value
            // written by Serialize as its two's-complement ulong comes back unchanged.
            instance.LastRefreshTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // SkipKey uses the wire type in the decoded key to know how many bytes to pass over.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, Shop instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ShopType);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastRefreshTime);
    }

    public static byte[] SerializeToBytes(Shop instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
