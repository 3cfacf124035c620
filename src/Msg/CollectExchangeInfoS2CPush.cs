/*
 * Encodes and decodes a message holding a list of nested CollectExchangeItem messages and a list
 * of integer ids. Read makes sure both lists exist, then appends every occurrence it meets and
 * skips unknown fields. Serialize encodes each nested item into its own MemoryStream first, so
 * that its length prefix can be written ahead of its bytes.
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
  public class CollectExchangeInfoS2CPush {
    public const int CollectExchangeItemFieldID = 1;
    public const int GetRewardIdsFieldID = 2;
    public List<CollectExchangeItem> CollectExchangeItem { get; set; }
    public List<int> GetRewardIds { get; set; }

    public CollectExchangeInfoS2CPush() {}

    public static CollectExchangeInfoS2CPush Deserialize(Stream stream) {
      CollectExchangeInfoS2CPush instance = new CollectExchangeInfoS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static CollectExchangeInfoS2CPush DeserializeLengthDelimited(Stream stream) {
      CollectExchangeInfoS2CPush instance = new CollectExchangeInfoS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CollectExchangeInfoS2CPush DeserializeLength(Stream stream, int length) {
      CollectExchangeInfoS2CPush instance = new CollectExchangeInfoS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CollectExchangeInfoS2CPush Deserialize(byte[] buffer) {
      CollectExchangeInfoS2CPush instance = new CollectExchangeInfoS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reading into an existing instance keeps what its lists already hold and appends the decoded
    /// entries. Reusing an instance without clearing it therefore accumulates items.
    /// </summary>
    public static CollectExchangeInfoS2CPush Deserialize(byte[] buffer, CollectExchangeInfoS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CollectExchangeInfoS2CPush Deserialize(Stream stream, CollectExchangeInfoS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static CollectExchangeInfoS2CPush DeserializeLengthDelimited(Stream stream, CollectExchangeInfoS2CPush instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CollectExchangeInfoS2CPush DeserializeLength(Stream stream, int length, CollectExchangeInfoS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CollectExchangeInfoS2CPush Read(Stream stream, CollectExchangeInfoS2CPush instance, long limit) {
      // The lists are created here and not in the constructor. A new instance that was never read
      // has null lists, and Serialize accepts that.
      if (instance.CollectExchangeItem == null)
        instance.CollectExchangeItem = new List<CollectExchangeItem>();
      if (instance.GetRewardIds == null)
        instance.GetRewardIds = new List<int>();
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
          case 10:
            // Key 10 is field 1, length-delimited, and each occurrence becomes a new entry. The
            // nested reader stops at the limit taken from its prefix, so this loop resumes right
            // after the item.
            instance.CollectExchangeItem.Add(Msg.CollectExchangeItem.DeserializeLengthDelimited(stream));
            continue;
          case 16:
            // Key 16 is field 2 as a varint, one id per key. The 64-bit value is cast to int,
            // which keeps its low 32 bits and so restores negative ids written by Serialize.
            instance.GetRewardIds.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          default: {
            // Any other key byte is passed here along with the stream so that the whole key can be
            // decoded. Its value is then skipped according to its wire type.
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

    public static void Serialize(Stream stream, CollectExchangeInfoS2CPush instance) {
      if (instance.CollectExchangeItem != null) {
        foreach (var element in instance.CollectExchangeItem) {
          stream.WriteByte(10);
          // The element has to be encoded first, because its length is written before its bytes.
          using (var msElement = new MemoryStream()) {
            Msg.CollectExchangeItem.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the internal array, which can be longer than the data, so only the
            // first length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GetRewardIds != null) {
        foreach (var element in instance.GetRewardIds) {
          stream.WriteByte(16);
          // A negative id casts to a value with its high bits set and takes ten varint bytes; for
          // example, -1 becomes 0xFFFFFFFFFFFFFFFF.
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(CollectExchangeInfoS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
