/*
 * Reads and writes a one-field message, an int Type with field id 1, in protocol buffers wire
 * format through the SilentOrbit ProtocolParser. Every public Deserialize overload fills an
 * instance through the private Read loop with a different end limit, and Serialize writes the
 * single varint.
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
  public class SwearHeroSacrifice {
    public const int TypeFieldID = 1;
    public int Type { get; set; }

    public SwearHeroSacrifice() {}

    public static SwearHeroSacrifice Deserialize(Stream stream) {
      SwearHeroSacrifice instance = new SwearHeroSacrifice();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint length before the body. For Type 3 the whole input is the bytes 2, 8, 3:
    /// length 2, tag 8, value 3.
    /// </summary>
    public static SwearHeroSacrifice DeserializeLengthDelimited(Stream stream) {
      SwearHeroSacrifice instance = new SwearHeroSacrifice();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SwearHeroSacrifice DeserializeLength(Stream stream, int length) {
      SwearHeroSacrifice instance = new SwearHeroSacrifice();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SwearHeroSacrifice Deserialize(byte[] buffer) {
      SwearHeroSacrifice instance = new SwearHeroSacrifice();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearHeroSacrifice Deserialize(byte[] buffer, SwearHeroSacrifice instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearHeroSacrifice Deserialize(Stream stream, SwearHeroSacrifice instance) {
      return Read(stream, instance, -1);
    }

    public static SwearHeroSacrifice DeserializeLengthDelimited(Stream stream, SwearHeroSacrifice instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// length counts from the current position. A body shorter than length throws
    /// EndOfStreamException, and one whose last field overshoots throws InvalidOperationException.
    /// </summary>
    public static SwearHeroSacrifice DeserializeLength(Stream stream, int length, SwearHeroSacrifice instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SwearHeroSacrifice Read(Stream stream, SwearHeroSacrifice instance, long limit) {
      while (true)
      {
        // Position is consulted only when a limit is set, so unlimited reads end solely when
        // ReadByte returns -1.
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
            // A repeated tag 8 overwrites, so the last Type in the stream wins. The 64-bit varint
            // is cut to int.
            instance.Type = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other key is decoded and its payload skipped according to its wire type, so
            // extra fields leave Type untouched.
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

    public static void Serialize(Stream stream, SwearHeroSacrifice instance) {
      // Type is always written, so a fresh instance with Type 0 still serializes to the two bytes
      // 8, 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
    }

    public static byte[] SerializeToBytes(SwearHeroSacrifice instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
