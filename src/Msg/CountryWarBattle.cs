/*
 * Encodes and decodes a message holding one integer state value as field 1. The Deserialize
 * overloads differ only in the limit they pass to Read, which stops at that limit or at the end of
 * the stream. Serialize always writes the state.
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
  public class CountryWarBattle {
    public const int StateFieldID = 1;
    public int State { get; set; }

    public CountryWarBattle() {}

    public static CountryWarBattle Deserialize(Stream stream) {
      CountryWarBattle instance = new CountryWarBattle();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarBattle DeserializeLengthDelimited(Stream stream) {
      CountryWarBattle instance = new CountryWarBattle();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarBattle DeserializeLength(Stream stream, int length) {
      CountryWarBattle instance = new CountryWarBattle();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarBattle Deserialize(byte[] buffer) {
      CountryWarBattle instance = new CountryWarBattle();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarBattle Deserialize(byte[] buffer, CountryWarBattle instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarBattle Deserialize(Stream stream, CountryWarBattle instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The prefix is read first, then its value is added to the position after it. A prefix of 2
    /// read at position 0 gives a limit of 3.
    /// </summary>
    public static CountryWarBattle DeserializeLengthDelimited(Stream stream, CountryWarBattle instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarBattle DeserializeLength(Stream stream, int length, CountryWarBattle instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarBattle Read(Stream stream, CountryWarBattle instance, long limit) {
      while (true)
      {
        // Because of the limit, Read consumes this message's bytes only, and anything after them
        // stays unread for the caller.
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
            // The varint is cast to int, so a value written from a negative State decodes back to
            // the same negative number.
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown fields are skipped rather than rejected, so messages carrying extra fields
            // still decode.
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

    public static void Serialize(Stream stream, CountryWarBattle instance) {
      // Key 8 and the value are written even for State 0, which gives the bytes 8, 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
    }

    /// <summary>
    /// ToArray copies only the written bytes, unlike the GetBuffer calls used for nested messages.
    /// </summary>
    public static byte[] SerializeToBytes(CountryWarBattle instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
