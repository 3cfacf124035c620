/*
 * Reads and writes a protocol buffers reply holding one integer, ErrorCode, as field 1. Each
 * Deserialize overload passes Read either no limit or an absolute stop position. Read decodes key
 * 8 as a varint and skips all other fields. Serialize always writes the key and value, so a zero
 * code encodes as two bytes rather than as an empty message.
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
  public class ClientGameOutS2C {
    /// <summary>
    /// Field 1 with the varint wire type gives key byte (1 &lt;&lt; 3) | 0 = 8, which Read and
    /// Serialize use.
    /// </summary>
    public const int ErrorCodeFieldID = 1;
    public int ErrorCode { get; set; }

    public ClientGameOutS2C() {}

    public static ClientGameOutS2C Deserialize(Stream stream) {
      ClientGameOutS2C instance = new ClientGameOutS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ClientGameOutS2C DeserializeLengthDelimited(Stream stream) {
      ClientGameOutS2C instance = new ClientGameOutS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ClientGameOutS2C DeserializeLength(Stream stream, int length) {
      ClientGameOutS2C instance = new ClientGameOutS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ClientGameOutS2C Deserialize(byte[] buffer) {
      ClientGameOutS2C instance = new ClientGameOutS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientGameOutS2C Deserialize(byte[] buffer, ClientGameOutS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientGameOutS2C Deserialize(Stream stream, ClientGameOutS2C instance) {
      return Read(stream, instance, -1);
    }

    public static ClientGameOutS2C DeserializeLengthDelimited(Stream stream, ClientGameOutS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ClientGameOutS2C DeserializeLength(Stream stream, int length, ClientGameOutS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ClientGameOutS2C Read(Stream stream, ClientGameOutS2C instance, long limit) {
      while (true)
      {
        // A set limit must be hit exactly. Landing on it ends the message; passing it means a
        // field overran the declared length.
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
            // Each occurrence overwrites ErrorCode, so if field 1 repeats, the last value wins.
            // The (int) cast keeps the low 32 bits.
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, ClientGameOutS2C instance) {
      // Codes from 0 to 127 take one byte after the key. A negative code sign-extends to 64 bits
      // and takes ten bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
    }

    public static byte[] SerializeToBytes(ClientGameOutS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
