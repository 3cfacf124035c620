/*
 * Encodes and decodes a response message with an error code, a money amount and an optional nested
 * InfiniteCity message as fields 1, 2 and 3. Read dispatches on the single key byte, storing the
 * two varints directly and handing the length-delimited third field to InfiniteCity's own reader.
 * Serialize writes the integers unconditionally, then writes the nested message only when it is
 * set. It buffers that message first so its length can be written ahead of it.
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
  public class InfiniteCityOpenBox31LevelS2C {
    public const int ErrorCodeFieldID = 1;
    public const int MoneyFieldID = 2;
    public const int InfiniteCityFieldID = 3;
    public int ErrorCode { get; set; }
    public int Money { get; set; }
    /// <summary>
    /// Null stands for field 3 being absent: Serialize then omits it, and Read only creates one
    /// when key 26 appears.
    /// </summary>
    public InfiniteCity InfiniteCity { get; set; }

    public InfiniteCityOpenBox31LevelS2C() {}

    public static InfiniteCityOpenBox31LevelS2C Deserialize(Stream stream) {
      InfiniteCityOpenBox31LevelS2C instance = new InfiniteCityOpenBox31LevelS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static InfiniteCityOpenBox31LevelS2C DeserializeLengthDelimited(Stream stream) {
      InfiniteCityOpenBox31LevelS2C instance = new InfiniteCityOpenBox31LevelS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static InfiniteCityOpenBox31LevelS2C DeserializeLength(Stream stream, int length) {
      InfiniteCityOpenBox31LevelS2C instance = new InfiniteCityOpenBox31LevelS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static InfiniteCityOpenBox31LevelS2C Deserialize(byte[] buffer) {
      InfiniteCityOpenBox31LevelS2C instance = new InfiniteCityOpenBox31LevelS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static InfiniteCityOpenBox31LevelS2C Deserialize(byte[] buffer, InfiniteCityOpenBox31LevelS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static InfiniteCityOpenBox31LevelS2C Deserialize(Stream stream, InfiniteCityOpenBox31LevelS2C instance) {
      return Read(stream, instance, -1);
    }

    public static InfiniteCityOpenBox31LevelS2C DeserializeLengthDelimited(Stream stream, InfiniteCityOpenBox31LevelS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static InfiniteCityOpenBox31LevelS2C DeserializeLength(Stream stream, int length, InfiniteCityOpenBox31LevelS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static InfiniteCityOpenBox31LevelS2C Read(Stream stream, InfiniteCityOpenBox31LevelS2C instance, long limit) {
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
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Money = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Key 26 is field 3 with wire type 2, length-delimited (3 << 3 | 2). When the instance
          // already holds an InfiniteCity, the bytes are read into that object instead of a new
          // one, so deserializing into a reused instance keeps the same nested reference.
          case 26:
            if (instance.InfiniteCity == null)
              instance.InfiniteCity = Msg.InfiniteCity.DeserializeLengthDelimited(stream);
            else
              Msg.InfiniteCity.DeserializeLengthDelimited(stream, instance.InfiniteCity);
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

    public static void Serialize(Stream stream, InfiniteCityOpenBox31LevelS2C instance) {
      // Both integers are written even when zero, so an instance with nothing set serializes to
      // four bytes: 8, 0, 16, 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Money);
      if (instance.InfiniteCity != null) {
        stream.WriteByte(26);
        // The nested message is serialized to a scratch stream first because its byte length has
        // to be written before its content.
        using (var msField = new MemoryStream()) {
          Msg.InfiniteCity.Serialize(msField, instance.InfiniteCity);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer returns the scratch stream's backing array, which may be longer than the
          // data, so only the first length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(InfiniteCityOpenBox31LevelS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
