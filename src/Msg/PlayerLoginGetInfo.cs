/*
 * Wraps one optional DeviceInfo for protocol buffer transfer. Every public Deserialize overload
 * ends in Read, which reads keys until a byte limit or the end of the stream. Read merges each
 * DeviceInfo entry into the one already held and skips all other fields. Serialize writes the
 * DeviceInfo behind a length prefix, or writes nothing at all when it is null.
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
  public class PlayerLoginGetInfo {
    /// <summary>
    /// Field 1 with wire type 2 (length-delimited) gives key byte 10.
    /// </summary>
    public const int DeviceInfoFieldID = 1;
    public DeviceInfo DeviceInfo { get; set; }

    public PlayerLoginGetInfo() {}

    public static PlayerLoginGetInfo Deserialize(Stream stream) {
      PlayerLoginGetInfo instance = new PlayerLoginGetInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerLoginGetInfo DeserializeLengthDelimited(Stream stream) {
      PlayerLoginGetInfo instance = new PlayerLoginGetInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerLoginGetInfo DeserializeLength(Stream stream, int length) {
      PlayerLoginGetInfo instance = new PlayerLoginGetInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerLoginGetInfo Deserialize(byte[] buffer) {
      PlayerLoginGetInfo instance = new PlayerLoginGetInfo();
      // Read gets no limit, so the array is read to its end. An empty array yields an instance
      // whose DeviceInfo is null.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLoginGetInfo Deserialize(byte[] buffer, PlayerLoginGetInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLoginGetInfo Deserialize(Stream stream, PlayerLoginGetInfo instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerLoginGetInfo DeserializeLengthDelimited(Stream stream, PlayerLoginGetInfo instance) {
      // The prefix is turned into an absolute end position, for example a prefix of 12 read ending
      // at position 1 gives 13, so the stream needs a Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerLoginGetInfo DeserializeLength(Stream stream, int length, PlayerLoginGetInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// A limit of -1 means read until the stream ends. A non-negative limit must be hit exactly,
    /// since overshooting or an early end of stream throws.
    /// </summary>
    static PlayerLoginGetInfo Read(Stream stream, PlayerLoginGetInfo instance, long limit) {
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
          case 10:
            // A repeated key 10, or an instance that already has a DeviceInfo, merges the new
            // fields into that object instead of replacing it.
            if (instance.DeviceInfo == null)
              instance.DeviceInfo = Msg.DeviceInfo.DeserializeLengthDelimited(stream);
            else
              Msg.DeviceInfo.DeserializeLengthDelimited(stream, instance.DeviceInfo);
            continue;
          default: {
            // Any other key is decoded in full and its value is skipped. Field number 0 aborts as
            // corrupt input.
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

    public static void Serialize(Stream stream, PlayerLoginGetInfo instance) {
      // With a null DeviceInfo nothing is written. The message then occupies zero bytes and reads
      // back with DeviceInfo still null.
      if (instance.DeviceInfo != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.DeviceInfo.Serialize(msField, instance.DeviceInfo);
          var length = (uint)msField.Length;
          // The nested message goes to a scratch stream first because its length must come before
          // its bytes. Only length bytes are copied from GetBuffer, which may hold spare capacity.
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(PlayerLoginGetInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
