/*
 * Holds one integer, Id, and converts it to and from the protocol buffer wire format as field 1, a
 * varint. Every Deserialize overload ends in Read. They differ only in where Read stops: at the
 * end of the stream, at a length read from a varint prefix, or at a length the caller passes.
 * Serialize writes the key byte and the value, and SerializeToBytes collects that output in a
 * MemoryStream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  /// <summary>
  /// A message with a single int field. A new instance has Id 0, and Read leaves it at 0 when field
  /// 1 is absent.
  /// </summary>
  [global::System.Serializable]
  public class SacrificeBoxExchange {
    public const int IdFieldID = 1;
    public int Id { get; set; }

    public SacrificeBoxExchange() {}

    public static SacrificeBoxExchange Deserialize(Stream stream) {
      SacrificeBoxExchange instance = new SacrificeBoxExchange();
      Deserialize(stream, instance);
      return instance;
    }

    public static SacrificeBoxExchange DeserializeLengthDelimited(Stream stream) {
      SacrificeBoxExchange instance = new SacrificeBoxExchange();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SacrificeBoxExchange DeserializeLength(Stream stream, int length) {
      SacrificeBoxExchange instance = new SacrificeBoxExchange();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SacrificeBoxExchange Deserialize(byte[] buffer) {
      SacrificeBoxExchange instance = new SacrificeBoxExchange();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SacrificeBoxExchange Deserialize(byte[] buffer, SacrificeBoxExchange instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SacrificeBoxExchange Deserialize(Stream stream, SacrificeBoxExchange instance) {
      return Read(stream, instance, -1);
    }

    public static SacrificeBoxExchange DeserializeLengthDelimited(Stream stream, SacrificeBoxExchange instance) {
      // The prefix is a varint byte count, and adding the current position turns it into an
      // absolute end. For example, a prefix of 5 whose read ends at position 11 gives a limit of
      // 16. The stream must report Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SacrificeBoxExchange DeserializeLength(Stream stream, int length, SacrificeBoxExchange instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SacrificeBoxExchange Read(Stream stream, SacrificeBoxExchange instance, long limit) {
      while (true)
      {
        // A limit of -1 means there is no bound, so only the end of the stream stops the loop.
        // With a bound, landing exactly on it ends the message and going past it throws.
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
          // Key 8 is field 1 with wire type 0, that is 1 << 3 | 0.
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, SacrificeBoxExchange instance) {
      // Id is always written, even when it is 0. A negative Id is sign-extended by the ulong cast
      // and takes ten varint bytes, and Read's int cast narrows it back in an unchecked context,
      // so -1 round-trips as -1.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
    }

    public static byte[] SerializeToBytes(SacrificeBoxExchange instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
