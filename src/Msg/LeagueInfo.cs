/*
 * Converts a league record to and from the protocol buffers wire format. The record has a name, a
 * last-update time, two optional nested messages (LeagueImpeachment and LeagueWarInfo), and four
 * repeated fields: applicants, friend league IDs, enemy league IDs and members. The Deserialize
 * overloads all end in Read, which first makes sure every list exists and then appends to those
 * lists as repeated keys arrive. Serialize writes the fields in ascending field-number order. It
 * skips null references and null lists and always writes the update time. Nested and list-element
 * messages are buffered first so that their byte length can be written ahead of them.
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
  public class LeagueInfo {
    /// <summary>
    /// Key bytes follow (field &lt;&lt; 3) | wire type. String and message fields use type 2 (10,
    /// 18, 34, 42, 66), and the varint fields use type 0 (24, 48, 56).
    /// </summary>
    public const int LeagueNameFieldID = 1;
    public const int LeagueApplicantsFieldID = 2;
    public const int LastUpdateLeagueTimeFieldID = 3;
    public const int LeagueImpeachmentFieldID = 4;
    public const int LeagueWarInfoFieldID = 5;
    public const int FriendLeagueIdsFieldID = 6;
    public const int EnemyLeagueIdsFieldID = 7;
    public const int MembersFieldID = 8;
    public string LeagueName { get; set; }
    public List<LeagueApplicant> LeagueApplicants { get; set; }
    public long LastUpdateLeagueTime { get; set; }
    public LeagueImpeachment LeagueImpeachment { get; set; }
    public LeagueWarInfo LeagueWarInfo { get; set; }
    public List<int> FriendLeagueIds { get; set; }
    public List<int> EnemyLeagueIds { get; set; }
    public List<SimplePlayerLeagueInfo> Members { get; set; }

    public LeagueInfo() {}

    public static LeagueInfo Deserialize(Stream stream) {
      LeagueInfo instance = new LeagueInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueInfo DeserializeLengthDelimited(Stream stream) {
      LeagueInfo instance = new LeagueInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueInfo DeserializeLength(Stream stream, int length) {
      LeagueInfo instance = new LeagueInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueInfo Deserialize(byte[] buffer) {
      LeagueInfo instance = new LeagueInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueInfo Deserialize(byte[] buffer, LeagueInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueInfo Deserialize(Stream stream, LeagueInfo instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueInfo DeserializeLengthDelimited(Stream stream, LeagueInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueInfo DeserializeLength(Stream stream, int length, LeagueInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeagueInfo Read(Stream stream, LeagueInfo instance, long limit) {
      // The lists are created before the loop so that each case can call Add without a null check.
      // A list that already exists on a reused instance is not cleared, so new elements are
      // appended after the old ones.
      if (instance.LeagueApplicants == null)
        instance.LeagueApplicants = new List<LeagueApplicant>();
      if (instance.FriendLeagueIds == null)
        instance.FriendLeagueIds = new List<int>();
      if (instance.EnemyLeagueIds == null)
        instance.EnemyLeagueIds = new List<int>();
      if (instance.Members == null)
        instance.Members = new List<SimplePlayerLeagueInfo>();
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
            // Repeated key 10 overwrites the name, so the last occurrence wins.
            instance.LeagueName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:
            // Each key 18 carries one length-prefixed applicant. Three applicants therefore arrive
            // as three separate keys and produce three Add calls, in stream order.
            instance.LeagueApplicants.Add(Msg.LeagueApplicant.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.LastUpdateLeagueTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // An impeachment that already exists on the instance is merged into, not replaced.
            if (instance.LeagueImpeachment == null)
              instance.LeagueImpeachment = Msg.LeagueImpeachment.DeserializeLengthDelimited(stream);
            else
              Msg.LeagueImpeachment.DeserializeLengthDelimited(stream, instance.LeagueImpeachment);
            continue;
          case 42:
            if (instance.LeagueWarInfo == null)
              instance.LeagueWarInfo = Msg.LeagueWarInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeagueWarInfo.DeserializeLengthDelimited(stream, instance.LeagueWarInfo);
            continue;
          case 48:
            // The IDs are read unpacked, one varint per key 48. A packed encoding would arrive as
            // key 50 and fall to the default branch, where it is skipped.
            instance.FriendLeagueIds.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 56:
            instance.EnemyLeagueIds.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 66:
            instance.Members.Add(Msg.SimplePlayerLeagueInfo.DeserializeLengthDelimited(stream));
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

    public static void Serialize(Stream stream, LeagueInfo instance) {
      if (instance.LeagueName != null) {
        stream.WriteByte(10);
        // The string goes through WriteBytes as UTF-8, which matches the ReadString call in Read.
        // A null name writes nothing, so after a round trip LeagueName stays null.
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LeagueName));
      }
      if (instance.LeagueApplicants != null) {
        // Every element gets its own key byte and length prefix. An empty list writes no bytes at
        // all, and after a round trip it reads back as an empty list, not null.
        foreach (var element in instance.LeagueApplicants) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.LeagueApplicant.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // The update time has no null guard and is always emitted. A value of 0 still costs two
      // bytes, 24 and 0.
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastUpdateLeagueTime);
      if (instance.LeagueImpeachment != null) {
        stream.WriteByte(34);
        // The nested message is written into a scratch stream to get its length. GetBuffer avoids
        // a copy, and the length bounds the write to the used bytes.
        using (var msField = new MemoryStream()) {
          Msg.LeagueImpeachment.Serialize(msField, instance.LeagueImpeachment);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.LeagueWarInfo != null) {
        stream.WriteByte(42);
        using (var msField = new MemoryStream()) {
          Msg.LeagueWarInfo.Serialize(msField, instance.LeagueWarInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.FriendLeagueIds != null) {
        // Each ID is written as a ulong varint. A negative ID is sign-extended to ten bytes, and
        // the cast to int in Read restores it.
        foreach (var element in instance.FriendLeagueIds) {
          stream.WriteByte(48);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.EnemyLeagueIds != null) {
        foreach (var element in instance.EnemyLeagueIds) {
          stream.WriteByte(56);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.Members != null) {
        // Members are written last, under field 8. On read they are appended to Members in the
        // same order they were written.
        foreach (var element in instance.Members) {
          stream.WriteByte(66);
          using (var msElement = new MemoryStream()) {
            Msg.SimplePlayerLeagueInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(LeagueInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
