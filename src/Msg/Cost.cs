/*
 * Encodes and decodes a message made of an integer money amount and a list of nested Material
 * messages. Read prepares the Materials list, sets Money from key 8 and appends one Material per
 * key 18. Serialize always writes Money, then writes each Material behind its own length prefix.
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
  public class Cost {
    public const int MoneyFieldID = 1;
    public const int MaterialsFieldID = 2;
    public int Money { get; set; }
    public List<Material> Materials { get; set; }

    public Cost() {}

    public static Cost Deserialize(Stream stream) {
      Cost instance = new Cost();
      Deserialize(stream, instance);
      return instance;
    }

    public static Cost DeserializeLengthDelimited(Stream stream) {
      Cost instance = new Cost();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Cost DeserializeLength(Stream stream, int length) {
      Cost instance = new Cost();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Cost Deserialize(byte[] buffer) {
      Cost instance = new Cost();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Cost Deserialize(byte[] buffer, Cost instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Cost Deserialize(Stream stream, Cost instance) {
      return Read(stream, instance, -1);
    }

    public static Cost DeserializeLengthDelimited(Stream stream, Cost instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Cost DeserializeLength(Stream stream, int length, Cost instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Cost Read(Stream stream, Cost instance, long limit) {
      // The list is created only when it is null, so repeated reads into the same Cost keep
      // appending materials.
      if (instance.Materials == null)
        instance.Materials = new List<Material>();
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
            // Key 8 is field 1 as a varint. When it repeats, each value overwrites the last, so
            // the final amount wins.
            instance.Money = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Key 18 is field 2 with wire type 2, from (2<<3)|2. Each Material reads its own
            // prefix and stops at the limit derived from it.
            instance.Materials.Add(Msg.Material.DeserializeLengthDelimited(stream));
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

    public static void Serialize(Stream stream, Cost instance) {
      // Money is written even when it is zero, so a Cost never serializes to empty output.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Money);
      if (instance.Materials != null) {
        foreach (var element in instance.Materials) {
          stream.WriteByte(18);
          // Each element gets a fresh scratch stream, so one material's bytes never carry over
          // into the next one's length.
          using (var msElement = new MemoryStream()) {
            Msg.Material.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // Only the first length bytes of the internal buffer are copied. The buffer's spare
            // capacity stays out of the output.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(Cost instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
