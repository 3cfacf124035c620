/*
 * Encodes and decodes a message made of one integer id and a list of integer ids, both carried as
 * varints. Read creates the list if needed, sets Id for key 8 and appends to CollectIds for key
 * 16. Serialize always writes Id, then writes one key per list entry. CollectExchangeInfoS2CPush
 * reads this type as its nested element through DeserializeLengthDelimited.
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
  public class CollectExchangeItem {
    public const int IdFieldID = 1;
    public const int CollectIdsFieldID = 2;
    public int Id { get; set; }
    public List<int> CollectIds { get; set; }

    public CollectExchangeItem() {}

    public static CollectExchangeItem Deserialize(Stream stream) {
      CollectExchangeItem instance = new CollectExchangeItem();
      Deserialize(stream, instance);
      return instance;
    }

    public static CollectExchangeItem DeserializeLengthDelimited(Stream stream) {
      CollectExchangeItem instance = new CollectExchangeItem();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CollectExchangeItem DeserializeLength(Stream stream, int length) {
      CollectExchangeItem instance = new CollectExchangeItem();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CollectExchangeItem Deserialize(byte[] buffer) {
      CollectExchangeItem instance = new CollectExchangeItem();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CollectExchangeItem Deserialize(byte[] buffer, CollectExchangeItem instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CollectExchangeItem Deserialize(Stream stream, CollectExchangeItem instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The outer message passes a stream positioned at this item's length prefix. The computed
    /// limit keeps Read from running into the fields that follow in the outer message.
    /// </summary>
    public static CollectExchangeItem DeserializeLengthDelimited(Stream stream, CollectExchangeItem instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CollectExchangeItem DeserializeLength(Stream stream, int length, CollectExchangeItem instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CollectExchangeItem Read(Stream stream, CollectExchangeItem instance, long limit) {
      if (instance.CollectIds == null)
        instance.CollectIds = new List<int>();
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
            // Id is overwritten on each key 8, so when keys repeat the last value wins. CollectIds
            // keeps every occurrence, in order.
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.CollectIds.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in the format. A zero field means the bytes are corrupt
            // or misaligned, so reading aborts instead of skipping.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CollectExchangeItem instance) {
      // Id is written even when it is zero. An item with Id 0 and no ids still encodes as two
      // bytes, 8 then 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      // A null list writes nothing for field 2, and it reads back as an empty list, not null.
      if (instance.CollectIds != null) {
        foreach (var element in instance.CollectIds) {
          stream.WriteByte(16);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(CollectExchangeItem instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
