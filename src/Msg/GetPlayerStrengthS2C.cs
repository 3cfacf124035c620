/*
 * Converts a message carrying one integer, Strength, to and from the protocol buffers wire format.
 * All Deserialize overloads end in Read and differ only in the limit they pass: -1 reads until the
 * stream runs out, while the length-prefixed and explicit-length forms pass an absolute end
 * position. SerializeToBytes runs Serialize against a MemoryStream to produce a byte array.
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
  public class GetPlayerStrengthS2C {
    /// <summary>
    /// Field 1 with varint wire type 0 gives the key byte 1 &lt;&lt; 3 | 0 = 8, which Read matches
    /// and Serialize writes.
    /// </summary>
    public const int StrengthFieldID = 1;
    public int Strength { get; set; }

    public GetPlayerStrengthS2C() {}

    public static GetPlayerStrengthS2C Deserialize(Stream stream) {
      GetPlayerStrengthS2C instance = new GetPlayerStrengthS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetPlayerStrengthS2C DeserializeLengthDelimited(Stream stream) {
      GetPlayerStrengthS2C instance = new GetPlayerStrengthS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetPlayerStrengthS2C DeserializeLength(Stream stream, int length) {
      GetPlayerStrengthS2C instance = new GetPlayerStrengthS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetPlayerStrengthS2C Deserialize(byte[] buffer) {
      GetPlayerStrengthS2C instance = new GetPlayerStrengthS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetPlayerStrengthS2C Deserialize(byte[] buffer, GetPlayerStrengthS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetPlayerStrengthS2C Deserialize(Stream stream, GetPlayerStrengthS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetPlayerStrengthS2C DeserializeLengthDelimited(Stream stream, GetPlayerStrengthS2C instance) {
      // Adding Position turns the relative prefix into an absolute end. For example, a one-byte
      // prefix of 2 read at position 5 leaves Position at 6 and gives a limit of 8.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetPlayerStrengthS2C DeserializeLength(Stream stream, int length, GetPlayerStrengthS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetPlayerStrengthS2C Read(Stream stream, GetPlayerStrengthS2C instance, long limit) {
      while (true)
      {
        // Stopping exactly on the limit ends the message, while passing it means a field ran over
        // the boundary.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of bytes is a normal finish only when no limit was given.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The varint is read as 64 bits and cut to int, so a negative value that Serialize
            // wrote as ten bytes comes back unchanged.
            instance.Strength = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Multi-byte keys and unknown fields are decoded here and skipped, and field 0 never
            // occurs in valid data.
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

    public static void Serialize(Stream stream, GetPlayerStrengthS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Strength);
    }

    public static byte[] SerializeToBytes(GetPlayerStrengthS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
