/*
 * Encodes one integer Key and one integer Value as a protocol-buffer message with fields 1 and 2,
 * both varints. Every Deserialize overload runs the shared Read loop, which assigns Key and Value
 * from key bytes 8 and 16 and skips any other field. Serialize writes both fields on every call,
 * zeros included. A default instance therefore serializes to four bytes: 08 00 10 00.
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
  public class ProtoHashInt2Int {
    public const int KeyFieldID = 1;
    public const int ValueFieldID = 2;
    /// <summary>
    /// Stays 0 when field 1 is missing from the input, because Read only assigns the fields it
    /// actually meets.
    /// </summary>
    public int Key { get; set; }
    public int Value { get; set; }

    public ProtoHashInt2Int() {}

    public static ProtoHashInt2Int Deserialize(Stream stream) {
      ProtoHashInt2Int instance = new ProtoHashInt2Int();
      Deserialize(stream, instance);
      return instance;
    }

    public static ProtoHashInt2Int DeserializeLengthDelimited(Stream stream) {
      ProtoHashInt2Int instance = new ProtoHashInt2Int();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ProtoHashInt2Int DeserializeLength(Stream stream, int length) {
      ProtoHashInt2Int instance = new ProtoHashInt2Int();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ProtoHashInt2Int Deserialize(byte[] buffer) {
      ProtoHashInt2Int instance = new ProtoHashInt2Int();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ProtoHashInt2Int Deserialize(byte[] buffer, ProtoHashInt2Int instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ProtoHashInt2Int Deserialize(Stream stream, ProtoHashInt2Int instance) {
      // Reads until the stream ends, so the stream must hold nothing after this message.
      return Read(stream, instance, -1);
    }

    public static ProtoHashInt2Int DeserializeLengthDelimited(Stream stream, ProtoHashInt2Int instance) {
      // For example, a prefix of 4 read with Position then at 10 gives a limit of 14: exactly four
      // bytes belong to this message.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ProtoHashInt2Int DeserializeLength(Stream stream, int length, ProtoHashInt2Int instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ProtoHashInt2Int Read(Stream stream, ProtoHashInt2Int instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // Single-byte keys are matched directly below. Larger keys begin with a byte that falls to
        // the default branch.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          // 8 is (field 1 << 3) | wire type 0, a varint.
          case 8:
            // The (int) cast keeps the low 32 bits, so a Key written as -1 reads back as -1. If
            // the field repeats, the last value wins.
            instance.Key = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Value = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in protocol buffers, so reading one means the stream is
            // out of step.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, ProtoHashInt2Int instance) {
      stream.WriteByte(8);
      // A negative int sign-extends when cast to ulong. For example, -1 becomes 0xFFFFFFFFFFFFFFFF
      // and takes the full ten varint bytes.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Key);
      stream.WriteByte(16);
      // Key byte 16, written above, is (field 2 << 3) | wire type 0.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
    }

    public static byte[] SerializeToBytes(ProtoHashInt2Int instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
