/*
 * Converts a can-fight server reply to and from the protocol buffers wire format. The reply's only
 * field is a repeated list of CountryWarBattle messages under field 1. Each Deserialize overload
 * picks a byte limit and funnels into Read, which appends one element per occurrence of field 1.
 * Serialize writes every list element as its own length-prefixed entry, and SerializeToBytes
 * gathers that output into an array.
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
  public class IsCanFightS2C {
    public const int CountryWarBattlesFieldID = 1;
    public List<CountryWarBattle> CountryWarBattles { get; set; }

    public IsCanFightS2C() {}

    public static IsCanFightS2C Deserialize(Stream stream) {
      IsCanFightS2C instance = new IsCanFightS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static IsCanFightS2C DeserializeLengthDelimited(Stream stream) {
      IsCanFightS2C instance = new IsCanFightS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static IsCanFightS2C DeserializeLength(Stream stream, int length) {
      IsCanFightS2C instance = new IsCanFightS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static IsCanFightS2C Deserialize(byte[] buffer) {
      IsCanFightS2C instance = new IsCanFightS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static IsCanFightS2C Deserialize(byte[] buffer, IsCanFightS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static IsCanFightS2C Deserialize(Stream stream, IsCanFightS2C instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The stream must report Position, since the varint length just read is added to it to form
    /// the end offset. A length of 0 makes Read return at once with no elements added.
    /// </summary>
    public static IsCanFightS2C DeserializeLengthDelimited(Stream stream, IsCanFightS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// For example, with Position 10 and length 6, Read stops at offset 16. It throws if a nested
    /// element runs past 16.
    /// </summary>
    public static IsCanFightS2C DeserializeLength(Stream stream, int length, IsCanFightS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static IsCanFightS2C Read(Stream stream, IsCanFightS2C instance, long limit) {
      // The list is created only when null. Deserializing into an instance that already holds
      // battles therefore appends to them rather than replacing them. After any read the list is
      // non-null, even if the message held no field 1.
      if (instance.CountryWarBattles == null)
        instance.CountryWarBattles = new List<CountryWarBattle>();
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
          // 10 is (1<<3)|2: field 1, length-delimited. Each occurrence carries one element, so
          // three occurrences add three battles in stream order.
          case 10:
            instance.CountryWarBattles.Add(Msg.CountryWarBattle.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Unrecognized or multi-byte keys are decoded here and their payload skipped, which
            // keeps later known fields readable. Field 0 is never valid and aborts the read.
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

    public static void Serialize(Stream stream, IsCanFightS2C instance) {
      // A null or empty list writes nothing, so the message is zero bytes long. Reading those zero
      // bytes back gives an empty list, not null.
      if (instance.CountryWarBattles != null) {
        foreach (var element in instance.CountryWarBattles) {
          stream.WriteByte(10);
          using (var msElement = new MemoryStream()) {
            Msg.CountryWarBattle.Serialize(msElement, element);
            // Each element is serialized to a scratch stream first, because its byte length has to
            // precede it on the wire.
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer exposes the scratch stream's internal array, which can be longer than the
            // data, so only the first length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(IsCanFightS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
