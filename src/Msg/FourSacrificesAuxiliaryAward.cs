/*
 * Reads and writes a protocol buffer message of two integer varint fields, Type as field 1 and
 * ActivityId as field 2. Every Deserialize overload creates or takes an instance and reaches Read,
 * which decodes keys until end of stream or until the computed end position. Serialize writes both
 * fields every time in field order, so the minimum encoding is four bytes: 8, 0, 16, 0.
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
  public class FourSacrificesAuxiliaryAward {
    /// <summary>
    /// The key bytes used below are these numbers shifted left by 3 with wire type 0: 1 gives 8 and
    /// 2 gives 16.
    /// </summary>
    public const int TypeFieldID = 1;
    public const int ActivityIdFieldID = 2;
    public int Type { get; set; }
    public int ActivityId { get; set; }

    public FourSacrificesAuxiliaryAward() {}

    public static FourSacrificesAuxiliaryAward Deserialize(Stream stream) {
      FourSacrificesAuxiliaryAward instance = new FourSacrificesAuxiliaryAward();
      Deserialize(stream, instance);
      return instance;
    }

    public static FourSacrificesAuxiliaryAward DeserializeLengthDelimited(Stream stream) {
      FourSacrificesAuxiliaryAward instance = new FourSacrificesAuxiliaryAward();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FourSacrificesAuxiliaryAward DeserializeLength(Stream stream, int length) {
      FourSacrificesAuxiliaryAward instance = new FourSacrificesAuxiliaryAward();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FourSacrificesAuxiliaryAward Deserialize(byte[] buffer) {
      FourSacrificesAuxiliaryAward instance = new FourSacrificesAuxiliaryAward();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills an existing instance; a field missing from the buffer keeps whatever value the
    /// instance already had.
    /// </summary>
    public static FourSacrificesAuxiliaryAward Deserialize(byte[] buffer, FourSacrificesAuxiliaryAward instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FourSacrificesAuxiliaryAward Deserialize(Stream stream, FourSacrificesAuxiliaryAward instance) {
      return Read(stream, instance, -1);
    }

    public static FourSacrificesAuxiliaryAward DeserializeLengthDelimited(Stream stream, FourSacrificesAuxiliaryAward instance) {
      // Reads the varint length prefix and converts it to an absolute end. For example, prefix 4
      // with Position then at 12 gives a limit of 16.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// Unlike DeserializeLengthDelimited, this reads no prefix; the caller supplies the byte count.
    /// </summary>
    public static FourSacrificesAuxiliaryAward DeserializeLength(Stream stream, int length, FourSacrificesAuxiliaryAward instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FourSacrificesAuxiliaryAward Read(Stream stream, FourSacrificesAuxiliaryAward instance, long limit) {
      while (true)
      {
        // Landing exactly on the limit ends the message; overshooting it means a value crossed the
        // declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Only the unbounded case treats end of stream as a clean finish.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The 64-bit varint is truncated to int, so a value that Serialize sign-extended comes
            // back unchanged.
            instance.Type = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ActivityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unmatched keys are fully decoded and their payloads skipped. Field 0 cannot occur in
            // valid data, so it throws.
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

    public static void Serialize(Stream stream, FourSacrificesAuxiliaryAward instance) {
      stream.WriteByte(8);
      // Negative values are cast to ulong with sign extension and therefore take ten bytes.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityId);
    }

    public static byte[] SerializeToBytes(FourSacrificesAuxiliaryAward instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
