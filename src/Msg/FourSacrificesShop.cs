/*
 * Encodes and decodes a protocol buffers message holding a refresh count (field 1, varint) and a
 * repeated list of StoreGoods entries (field 2). Each entry is a length-delimited embedded
 * message. Public Deserialize overloads choose an end position and funnel into Read, which loops
 * over key bytes and appends one StoreGoods per field 2 occurrence. Serialize writes the count and
 * then every list entry in order, each prefixed with its own byte length.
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
  public class FourSacrificesShop {
    public const int RefreshTimesFieldID = 1;
    public const int ShopItemsFieldID = 2;
    public int RefreshTimes { get; set; }
    /// <summary>
    /// Read sets this to an empty list when it is null, so a decoded instance never leaves it null,
    /// even if no goods were sent.
    /// </summary>
    public List<StoreGoods> ShopItems { get; set; }

    public FourSacrificesShop() {}

    public static FourSacrificesShop Deserialize(Stream stream) {
      FourSacrificesShop instance = new FourSacrificesShop();
      Deserialize(stream, instance);
      return instance;
    }

    public static FourSacrificesShop DeserializeLengthDelimited(Stream stream) {
      FourSacrificesShop instance = new FourSacrificesShop();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FourSacrificesShop DeserializeLength(Stream stream, int length) {
      FourSacrificesShop instance = new FourSacrificesShop();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FourSacrificesShop Deserialize(byte[] buffer) {
      FourSacrificesShop instance = new FourSacrificesShop();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FourSacrificesShop Deserialize(byte[] buffer, FourSacrificesShop instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FourSacrificesShop Deserialize(Stream stream, FourSacrificesShop instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The varint prefix counts the body bytes, and adding the current position turns it into an
    /// absolute end: prefix 30 at position 5 gives limit 35.
    /// </summary>
    public static FourSacrificesShop DeserializeLengthDelimited(Stream stream, FourSacrificesShop instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FourSacrificesShop DeserializeLength(Stream stream, int length, FourSacrificesShop instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FourSacrificesShop Read(Stream stream, FourSacrificesShop instance, long limit) {
      // Decoding into an instance whose list already has entries appends the new goods after them
      // rather than clearing the list.
      if (instance.ShopItems == null)
        instance.ShopItems = new List<StoreGoods>();
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          // A position past the limit means an embedded entry ran over the declared length.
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
            // Casting the 64-bit varint back to int keeps only the low 32 bits, which undoes the
            // sign extension of negative counts written by Serialize.
            instance.RefreshTimes = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each occurrence of key 18 is one list element, read through its own length prefix.
            instance.ShopItems.Add(Msg.StoreGoods.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Unrecognised fields are skipped according to their wire type and are not retained,
            // so re-serializing drops them.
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

    public static void Serialize(Stream stream, FourSacrificesShop instance) {
      // The count is always emitted, zero included.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RefreshTimes);
      // A null list writes nothing, which is the same output as an empty list.
      if (instance.ShopItems != null) {
        foreach (var element in instance.ShopItems) {
          stream.WriteByte(18);
          // Each element is serialized into its own scratch stream so its length is known before
          // the prefix is written. Only the first length bytes of the backing buffer are copied.
          using (var msElement = new MemoryStream()) {
            Msg.StoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(FourSacrificesShop instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
