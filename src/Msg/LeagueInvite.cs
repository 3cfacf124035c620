/*
 * Handles a message with no fields. Read consumes input only to skip whatever fields it finds, and
 * Serialize writes no bytes. The Deserialize overloads still go through the same limit-checked
 * Read as the other Msg classes, so a length-delimited LeagueInvite nested in another message is
 * stepped over correctly.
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
  public class LeagueInvite {

    public LeagueInvite() {}

    public static LeagueInvite Deserialize(Stream stream) {
      LeagueInvite instance = new LeagueInvite();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueInvite DeserializeLengthDelimited(Stream stream) {
      LeagueInvite instance = new LeagueInvite();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueInvite DeserializeLength(Stream stream, int length) {
      LeagueInvite instance = new LeagueInvite();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueInvite Deserialize(byte[] buffer) {
      LeagueInvite instance = new LeagueInvite();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueInvite Deserialize(byte[] buffer, LeagueInvite instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueInvite Deserialize(Stream stream, LeagueInvite instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueInvite DeserializeLengthDelimited(Stream stream, LeagueInvite instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueInvite DeserializeLength(Stream stream, int length, LeagueInvite instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Because the switch has no named cases, every key goes to the default branch. Each field is
    /// decoded and skipped until the limit or end of stream, and the instance comes back unchanged.
    /// </summary>
    static LeagueInvite Read(Stream stream, LeagueInvite instance, long limit) {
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
          default: {
            // A key whose field number is 0 still throws here, even though no field is ever
            // stored.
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
    /// There are no fields, so nothing is written. A parent message that embeds this one writes
    /// only a zero-length prefix.
    /// </summary>
    public static void Serialize(Stream stream, LeagueInvite instance) {
    }

    /// <summary>
    /// Always returns an empty byte array, because Serialize adds nothing to the stream.
    /// </summary>
    public static byte[] SerializeToBytes(LeagueInvite instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
