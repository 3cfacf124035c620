/*
 * Reads and writes a message of two ints, EventId and State, in protocol buffers wire format
 * through the SilentOrbit ProtocolParser. Every public Deserialize overload sets an end limit and
 * hands off to the private Read loop. Read overwrites each field as its tag appears and skips
 * unknown ones. Serialize writes both fields unconditionally in field-number order.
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
  public class SysEvent {
    /// <summary>
    /// Both fields are varints, so their tag bytes are 1&lt;&lt;3 = 8 and 2&lt;&lt;3 = 16.
    /// </summary>
    public const int EventIdFieldID = 1;
    public const int StateFieldID = 2;
    public int EventId { get; set; }
    public int State { get; set; }

    public SysEvent() {}

    public static SysEvent Deserialize(Stream stream) {
      SysEvent instance = new SysEvent();
      Deserialize(stream, instance);
      return instance;
    }

    public static SysEvent DeserializeLengthDelimited(Stream stream) {
      SysEvent instance = new SysEvent();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SysEvent DeserializeLength(Stream stream, int length) {
      SysEvent instance = new SysEvent();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SysEvent Deserialize(byte[] buffer) {
      SysEvent instance = new SysEvent();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SysEvent Deserialize(byte[] buffer, SysEvent instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SysEvent Deserialize(Stream stream, SysEvent instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The varint prefix plus the position after it gives the absolute end of this message within a
    /// larger stream.
    /// </summary>
    public static SysEvent DeserializeLengthDelimited(Stream stream, SysEvent instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SysEvent DeserializeLength(Stream stream, int length, SysEvent instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// A limit of -1 means no length bound: the loop then stops only at the end of the stream.
    /// </summary>
    static SysEvent Read(Stream stream, SysEvent instance, long limit) {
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
            // Each value is read as a 64-bit varint and cut to int. If a tag repeats, the last
            // value wins.
            instance.EventId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Unknown fields are skipped by wire type, leaving EventId and State as already set.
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

    public static void Serialize(Stream stream, SysEvent instance) {
      // Both fields are always written, even when 0. For example, EventId 300 and State 0 give 8,
      // 172, 2, 16, 0, because 300 needs two varint bytes: 44 with the continuation bit set, then
      // 2.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
    }

    /// <summary>
    /// Returns exactly the bytes written, at least four, since both fields are always present.
    /// </summary>
    public static byte[] SerializeToBytes(SysEvent instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
