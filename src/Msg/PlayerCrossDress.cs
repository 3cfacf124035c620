/*
 * Holds two integer values, AvatarId and RankNo, and converts them to and from the protocol
 * buffers wire format through the SilentOrbit ProtocolParser helpers. Every Deserialize overload
 * ends in Read, and the overloads differ only in the byte limit they pass. A limit of -1 reads to
 * the end of the stream, while the length-based overloads stop at an absolute stream position.
 * Serialize writes both fields every time, so a round trip through SerializeToBytes and
 * Deserialize(byte[]) gives back the same two values.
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
  public class PlayerCrossDress {
    /// <summary>
    /// Field numbers match the key bytes used below: a key is (field &lt;&lt; 3) | wire type, so
    /// field 1 as a varint is 8 and field 2 is 16.
    /// </summary>
    public const int AvatarIdFieldID = 1;
    public const int RankNoFieldID = 2;
    public int AvatarId { get; set; }
    public int RankNo { get; set; }

    public PlayerCrossDress() {}

    public static PlayerCrossDress Deserialize(Stream stream) {
      PlayerCrossDress instance = new PlayerCrossDress();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerCrossDress DeserializeLengthDelimited(Stream stream) {
      PlayerCrossDress instance = new PlayerCrossDress();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerCrossDress DeserializeLength(Stream stream, int length) {
      PlayerCrossDress instance = new PlayerCrossDress();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerCrossDress Deserialize(byte[] buffer) {
      PlayerCrossDress instance = new PlayerCrossDress();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the given instance rather than a new one; fields present in the buffer overwrite its
    /// values and absent ones keep what they held.
    /// </summary>
    public static PlayerCrossDress Deserialize(byte[] buffer, PlayerCrossDress instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerCrossDress Deserialize(Stream stream, PlayerCrossDress instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerCrossDress DeserializeLengthDelimited(Stream stream, PlayerCrossDress instance) {
      // The varint length prefix becomes an absolute end position; e.g. a prefix of 4 read from
      // position 0 leaves Position at 1 and sets the limit to 5.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerCrossDress DeserializeLength(Stream stream, int length, PlayerCrossDress instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerCrossDress Read(Stream stream, PlayerCrossDress instance, long limit) {
      while (true)
      {
        // A negative limit disables this check; stopping exactly on the limit ends normally, and
        // overshooting it throws.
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
            instance.AvatarId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.RankNo = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, PlayerCrossDress instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AvatarId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RankNo);
    }

    public static byte[] SerializeToBytes(PlayerCrossDress instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
