/*
 * Holds a login reply of five fields and converts it to and from the protocol buffers wire format
 * with the SilentOrbit ProtocolParser helpers. Every Deserialize overload either creates an
 * instance or takes one, then calls the private Read loop. The overloads differ only in where Read
 * must stop: at end of stream, at the end given by a varint length prefix, or after a byte count
 * the caller passes. Serialize writes the fields in field-ID order, and SerializeToBytes collects
 * that output in a MemoryStream. When reading into an existing instance, only the fields present
 * in the input are overwritten.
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
  public class PlayerLoginS2C {
    /// <summary>
    /// Each field ID is the high part of its key byte in Read and Serialize, where key = ID * 8 +
    /// wire type. Token has ID 4 and wire type 2, so its key is 34.
    /// </summary>
    public const int ResultFieldID = 1;
    public const int UidFieldID = 2;
    public const int NowFieldID = 3;
    public const int TokenFieldID = 4;
    public const int ServerDataVersionFieldID = 5;
    public int Result { get; set; }
    public int Uid { get; set; }
    public long Now { get; set; }
    public string Token { get; set; }
    public string ServerDataVersion { get; set; }

    public PlayerLoginS2C() {}

    public static PlayerLoginS2C Deserialize(Stream stream) {
      PlayerLoginS2C instance = new PlayerLoginS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerLoginS2C DeserializeLengthDelimited(Stream stream) {
      PlayerLoginS2C instance = new PlayerLoginS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerLoginS2C DeserializeLength(Stream stream, int length) {
      PlayerLoginS2C instance = new PlayerLoginS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerLoginS2C Deserialize(byte[] buffer) {
      PlayerLoginS2C instance = new PlayerLoginS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLoginS2C Deserialize(byte[] buffer, PlayerLoginS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLoginS2C Deserialize(Stream stream, PlayerLoginS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerLoginS2C DeserializeLengthDelimited(Stream stream, PlayerLoginS2C instance) {
      // The prefix is a varint byte count of the message body. Adding the position just after the
      // prefix turns it into an absolute end: a prefix of 12 read up to position 3 gives a limit
      // of 15.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerLoginS2C DeserializeLength(Stream stream, int length, PlayerLoginS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// A limit of -1 means read to end of stream. Otherwise the loop must stop exactly on the
    /// limit, and running out of data first raises EndOfStreamException. The stream must support
    /// Position.
    /// </summary>
    static PlayerLoginS2C Read(Stream stream, PlayerLoginS2C instance, long limit) {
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
        // Single-byte keys cover fields 1 to 15 with the wire types expected here. Any other byte,
        // including the first byte of a longer key, goes to the default branch, which decodes the
        // whole key and skips its value.
        switch (keyByte) {
          case 8:
            // The varint is read as 64 bits and cast down to int. A negative Result, written as a
            // sign-extended 10-byte varint, reads back as the same int.
            instance.Result = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Now = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.Token = pb::ProtocolParser.ReadString(stream);
            continue;
          case 42:
            instance.ServerDataVersion = pb::ProtocolParser.ReadString(stream);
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

    /// <summary>
    /// Numeric fields are always written, even when they are zero. Strings are written as
    /// length-prefixed UTF-8, and only when they are not null.
    /// </summary>
    public static void Serialize(Stream stream, PlayerLoginS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Result);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Now);
      if (instance.Token != null) {
        stream.WriteByte(34);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Token));
      }
      if (instance.ServerDataVersion != null) {
        stream.WriteByte(42);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ServerDataVersion));
      }
    }

    public static byte[] SerializeToBytes(PlayerLoginS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
