/*
 * Encodes and decodes, in protocol buffers wire format, a record of eight integer properties, one
 * nested LeaderAtkProp and a list of TalentSkill entries. The public Deserialize overloads differ
 * only in the end limit they give the private Read loop. Read first makes sure TalentSkills is a
 * list, then dispatches on each key byte. Varint keys set the integers, key 74 reads or merges the
 * LeaderAtkProp, and key 82 appends one TalentSkill. Serialize writes the integers first, then
 * each nested message framed by a measured length prefix.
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
  public class LeaderInfo {
    /// <summary>
    /// Each key byte in Read and Serialize is the field number times 8 plus the wire type. Varint
    /// fields 1 to 8 give 8, 16 … 64, while fields 9 and 10, which carry nested messages with wire
    /// type 2, give 74 and 82.
    /// </summary>
    public const int IdFieldID = 1;
    public const int LeaderRealIdFieldID = 2;
    public const int AwakeLeaderIdFieldID = 3;
    public const int LeaderLevelFieldID = 4;
    public const int StarFieldID = 5;
    public const int AdvancedLvFieldID = 6;
    public const int LgStepFieldID = 7;
    public const int LeaderRealQuanlityFieldID = 8;
    public const int AtkFormationPropFieldID = 9;
    public const int TalentSkillsFieldID = 10;
    public int Id { get; set; }
    public int LeaderRealId { get; set; }
    public int AwakeLeaderId { get; set; }
    public int LeaderLevel { get; set; }
    public int Star { get; set; }
    public int AdvancedLv { get; set; }
    public int LgStep { get; set; }
    public int LeaderRealQuanlity { get; set; }
    /// <summary>
    /// Stays null unless the input holds field 9 or the caller sets it. Serialize omits it when it
    /// is null.
    /// </summary>
    public LeaderAtkProp AtkFormationProp { get; set; }
    public List<TalentSkill> TalentSkills { get; set; }

    public LeaderInfo() {}

    public static LeaderInfo Deserialize(Stream stream) {
      LeaderInfo instance = new LeaderInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeaderInfo DeserializeLengthDelimited(Stream stream) {
      LeaderInfo instance = new LeaderInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeaderInfo DeserializeLength(Stream stream, int length) {
      LeaderInfo instance = new LeaderInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeaderInfo Deserialize(byte[] buffer) {
      LeaderInfo instance = new LeaderInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeaderInfo Deserialize(byte[] buffer, LeaderInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeaderInfo Deserialize(Stream stream, LeaderInfo instance) {
      return Read(stream, instance, -1);
    }

    public static LeaderInfo DeserializeLengthDelimited(Stream stream, LeaderInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeaderInfo DeserializeLength(Stream stream, int length, LeaderInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeaderInfo Read(Stream stream, LeaderInfo instance, long limit) {
      // After Read, TalentSkills is never null, even for empty input. An existing list is kept and
      // appended to, not cleared.
      if (instance.TalentSkills == null)
        instance.TalentSkills = new List<TalentSkill>();
      while (true)
      {
        // Nested Deserialize calls stop at their own prefixed end, so each pass of this loop
        // starts on a key of this message, and this check compares against the outer limit only.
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
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.LeaderRealId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.AwakeLeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.LeaderLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.Star = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.AdvancedLv = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 56:
            instance.LgStep = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.LeaderRealQuanlity = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 74:
            // A repeated field 9 does not replace the earlier object. Later occurrences merge into
            // it and overwrite only the properties they carry.
            if (instance.AtkFormationProp == null)
              instance.AtkFormationProp = Msg.LeaderAtkProp.DeserializeLengthDelimited(stream);
            else
              Msg.LeaderAtkProp.DeserializeLengthDelimited(stream, instance.AtkFormationProp);
            continue;
          case 82:
            // Each key 82 adds one element, so the list order follows the order of the elements in
            // the input.
            instance.TalentSkills.Add(Msg.TalentSkill.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys that match none of the cases are decoded and skipped here. This includes field
            // numbers above 15, whose keys need more than one byte.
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

    public static void Serialize(Stream stream, LeaderInfo instance) {
      // The eight integer fields are written in field order even when zero. A default instance
      // with no nested data therefore serializes to 16 bytes: 08 00 10 00 … 40 00.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderRealId);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AwakeLeaderId);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderLevel);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Star);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AdvancedLv);
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LgStep);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderRealQuanlity);
      if (instance.AtkFormationProp != null) {
        stream.WriteByte(74);
        // The nested message is serialized into a scratch stream first, because its length must be
        // written before its bytes.
        using (var msField = new MemoryStream()) {
          Msg.LeaderAtkProp.Serialize(msField, instance.AtkFormationProp);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer returns the whole internal array, which can be longer than the data, so the
          // copy is bounded by the measured length. For example, a LeaderAtkProp with Capability 1
          // and Spell 2 gives the bytes 4A 04 08 01 10 02.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.TalentSkills != null) {
        // Each element gets its own key 82 and length prefix. An empty list writes nothing, which
        // Read turns back into an empty list.
        foreach (var element in instance.TalentSkills) {
          stream.WriteByte(82);
          using (var msElement = new MemoryStream()) {
            Msg.TalentSkill.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(LeaderInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
