/*
 * Wraps a single FormationId integer as protocol buffers field 1 and moves it between objects and
 * bytes with SilentOrbit's ProtocolParser. Each static Deserialize overload either allocates an
 * instance or fills a supplied one. It then reaches Read with an end limit of -1, a length prefix
 * plus the position, or an explicit length plus the position. Read loops over key bytes, decodes
 * field 1 and skips the others, and Serialize and SerializeToBytes produce the matching bytes.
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
  public class CountryWarFormationBack {
    public const int FormationIdFieldID = 1;
    public int FormationId { get; set; }

    public CountryWarFormationBack() {}

    public static CountryWarFormationBack Deserialize(Stream stream) {
      CountryWarFormationBack instance = new CountryWarFormationBack();
      Deserialize(stream, instance);
      return instance;
    }

    public static CountryWarFormationBack DeserializeLengthDelimited(Stream stream) {
      CountryWarFormationBack instance = new CountryWarFormationBack();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarFormationBack DeserializeLength(Stream stream, int length) {
      CountryWarFormationBack instance = new CountryWarFormationBack();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarFormationBack Deserialize(byte[] buffer) {
      CountryWarFormationBack instance = new CountryWarFormationBack();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarFormationBack Deserialize(byte[] buffer, CountryWarFormationBack instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarFormationBack Deserialize(Stream stream, CountryWarFormationBack instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarFormationBack DeserializeLengthDelimited(Stream stream, CountryWarFormationBack instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// The length counts bytes from the current position, so length 3 at position 10 makes Read
    /// stop at 13.
    /// </summary>
    public static CountryWarFormationBack DeserializeLength(Stream stream, int length, CountryWarFormationBack instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarFormationBack Read(Stream stream, CountryWarFormationBack instance, long limit) {
      while (true)
      {
        // With no limit (-1) this check is skipped, and only end of stream ends the loop.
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
            // ReadUInt64 consumes the whole varint, and the int cast keeps its low 32 bits, so
            // 4294967295 on the wire reads back as -1.
            instance.FormationId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // SkipKey moves the stream past the payload of the field it does not recognise, so the
            // next turn of the loop starts on a key byte.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CountryWarFormationBack instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FormationId);
    }

    public static byte[] SerializeToBytes(CountryWarFormationBack instance) {
      // ToArray copies only the bytes written, so the result carries none of the stream's spare
      // capacity.
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
