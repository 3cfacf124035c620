/*
 * Reads and writes a player's league record in protocol buffer wire format. Every public
 * Deserialize overload ends in Read. The overloads differ only in the byte limit they pass: -1 to
 * read until the stream ends, or an absolute stream position taken from a length prefix or from a
 * given length. Serialize writes the fields in ascending field-number order. The three
 * number-valued fields are always written, while a null name or null invite list is left out.
 * SerializeToBytes runs Serialize into a MemoryStream and returns its bytes.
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
  public class PlayerLeagueInfo {
    /// <summary>
    /// A key byte is the field number times 8 plus the wire type. Field 1 as a varint (type 0) has
    /// key 8, and field 2 as a length-delimited message (type 2) has key 18. Read and Serialize use
    /// those literal bytes rather than these constants.
    /// </summary>
    public const int LeagueIdFieldID = 1;
    public const int LeagueInvitesFieldID = 2;
    public const int LeagueTitleFieldID = 3;
    public const int UNameFieldID = 4;
    public const int DisTitleWorldCityIdFieldID = 5;
    public int LeagueId { get; set; }
    public List<LeagueInvite> LeagueInvites { get; set; }
    public LeagueTitleEnum LeagueTitle { get; set; }
    public string UName { get; set; }
    public int DisTitleWorldCityId { get; set; }

    public PlayerLeagueInfo() {}

    public static PlayerLeagueInfo Deserialize(Stream stream) {
      PlayerLeagueInfo instance = new PlayerLeagueInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerLeagueInfo DeserializeLengthDelimited(Stream stream) {
      PlayerLeagueInfo instance = new PlayerLeagueInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerLeagueInfo DeserializeLength(Stream stream, int length) {
      PlayerLeagueInfo instance = new PlayerLeagueInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerLeagueInfo Deserialize(byte[] buffer) {
      PlayerLeagueInfo instance = new PlayerLeagueInfo();
      // The MemoryStream starts at position 0, and Read gets no limit, so the whole array is
      // parsed as one message.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// This fills the instance passed in rather than a new one, so fields absent from the buffer
    /// keep their earlier values.
    /// </summary>
    public static PlayerLeagueInfo Deserialize(byte[] buffer, PlayerLeagueInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerLeagueInfo Deserialize(Stream stream, PlayerLeagueInfo instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerLeagueInfo DeserializeLengthDelimited(Stream stream, PlayerLeagueInfo instance) {
      // The prefix counts only the bytes after itself, so it is turned into an absolute end
      // position. For example, a prefix of 5 that leaves the stream at position 10 gives a limit
      // of 15. The stream must support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerLeagueInfo DeserializeLength(Stream stream, int length, PlayerLeagueInfo instance) {
      // The length is relative to the current position, so the stream must support Position.
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerLeagueInfo Read(Stream stream, PlayerLeagueInfo instance, long limit) {
      // The list is created only when it is missing. Reading into a reused instance therefore
      // appends new invites to the old ones instead of replacing them.
      if (instance.LeagueInvites == null)
        instance.LeagueInvites = new List<LeagueInvite>();
      while (true)
      {
        // Landing exactly on the limit ends this message normally. Passing it means a field ran
        // over the declared length, which is reported as an error.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // With no limit, end of stream is the normal end of the message. Inside a limited read, it
        // means the message was cut short.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // A negative int is written as a sign-extended 64-bit varint, and this cast keeps the
            // low 32 bits. For example, -1 travels as 0xFFFFFFFFFFFFFFFF and comes back as -1.
            instance.LeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each key 18 adds one invite. The invite reads its own length prefix, which bounds
            // how far it reads.
            instance.LeagueInvites.Add(Msg.LeagueInvite.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.LeagueTitle = (Msg.LeagueTitleEnum)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.UName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 40:
            instance.DisTitleWorldCityId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Any other byte is decoded as a full key, which may read further bytes. Field 0
            // cannot be valid, so it signals corrupt input. Other unknown fields are skipped by
            // wire type, so extra fields from a newer sender do not stop the read.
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

    public static void Serialize(Stream stream, PlayerLeagueInfo instance) {
      // Number fields are written even when zero, so every output contains keys 8, 24 and 40,
      // which take at least 6 bytes.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueId);
      if (instance.LeagueInvites != null) {
        foreach (var element in instance.LeagueInvites) {
          stream.WriteByte(18);
          // The invite is written to a scratch stream first because its length must be written
          // before its bytes. GetBuffer can be longer than the data, so only length bytes are
          // copied.
          using (var msElement = new MemoryStream()) {
            Msg.LeagueInvite.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueTitle);
      // A null name is left out, and Read then leaves UName as it was. An empty string is still
      // written, with a zero length.
      if (instance.UName != null) {
        stream.WriteByte(34);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UName));
      }
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DisTitleWorldCityId);
    }

    public static byte[] SerializeToBytes(PlayerLeagueInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
