/*
 * Converts an Item message to and from the protocol buffers wire format. An Item has an integer
 * ItemId, two repeated lists (Equip and GemStones) and four optional nested messages (Leader,
 * Part, Material, GhostMonster), under field numbers 1 to 7. Each Deserialize overload sets a byte
 * limit and calls Read. Read dispatches on single-byte field keys, appending to the lists and
 * merging into the nested messages. Serialize emits the fields in number order and skips nulls,
 * and SerializeToBytes wraps that in a byte array.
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
  public class Item {
    /// <summary>
    /// Each field number N pairs with a one-byte tag in Read and Serialize: 8*N + wire type. ItemId
    /// is a varint, giving tag 8. The other six fields are length-delimited messages, giving 18,
    /// 26, 34, 42, 50 and 58.
    /// </summary>
    public const int ItemIdFieldID = 1;
    public const int EquipFieldID = 2;
    public const int LeaderFieldID = 3;
    public const int PartFieldID = 4;
    public const int MaterialFieldID = 5;
    public const int GemStonesFieldID = 6;
    public const int GhostMonsterFieldID = 7;
    public int ItemId { get; set; }
    public List<Equip> Equip { get; set; }
    public LeaderInfo Leader { get; set; }
    public Part Part { get; set; }
    public Material Material { get; set; }
    public List<GemStone> GemStones { get; set; }
    public GhostMonster GhostMonster { get; set; }

    public Item() {}

    public static Item Deserialize(Stream stream) {
      Item instance = new Item();
      Deserialize(stream, instance);
      return instance;
    }

    public static Item DeserializeLengthDelimited(Stream stream) {
      Item instance = new Item();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Item DeserializeLength(Stream stream, int length) {
      Item instance = new Item();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The whole buffer is read as one message, with no length prefix, until the stream runs out.
    /// </summary>
    public static Item Deserialize(byte[] buffer) {
      Item instance = new Item();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Item Deserialize(byte[] buffer, Item instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Item Deserialize(Stream stream, Item instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The varint prefix is added to the position after it. For example, prefix 12 read at position
    /// 0 leaves Position 1 and gives a limit of 13.
    /// </summary>
    public static Item DeserializeLengthDelimited(Stream stream, Item instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static Item DeserializeLength(Stream stream, int length, Item instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Read leaves the instance's existing fields as they are. Scalars are overwritten when they
    /// appear, lists are appended to, and nested messages present in the stream are merged into
    /// existing objects.
    /// </summary>
    static Item Read(Stream stream, Item instance, long limit) {
      // Both lists are created only when null. After a read they are never null, even if the
      // stream had no Equip or GemStones entries.
      if (instance.Equip == null)
        instance.Equip = new List<Equip>();
      if (instance.GemStones == null)
        instance.GemStones = new List<GemStone>();
      while (true)
      {
        // The read stops exactly at the limit. Any overshoot means a nested length disagreed with
        // the outer one, and the read throws.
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
            // Serialize sign-extends the int to 64 bits, so this narrowing cast restores negative
            // ids as well as positive ones.
            instance.ItemId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each field-2 entry holds exactly one Equip. Entries are added in the order they
            // appear, so the list order survives a round trip.
            instance.Equip.Add(Msg.Equip.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // If field 3 appears twice, the second copy merges into the first Leader instead of
            // replacing it. The same rule holds for Part, Material and GhostMonster below.
            if (instance.Leader == null)
              instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
            continue;
          case 34:
            if (instance.Part == null)
              instance.Part = Msg.Part.DeserializeLengthDelimited(stream);
            else
              Msg.Part.DeserializeLengthDelimited(stream, instance.Part);
            continue;
          case 42:
            if (instance.Material == null)
              instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
            else
              Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
            continue;
          case 50:
            instance.GemStones.Add(Msg.GemStone.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            if (instance.GhostMonster == null)
              instance.GhostMonster = Msg.GhostMonster.DeserializeLengthDelimited(stream);
            else
              Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
            continue;
          default: {
            // This branch covers unknown fields and keys whose varint needs more than one byte. It
            // reads the rest of the key and skips the payload by its wire type, so unknown fields
            // are tolerated. Field number 0 is never valid.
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

    public static void Serialize(Stream stream, Item instance) {
      // ItemId is written even when it is 0. Every serialized Item therefore starts with tag 8.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
      // Each element gets its own tag-18 entry with a length prefix, which matches how Read
      // appends one element per entry.
      if (instance.Equip != null) {
        foreach (var element in instance.Equip) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.Equip.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // Only the first length bytes of GetBuffer are copied, because the internal array can
            // be larger than what was written.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Optional nested fields are written only when set. A null Leader simply leaves field 3 out,
      // and reading it back yields null.
      if (instance.Leader != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.LeaderInfo.Serialize(msField, instance.Leader);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Part != null) {
        stream.WriteByte(34);
        using (var msField = new MemoryStream()) {
          Msg.Part.Serialize(msField, instance.Part);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Material != null) {
        stream.WriteByte(42);
        using (var msField = new MemoryStream()) {
          Msg.Material.Serialize(msField, instance.Material);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.GemStones != null) {
        foreach (var element in instance.GemStones) {
          stream.WriteByte(50);
          using (var msElement = new MemoryStream()) {
            Msg.GemStone.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GhostMonster != null) {
        stream.WriteByte(58);
        using (var msField = new MemoryStream()) {
          Msg.GhostMonster.Serialize(msField, instance.GhostMonster);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    /// <summary>
    /// ToArray returns just the bytes written, not the stream's spare capacity.
    /// </summary>
    public static byte[] SerializeToBytes(Item instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
