/*
 * Turns a goods entry of Id, Num and IsBuy into protocol buffer bytes and back, using fields 1 and
 * 2 for the integers and field 3 for the bool, all as varints. The Deserialize variants build or
 * take an instance and pass Read the point where it must stop. Read then consumes key-value pairs
 * until that point or the end of the stream. Unknown keys are skipped, so data with extra fields
 * still parses.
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
  public class StoreGoods {
    public const int IdFieldID = 1;
    public const int NumFieldID = 2;
    public const int IsBuyFieldID = 3;
    public int Id { get; set; }
    public int Num { get; set; }
    public bool IsBuy { get; set; }

    public StoreGoods() {}

    public static StoreGoods Deserialize(Stream stream) {
      StoreGoods instance = new StoreGoods();
      Deserialize(stream, instance);
      return instance;
    }

    public static StoreGoods DeserializeLengthDelimited(Stream stream) {
      StoreGoods instance = new StoreGoods();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static StoreGoods DeserializeLength(Stream stream, int length) {
      StoreGoods instance = new StoreGoods();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The whole array is parsed with no limit, so any trailing bytes are read as further fields.
    /// </summary>
    public static StoreGoods Deserialize(byte[] buffer) {
      StoreGoods instance = new StoreGoods();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StoreGoods Deserialize(byte[] buffer, StoreGoods instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StoreGoods Deserialize(Stream stream, StoreGoods instance) {
      return Read(stream, instance, -1);
    }

    public static StoreGoods DeserializeLengthDelimited(Stream stream, StoreGoods instance) {
      // The prefix is not counted in the message size, which is why the end is measured from the
      // position after it.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static StoreGoods DeserializeLength(Stream stream, int length, StoreGoods instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Fields are applied as they arrive, so their order in the input does not matter, and a
    /// repeated field keeps its last value.
    /// </summary>
    static StoreGoods Read(Stream stream, StoreGoods instance, long limit) {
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
        // Only single-byte keys are matched here. For example, 24 is field 3 with varint type (3
        // << 3 | 0).
        switch (keyByte) {
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Num = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.IsBuy = pb::ProtocolParser.ReadBool(stream);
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

    public static void Serialize(Stream stream, StoreGoods instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Num);
      stream.WriteByte(24);
      // Example: Id 1, Num 2 and IsBuy true become 08 01 10 02 18 01, with true carried as the
      // protocol buffer bool value 1.
      pb::ProtocolParser.WriteBool(stream, instance.IsBuy);
    }

    public static byte[] SerializeToBytes(StoreGoods instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
