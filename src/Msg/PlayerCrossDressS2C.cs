/*
 * Wraps one optional PlayerCrossDress message as field 1 and reads and writes it in protocol
 * buffers form. Read walks key bytes until the limit or the end of the stream. It hands the nested
 * bytes to PlayerCrossDress.DeserializeLengthDelimited, which reads the length prefix and uses it
 * as its bound. Serialize writes nothing when PlayerCrossDressInfo is null, so SerializeToBytes
 * can return an empty array, and reading that array back leaves the property null.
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
  public class PlayerCrossDressS2C {
    public const int PlayerCrossDressInfoFieldID = 1;
    public PlayerCrossDress PlayerCrossDressInfo { get; set; }

    public PlayerCrossDressS2C() {}

    public static PlayerCrossDressS2C Deserialize(Stream stream) {
      PlayerCrossDressS2C instance = new PlayerCrossDressS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerCrossDressS2C DeserializeLengthDelimited(Stream stream) {
      PlayerCrossDressS2C instance = new PlayerCrossDressS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerCrossDressS2C DeserializeLength(Stream stream, int length) {
      PlayerCrossDressS2C instance = new PlayerCrossDressS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerCrossDressS2C Deserialize(byte[] buffer) {
      PlayerCrossDressS2C instance = new PlayerCrossDressS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerCrossDressS2C Deserialize(byte[] buffer, PlayerCrossDressS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerCrossDressS2C Deserialize(Stream stream, PlayerCrossDressS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerCrossDressS2C DeserializeLengthDelimited(Stream stream, PlayerCrossDressS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerCrossDressS2C DeserializeLength(Stream stream, int length, PlayerCrossDressS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerCrossDressS2C Read(Stream stream, PlayerCrossDressS2C instance, long limit) {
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
          // Key byte 10 is field 1 with wire type 2 (length-delimited). A second occurrence is
          // merged into the existing object, so later AvatarId or RankNo values overwrite earlier
          // ones instead of replacing the whole object.
          case 10:
            if (instance.PlayerCrossDressInfo == null)
              instance.PlayerCrossDressInfo = Msg.PlayerCrossDress.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerCrossDress.DeserializeLengthDelimited(stream, instance.PlayerCrossDressInfo);
            continue;
          default: {
            // Any other key is decoded in full and its value skipped by its wire type. This
            // includes multi-byte keys, whose first byte has its high bit set.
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

    public static void Serialize(Stream stream, PlayerCrossDressS2C instance) {
      if (instance.PlayerCrossDressInfo != null) {
        stream.WriteByte(10);
        // The nested message is written to a scratch stream first because its byte length must
        // come before it on the wire.
        using (var msField = new MemoryStream()) {
          Msg.PlayerCrossDress.Serialize(msField, instance.PlayerCrossDressInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer returns the scratch stream's whole internal array, which can be longer than
          // the data, so only the first length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(PlayerCrossDressS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
