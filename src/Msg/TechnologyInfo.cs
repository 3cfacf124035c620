/*
 * Reads and writes a protocol buffer message of two integers, with the member id as field 1 and
 * the group id as field 2. Each public Deserialize overload ends in Read, and the overloads differ
 * only in the byte limit they pass. That limit is -1 for a whole stream or buffer, the position
 * plus a varint prefix for DeserializeLengthDelimited, or the position plus a given count for
 * DeserializeLength. Serialize writes both fields every time, and SerializeToBytes collects that
 * output into an array.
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
  public class TechnologyInfo {
    public const int MemberIdFieldID = 1;
    public const int GroupIdFieldID = 2;
    public int MemberId { get; set; }
    public int GroupId { get; set; }

    public TechnologyInfo() {}

    public static TechnologyInfo Deserialize(Stream stream) {
      TechnologyInfo instance = new TechnologyInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static TechnologyInfo DeserializeLengthDelimited(Stream stream) {
      TechnologyInfo instance = new TechnologyInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TechnologyInfo DeserializeLength(Stream stream, int length) {
      TechnologyInfo instance = new TechnologyInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TechnologyInfo Deserialize(byte[] buffer) {
      TechnologyInfo instance = new TechnologyInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the given instance instead of a new one, so a field that is missing from the buffer
    /// keeps its earlier value. For example, a buffer holding only 08 07 sets MemberId to 7 and
    /// leaves GroupId as it was.
    /// </summary>
    public static TechnologyInfo Deserialize(byte[] buffer, TechnologyInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TechnologyInfo Deserialize(Stream stream, TechnologyInfo instance) {
      return Read(stream, instance, -1);
    }

    public static TechnologyInfo DeserializeLengthDelimited(Stream stream, TechnologyInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TechnologyInfo DeserializeLength(Stream stream, int length, TechnologyInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TechnologyInfo Read(Stream stream, TechnologyInfo instance, long limit) {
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
          // Key byte 8 is field 1 with the varint wire type, (1 << 3) | 0, and 16 is field 2, (2
          // << 3) | 0. The cast to int keeps the low 32 bits, so a negative id written as a
          // ten-byte varint reads back unchanged.
          case 8:
            instance.MemberId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.GroupId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other key is decoded in full, including multi-byte keys, and its value is
            // skipped by wire type. Fields this class does not know are passed over.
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

    public static void Serialize(Stream stream, TechnologyInfo instance) {
      stream.WriteByte(8);
      // For example, MemberId 5 and GroupId 300 give the bytes 08 05 10 AC 02. Zero values are
      // still written, as 08 00 10 00.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.GroupId);
    }

    public static byte[] SerializeToBytes(TechnologyInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
