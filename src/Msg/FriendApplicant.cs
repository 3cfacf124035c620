/*
 * Converts between a protocol buffers message and an object with a single embedded SimplePlayer
 * (field 1). Deserialize overloads set an end position and pass it to Read, which fills
 * SimplePlayer and skips anything else. That end is unbounded for plain streams and buffers, and
 * bounded for length-prefixed or length-given input. Serialize writes the player, when present,
 * behind its byte length, so an instance without one serializes to zero bytes.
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
  public class FriendApplicant {
    /// <summary>
    /// Field 1 with the length-delimited wire type gives key byte 1&lt;&lt;3|2 = 10, the value
    /// matched in Read and written in Serialize.
    /// </summary>
    public const int SimplePlayerFieldID = 1;
    public SimplePlayer SimplePlayer { get; set; }

    public FriendApplicant() {}

    public static FriendApplicant Deserialize(Stream stream) {
      FriendApplicant instance = new FriendApplicant();
      Deserialize(stream, instance);
      return instance;
    }

    public static FriendApplicant DeserializeLengthDelimited(Stream stream) {
      FriendApplicant instance = new FriendApplicant();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FriendApplicant DeserializeLength(Stream stream, int length) {
      FriendApplicant instance = new FriendApplicant();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FriendApplicant Deserialize(byte[] buffer) {
      FriendApplicant instance = new FriendApplicant();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FriendApplicant Deserialize(byte[] buffer, FriendApplicant instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FriendApplicant Deserialize(Stream stream, FriendApplicant instance) {
      return Read(stream, instance, -1);
    }

    public static FriendApplicant DeserializeLengthDelimited(Stream stream, FriendApplicant instance) {
      // Example: a prefix of 20 is read with the stream now at 8, so Read treats position 28 as
      // the end.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FriendApplicant DeserializeLength(Stream stream, int length, FriendApplicant instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FriendApplicant Read(Stream stream, FriendApplicant instance, long limit) {
      while (true)
      {
        // Reaching the limit exactly ends the message. Going past it means an embedded value
        // overran the declared length.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Hitting the end of the stream inside a bounded message throws, while unbounded reads
          // treat it as the normal end.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // A second field 1 in the data merges into the player already read rather than
            // replacing it.
            if (instance.SimplePlayer == null)
              instance.SimplePlayer = Msg.SimplePlayer.DeserializeLengthDelimited(stream);
            else
              Msg.SimplePlayer.DeserializeLengthDelimited(stream, instance.SimplePlayer);
            continue;
          default: {
            // Keys other than 10 are decoded in full. Field number 0 is never valid and shows the
            // read is misaligned, while other unknown fields are skipped and lost.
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

    public static void Serialize(Stream stream, FriendApplicant instance) {
      // Nothing is written for a null player, so Deserialize of that output returns an instance
      // whose SimplePlayer stays null.
      if (instance.SimplePlayer != null) {
        stream.WriteByte(10);
        // The player is written to a scratch stream to learn its length first, and only that many
        // bytes of the backing buffer are copied.
        using (var msField = new MemoryStream()) {
          Msg.SimplePlayer.Serialize(msField, instance.SimplePlayer);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(FriendApplicant instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
