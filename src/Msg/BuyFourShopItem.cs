/*
 * Holds one integer item id and converts it to and from protocol buffers bytes. Every public
 * Deserialize variant ends in the private Read loop. The variants differ only in where the read
 * limit comes from: none for a whole stream or byte array, a leading varint length, or a byte
 * count from the caller. Serialize writes the id as field 1, and SerializeToBytes returns exactly
 * those bytes as an array.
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
  public class BuyFourShopItem {
    /// <summary>
    /// Field 1 with the varint wire type gives the key byte 8, which Read matches and Serialize
    /// writes.
    /// </summary>
    public const int ItemIdFieldID = 1;
    public int ItemId { get; set; }

    public BuyFourShopItem() {}

    public static BuyFourShopItem Deserialize(Stream stream) {
      BuyFourShopItem instance = new BuyFourShopItem();
      Deserialize(stream, instance);
      return instance;
    }

    public static BuyFourShopItem DeserializeLengthDelimited(Stream stream) {
      BuyFourShopItem instance = new BuyFourShopItem();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static BuyFourShopItem DeserializeLength(Stream stream, int length) {
      BuyFourShopItem instance = new BuyFourShopItem();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static BuyFourShopItem Deserialize(byte[] buffer) {
      BuyFourShopItem instance = new BuyFourShopItem();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BuyFourShopItem Deserialize(byte[] buffer, BuyFourShopItem instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BuyFourShopItem Deserialize(Stream stream, BuyFourShopItem instance) {
      return Read(stream, instance, -1);
    }

    public static BuyFourShopItem DeserializeLengthDelimited(Stream stream, BuyFourShopItem instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // The prefix counts only the bytes after itself, so adding the current position makes it an
      // absolute end. A prefix of 3 that leaves Position at 10 gives a limit of 13.
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static BuyFourShopItem DeserializeLength(Stream stream, int length, BuyFourShopItem instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static BuyFourShopItem Read(Stream stream, BuyFourShopItem instance, long limit) {
      while (true)
      {
        // A limit of -1 means read until the stream ends. With a real limit, landing exactly on it
        // ends the message, and overshooting it throws.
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
            // The int cast keeps the low 32 bits, so a negative id that Serialize wrote
            // sign-extended reads back unchanged.
            instance.ItemId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any key other than the one known byte is decoded in full, possibly over several
            // bytes, and its value is skipped, so unknown fields do not stop parsing.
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

    public static void Serialize(Stream stream, BuyFourShopItem instance) {
      // The id is written even when it is zero, so the output is never empty; ItemId 5 becomes the
      // two bytes 8, 5.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
    }

    public static byte[] SerializeToBytes(BuyFourShopItem instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
