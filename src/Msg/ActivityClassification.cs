/*
 * Reads and writes a record of seven integer fields in the protocol buffers wire format. Each
 * Deserialize overload creates or takes an instance, picks a byte limit and hands off to Read,
 * which decodes one key byte at a time and assigns the matching property. Serialize writes every
 * field as a key byte followed by a varint, and SerializeToBytes wraps that in a MemoryStream.
 * Fields absent from the input keep whatever value the instance already had.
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
  public class ActivityClassification {
    /// <summary>
    /// Each key byte in Read and Serialize is a field number shifted left three bits, with wire
    /// type 0 (varint) in the low bits; for example, field 7 gives 7 &lt;&lt; 3 = 56.
    /// </summary>
    public const int MinLevelFieldID = 1;
    public const int MaxLevelFieldID = 2;
    public const int BeginFieldID = 3;
    public const int EndFieldID = 4;
    public const int TemplateIdFieldID = 5;
    public const int IdFieldID = 6;
    public const int IsNewServerActivityFieldID = 7;
    public int MinLevel { get; set; }
    public int MaxLevel { get; set; }
    public long Begin { get; set; }
    public long End { get; set; }
    public int TemplateId { get; set; }
    public int Id { get; set; }
    public int IsNewServerActivity { get; set; }

    public ActivityClassification() {}

    public static ActivityClassification Deserialize(Stream stream) {
      ActivityClassification instance = new ActivityClassification();
      Deserialize(stream, instance);
      return instance;
    }

    public static ActivityClassification DeserializeLengthDelimited(Stream stream) {
      ActivityClassification instance = new ActivityClassification();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ActivityClassification DeserializeLength(Stream stream, int length) {
      ActivityClassification instance = new ActivityClassification();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ActivityClassification Deserialize(byte[] buffer) {
      ActivityClassification instance = new ActivityClassification();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into the caller's instance, so properties missing from the buffer are left unchanged.
    /// </summary>
    public static ActivityClassification Deserialize(byte[] buffer, ActivityClassification instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ActivityClassification Deserialize(Stream stream, ActivityClassification instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The limit becomes an absolute stream position. For example, a length prefix of 14 that
    /// leaves Position at 3 gives a limit of 17, and Read must stop exactly there.
    /// </summary>
    public static ActivityClassification DeserializeLengthDelimited(Stream stream, ActivityClassification instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ActivityClassification DeserializeLength(Stream stream, int length, ActivityClassification instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ActivityClassification Read(Stream stream, ActivityClassification instance, long limit) {
      while (true)
      {
        // A limit of -1 turns this check off, so decoding runs to the end of the stream. Landing
        // beyond the limit means a value straddled the boundary, which is treated as an error.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is a normal finish only when there is no limit; with a limit it means the
        // data was cut short.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Values are read as 64-bit varints and narrowed with an unchecked cast. A negative
            // int that Serialize sign-extended into a ten-byte varint therefore comes back
            // unchanged.
            instance.MinLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.MaxLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Begin = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.End = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.TemplateId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.IsNewServerActivity = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          // Reached for unknown field numbers, for keys longer than one byte, and for a known
          // field sent with another wire type (for example 10, which is field 1 as
          // length-delimited). All of these are skipped rather than stored.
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

    public static void Serialize(Stream stream, ActivityClassification instance) {
      // Zero values are still written, so this output always carries all seven fields.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MinLevel);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxLevel);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Begin);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.End);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TemplateId);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.IsNewServerActivity);
    }

    public static byte[] SerializeToBytes(ActivityClassification instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
