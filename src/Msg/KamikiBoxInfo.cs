/*
 * Converts a KamikiBoxInfo message to and from the protocol buffers wire format. The message holds
 * one integer, PrimaryKeyId, under field 1. Each Deserialize overload sets a byte limit and calls
 * Read, which sets PrimaryKeyId when tag 8 appears and skips other fields. Serialize always writes
 * that single field, and SerializeToBytes returns it as an array.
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
  public class KamikiBoxInfo {
    /// <summary>
    /// Field 1 with the varint wire type gives tag byte (1&lt;&lt;3)|0 = 8, the value Read and
    /// Serialize use.
    /// </summary>
    public const int PrimaryKeyIdFieldID = 1;
    public int PrimaryKeyId { get; set; }

    public KamikiBoxInfo() {}

    public static KamikiBoxInfo Deserialize(Stream stream) {
      KamikiBoxInfo instance = new KamikiBoxInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static KamikiBoxInfo DeserializeLengthDelimited(Stream stream) {
      KamikiBoxInfo instance = new KamikiBoxInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static KamikiBoxInfo DeserializeLength(Stream stream, int length) {
      KamikiBoxInfo instance = new KamikiBoxInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static KamikiBoxInfo Deserialize(byte[] buffer) {
      KamikiBoxInfo instance = new KamikiBoxInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static KamikiBoxInfo Deserialize(byte[] buffer, KamikiBoxInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static KamikiBoxInfo Deserialize(Stream stream, KamikiBoxInfo instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The limit is the stream position just after the varint length prefix, plus that length. For
    /// example, a prefix of 2 read at position 0 gives a limit of 3.
    /// </summary>
    public static KamikiBoxInfo DeserializeLengthDelimited(Stream stream, KamikiBoxInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static KamikiBoxInfo DeserializeLength(Stream stream, int length, KamikiBoxInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Pass -1 as the limit to read to the end of the stream. Any other limit makes Read stop
    /// exactly there, or throw if the stream ends first or a field overruns it.
    /// </summary>
    static KamikiBoxInfo Read(Stream stream, KamikiBoxInfo instance, long limit) {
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
            // Repeated occurrences overwrite each other, so the last PrimaryKeyId in the stream
            // wins.
            instance.PrimaryKeyId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown fields, and keys needing more than one byte, are decoded here and skipped by
            // wire type. A field number of 0 throws.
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

    public static void Serialize(Stream stream, KamikiBoxInfo instance) {
      // The field is written even when the value is 0. The encoding is therefore never empty, and
      // PrimaryKeyId 5 encodes as 8, 5.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PrimaryKeyId);
    }

    /// <summary>
    /// ToArray copies only the bytes written, not the MemoryStream's whole internal array.
    /// </summary>
    public static byte[] SerializeToBytes(KamikiBoxInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
