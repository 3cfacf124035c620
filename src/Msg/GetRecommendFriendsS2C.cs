/*
 * Converts a reply holding an integer ErrorCode and a repeated list of SimplePlayer entries to and
 * from the protocol buffers wire format. All Deserialize overloads reach Read, passing -1 to read
 * to the end of the stream or an absolute end position. Each list element travels as its own
 * length-delimited record under key 18, and Read appends one element per record, so element order
 * is kept.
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
  public class GetRecommendFriendsS2C {
    public const int ErrorCodeFieldID = 1;
    /// <summary>
    /// Field 2 with wire type 2 (length-delimited) gives the key byte 2 &lt;&lt; 3 | 2 = 18.
    /// </summary>
    public const int SimplePlayersFieldID = 2;
    public int ErrorCode { get; set; }
    public List<SimplePlayer> SimplePlayers { get; set; }

    public GetRecommendFriendsS2C() {}

    public static GetRecommendFriendsS2C Deserialize(Stream stream) {
      GetRecommendFriendsS2C instance = new GetRecommendFriendsS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetRecommendFriendsS2C DeserializeLengthDelimited(Stream stream) {
      GetRecommendFriendsS2C instance = new GetRecommendFriendsS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetRecommendFriendsS2C DeserializeLength(Stream stream, int length) {
      GetRecommendFriendsS2C instance = new GetRecommendFriendsS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetRecommendFriendsS2C Deserialize(byte[] buffer) {
      GetRecommendFriendsS2C instance = new GetRecommendFriendsS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetRecommendFriendsS2C Deserialize(byte[] buffer, GetRecommendFriendsS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetRecommendFriendsS2C Deserialize(Stream stream, GetRecommendFriendsS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetRecommendFriendsS2C DeserializeLengthDelimited(Stream stream, GetRecommendFriendsS2C instance) {
      // The varint prefix is relative, so adding Position gives the absolute offset where this
      // message ends.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetRecommendFriendsS2C DeserializeLength(Stream stream, int length, GetRecommendFriendsS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetRecommendFriendsS2C Read(Stream stream, GetRecommendFriendsS2C instance, long limit) {
      // The list is created only when it is null, so deserializing into an existing instance
      // appends to its list instead of replacing it. When no players are received, the list is
      // left empty rather than null.
      if (instance.SimplePlayers == null)
        instance.SimplePlayers = new List<SimplePlayer>();
      while (true)
      {
        // Landing exactly on the limit ends the read, and going past it means a nested record
        // overran the boundary.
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
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.SimplePlayers.Add(Msg.SimplePlayer.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys other than the two single-byte ones are decoded in full and their values
            // skipped. A field number of 0 is rejected as corrupt.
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

    public static void Serialize(Stream stream, GetRecommendFriendsS2C instance) {
      stream.WriteByte(8);
      // ErrorCode is always written, even when it is 0.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      if (instance.SimplePlayers != null) {
        foreach (var element in instance.SimplePlayers) {
          stream.WriteByte(18);
          // Each element is written to a scratch stream first because its byte length must come
          // before it on the wire.
          using (var msElement = new MemoryStream()) {
            Msg.SimplePlayer.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the backing array, which can be longer than the data, so only
            // length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(GetRecommendFriendsS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
