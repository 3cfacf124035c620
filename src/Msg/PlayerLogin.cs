/*
 * Reads and writes a login request in protocol buffer wire format. It carries six strings, a
 * nested DeviceInfo and an integer server id. Every public Deserialize overload ends in Read,
 * which reads keys until a byte limit or the end of the stream and stores each known field.
 * Serialize writes the fields in ascending number order. It leaves out any null string or null
 * DeviceInfo but always writes ServerId. SerializeToBytes returns the Serialize output as an
 * array.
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
  public class PlayerLogin {
    /// <summary>
    /// Each key byte that Read matches is the field number times 8 plus the wire type. The strings
    /// and DeviceInfo use wire type 2, giving 10, 18, 26, 34, 42, 58 and 66. ServerId uses wire
    /// type 0, giving 48.
    /// </summary>
    public const int PlatformIdFieldID = 1;
    public const int PlatformUserIdFieldID = 2;
    public const int DeviceInfoFieldID = 3;
    public const int VersionFieldID = 4;
    public const int ChannelIdFieldID = 5;
    public const int ServerIdFieldID = 6;
    public const int AppSignFieldID = 7;
    public const int DllMd5FieldID = 8;
    public string PlatformId { get; set; }
    public string PlatformUserId { get; set; }
    public DeviceInfo DeviceInfo { get; set; }
    public string Version { get; set; }
    public string ChannelId { get; set; }
    public int ServerId { get; set; }
    public string AppSign { get; set; }
    public string DllMd5 { get; set; }

    public PlayerLogin() {}

    public static PlayerLogin Deserialize(Stream stream) {
      PlayerLogin instance = new PlayerLogin();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerLogin DeserializeLengthDelimited(Stream stream) {
      PlayerLogin instance = new PlayerLogin();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerLogin DeserializeLength(Stream stream, int length) {
      PlayerLogin instance = new PlayerLogin();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerLogin Deserialize(byte[] buffer) {
      PlayerLogin instance = new PlayerLogin();
      // Read gets no limit, so the whole array, from position 0 to its end, is one message.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields missing from the buffer keep whatever the given instance already held.
    /// </summary>
    public static PlayerLogin Deserialize(byte[] buffer, PlayerLogin instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLogin Deserialize(Stream stream, PlayerLogin instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The varint prefix is made absolute by adding the position just after it. For example, a
    /// prefix of 20 read ending at position 3 gives a limit of 23.
    /// </summary>
    public static PlayerLogin DeserializeLengthDelimited(Stream stream, PlayerLogin instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerLogin DeserializeLength(Stream stream, int length, PlayerLogin instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// This message has no repeated fields, so unlike list-bearing messages nothing needs creating
    /// before the loop.
    /// </summary>
    static PlayerLogin Read(Stream stream, PlayerLogin instance, long limit) {
      while (true)
      {
        // A limit of -1 disables this check. Otherwise, stopping exactly on the limit ends the
        // message, and going past it throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // End of stream is only acceptable when no limit was set. With a limit, it means fewer
        // bytes arrived than the prefix promised.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            instance.PlatformId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:
            instance.PlatformUserId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:
            // A second DeviceInfo entry in the same input is merged into the object already read
            // rather than replacing it. An instance that already holds a DeviceInfo also keeps it
            // and has the new fields merged in.
            if (instance.DeviceInfo == null)
              instance.DeviceInfo = Msg.DeviceInfo.DeserializeLengthDelimited(stream);
            else
              Msg.DeviceInfo.DeserializeLengthDelimited(stream, instance.DeviceInfo);
            continue;
          case 34:
            instance.Version = pb::ProtocolParser.ReadString(stream);
            continue;
          case 42:
            instance.ChannelId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 48:
            // The cast keeps the low 32 bits, which restores negative ids written as sign-extended
            // 64-bit varints.
            instance.ServerId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            instance.AppSign = pb::ProtocolParser.ReadString(stream);
            continue;
          case 66:
            instance.DllMd5 = pb::ProtocolParser.ReadString(stream);
            continue;
          default: {
            // An unrecognised byte is decoded as a whole key, possibly reading more bytes, and its
            // value is skipped by wire type. A decoded field number of 0 cannot occur in valid
            // input and aborts the read.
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

    public static void Serialize(Stream stream, PlayerLogin instance) {
      // Each null string is left out entirely, so a fresh instance read back has null there.
      // Strings are sent as UTF-8 bytes behind a length prefix.
      if (instance.PlatformId != null) {
        stream.WriteByte(10);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PlatformId));
      }
      if (instance.PlatformUserId != null) {
        stream.WriteByte(18);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PlatformUserId));
      }
      if (instance.DeviceInfo != null) {
        stream.WriteByte(26);
        // DeviceInfo is first written to a scratch stream so its length is known before it is
        // written. Only length bytes of the possibly larger internal buffer are copied.
        using (var msField = new MemoryStream()) {
          Msg.DeviceInfo.Serialize(msField, instance.DeviceInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Version != null) {
        stream.WriteByte(34);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Version));
      }
      if (instance.ChannelId != null) {
        stream.WriteByte(42);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ChannelId));
      }
      // ServerId is written even when zero, so the output always contains key 48.
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerId);
      if (instance.AppSign != null) {
        stream.WriteByte(58);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.AppSign));
      }
      if (instance.DllMd5 != null) {
        stream.WriteByte(66);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.DllMd5));
      }
    }

    public static byte[] SerializeToBytes(PlayerLogin instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
