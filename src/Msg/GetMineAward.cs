/*
 * Serializes and parses GetMineAward, a message with one integer, Index, stored as protocol buffer
 * varint field 1. A caller fills the object and calls Serialize or SerializeToBytes, or passes
 * bytes to a Deserialize overload. All the overloads converge on Read, with a limit that is either
 * an absolute stream position or -1, meaning read to the end.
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
  public class GetMineAward {
    /// <summary>
    /// Index is field 1 with wire type 0, which is why Read and Serialize use key byte 8.
    /// </summary>
    public const int IndexFieldID = 1;
    public int Index { get; set; }

    public GetMineAward() {}

    public static GetMineAward Deserialize(Stream stream) {
      GetMineAward instance = new GetMineAward();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects the stream to be positioned at a varint length prefix. The stream must support
    /// Position, because the prefix is turned into an absolute end.
    /// </summary>
    public static GetMineAward DeserializeLengthDelimited(Stream stream) {
      GetMineAward instance = new GetMineAward();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetMineAward DeserializeLength(Stream stream, int length) {
      GetMineAward instance = new GetMineAward();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetMineAward Deserialize(byte[] buffer) {
      GetMineAward instance = new GetMineAward();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetMineAward Deserialize(byte[] buffer, GetMineAward instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetMineAward Deserialize(Stream stream, GetMineAward instance) {
      return Read(stream, instance, -1);
    }

    public static GetMineAward DeserializeLengthDelimited(Stream stream, GetMineAward instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetMineAward DeserializeLength(Stream stream, int length, GetMineAward instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetMineAward Read(Stream stream, GetMineAward instance, long limit) {
      while (true)
      {
        // Overshoot is detected only here, between fields. A value that straddles the limit is
        // read whole before the error is raised.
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
            // If field 1 appears more than once, each occurrence overwrites Index, so the last one
            // wins.
            instance.Index = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, GetMineAward instance) {
      // Index is written unconditionally, so an Index of 0 still costs the two bytes 08 00.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
    }

    public static byte[] SerializeToBytes(GetMineAward instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
