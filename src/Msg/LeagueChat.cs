/*
 * Converts a message with one string field, Content, to and from protocol buffers wire format. The
 * Deserialize overloads set up an end limit and call the private Read loop. Read takes field 1 as
 * a length-prefixed UTF-8 string and skips any other field. Serialize writes Content only when it
 * is not null.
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
  public class LeagueChat {
    /// <summary>
    /// Content is field 1 with wire type 2 for length-delimited data, so its key byte is
    /// 1&lt;&lt;3|2 = 10.
    /// </summary>
    public const int ContentFieldID = 1;
    public string Content { get; set; }

    public LeagueChat() {}

    public static LeagueChat Deserialize(Stream stream) {
      LeagueChat instance = new LeagueChat();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueChat DeserializeLengthDelimited(Stream stream) {
      LeagueChat instance = new LeagueChat();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads exactly length bytes from the current position. The caller must already have consumed
    /// any prefix.
    /// </summary>
    public static LeagueChat DeserializeLength(Stream stream, int length) {
      LeagueChat instance = new LeagueChat();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueChat Deserialize(byte[] buffer) {
      LeagueChat instance = new LeagueChat();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueChat Deserialize(byte[] buffer, LeagueChat instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueChat Deserialize(Stream stream, LeagueChat instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueChat DeserializeLengthDelimited(Stream stream, LeagueChat instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueChat DeserializeLength(Stream stream, int length, LeagueChat instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeagueChat Read(Stream stream, LeagueChat instance, long limit) {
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
            // A repeated Content field overwrites the earlier value. If the field never appears, a
            // new instance keeps Content null.
            instance.Content = pb::ProtocolParser.ReadString(stream);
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

    public static void Serialize(Stream stream, LeagueChat instance) {
      // A null Content writes nothing and so reads back as null. Otherwise the string goes out as
      // UTF-8 behind a byte-count prefix; for example, "hi" gives 0A 02 68 69.
      if (instance.Content != null) {
        stream.WriteByte(10);
        // The prefix counts UTF-8 bytes, not characters. Text with non-ASCII characters therefore
        // has a prefix larger than its Length.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
      }
    }

    public static byte[] SerializeToBytes(LeagueChat instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
