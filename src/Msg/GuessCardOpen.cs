/*
 * Carries one integer, Index, through protocol buffer bytes as field 1, a varint behind key byte
 * 8. Read loops over keys up to a limit or the end of the stream, taking key 8 into Index and
 * skipping all others. Serialize writes the key and value unconditionally.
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
  public class GuessCardOpen {
    public const int IndexFieldID = 1;
    public int Index { get; set; }

    public GuessCardOpen() {}

    public static GuessCardOpen Deserialize(Stream stream) {
      GuessCardOpen instance = new GuessCardOpen();
      Deserialize(stream, instance);
      return instance;
    }

    public static GuessCardOpen DeserializeLengthDelimited(Stream stream) {
      GuessCardOpen instance = new GuessCardOpen();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GuessCardOpen DeserializeLength(Stream stream, int length) {
      GuessCardOpen instance = new GuessCardOpen();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GuessCardOpen Deserialize(byte[] buffer) {
      GuessCardOpen instance = new GuessCardOpen();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardOpen Deserialize(byte[] buffer, GuessCardOpen instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GuessCardOpen Deserialize(Stream stream, GuessCardOpen instance) {
      return Read(stream, instance, -1);
    }

    public static GuessCardOpen DeserializeLengthDelimited(Stream stream, GuessCardOpen instance) {
      // For example, a prefix 02 followed by 08 05, read at Position 0, sets the limit to 3, and
      // Read stops right after setting Index to 5.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GuessCardOpen DeserializeLength(Stream stream, int length, GuessCardOpen instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GuessCardOpen Read(Stream stream, GuessCardOpen instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          // A position beyond the limit means a value ran across the end of its bounded region.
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
            // Values above the int range are truncated to their low 32 bits, so 4294967296 becomes
            // 0.
            instance.Index = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // Skipped fields are not kept anywhere on the instance.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GuessCardOpen instance) {
      // Index 0 is still written, as 08 00, so the output is always at least two bytes long.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
    }

    public static byte[] SerializeToBytes(GuessCardOpen instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray copies just the bytes written, whereas GetBuffer would return the whole internal
        // array.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
