/*
 * Carries one integer, TargetUid, as protocol buffers field 1. The usual set of Deserialize entry
 * points all end in Read, and Serialize always emits the field.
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
  public class AddFriendsPlayer {
    /// <summary>
    /// Key byte 8 is field 1 with the varint wire type (1 &lt;&lt; 3 | 0).
    /// </summary>
    public const int TargetUidFieldID = 1;
    public int TargetUid { get; set; }

    public AddFriendsPlayer() {}

    public static AddFriendsPlayer Deserialize(Stream stream) {
      AddFriendsPlayer instance = new AddFriendsPlayer();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint length prefix first, which suits an instance embedded inside another message
    /// or a stream of several messages.
    /// </summary>
    public static AddFriendsPlayer DeserializeLengthDelimited(Stream stream) {
      AddFriendsPlayer instance = new AddFriendsPlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static AddFriendsPlayer DeserializeLength(Stream stream, int length) {
      AddFriendsPlayer instance = new AddFriendsPlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static AddFriendsPlayer Deserialize(byte[] buffer) {
      AddFriendsPlayer instance = new AddFriendsPlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AddFriendsPlayer Deserialize(byte[] buffer, AddFriendsPlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AddFriendsPlayer Deserialize(Stream stream, AddFriendsPlayer instance) {
      return Read(stream, instance, -1);
    }

    public static AddFriendsPlayer DeserializeLengthDelimited(Stream stream, AddFriendsPlayer instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static AddFriendsPlayer DeserializeLength(Stream stream, int length, AddFriendsPlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static AddFriendsPlayer Read(Stream stream, AddFriendsPlayer instance, long limit) {
      while (true)
      {
        // A limit of -1 means no bound; otherwise the loop must end exactly at the limit.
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
            // A later occurrence of field 1 overwrites an earlier one, so the last value in the
            // stream wins.
            instance.TargetUid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other key is decoded in full and its payload skipped, so unknown fields do not
            // stop decoding.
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

    public static void Serialize(Stream stream, AddFriendsPlayer instance) {
      // Written even when 0. For example, TargetUid 300 encodes as 8, 0xAC, 0x02, while a negative
      // value is sign-extended to 64 bits and takes ten varint bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetUid);
    }

    public static byte[] SerializeToBytes(AddFriendsPlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
