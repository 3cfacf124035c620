/*
 * Stores three integers, Id, Level and State, and encodes them as protocol buffer fields 1 to 3.
 * The Deserialize overloads build or reuse an instance, choose an end limit and defer to Read.
 * Read assigns each known field from its varint and skips every other key. Serialize writes all
 * three fields every time, and SerializeToBytes returns the result as an array.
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
  public class TalentSkill {
    /// <summary>
    /// These numbers with varint wire type make the key bytes 8, 16 and 24, since a key is (field
    /// &lt;&lt; 3) | 0.
    /// </summary>
    public const int IdFieldID = 1;
    public const int LevelFieldID = 2;
    public const int StateFieldID = 3;
    public int Id { get; set; }
    public int Level { get; set; }
    public int State { get; set; }

    public TalentSkill() {}

    public static TalentSkill Deserialize(Stream stream) {
      TalentSkill instance = new TalentSkill();
      Deserialize(stream, instance);
      return instance;
    }

    public static TalentSkill DeserializeLengthDelimited(Stream stream) {
      TalentSkill instance = new TalentSkill();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TalentSkill DeserializeLength(Stream stream, int length) {
      TalentSkill instance = new TalentSkill();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TalentSkill Deserialize(byte[] buffer) {
      TalentSkill instance = new TalentSkill();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TalentSkill Deserialize(byte[] buffer, TalentSkill instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TalentSkill Deserialize(Stream stream, TalentSkill instance) {
      // With a limit of -1, a stream that simply ends after the last field counts as a valid,
      // complete message.
      return Read(stream, instance, -1);
    }

    public static TalentSkill DeserializeLengthDelimited(Stream stream, TalentSkill instance) {
      // The length prefix is read before Position is taken, so the limit points just past the
      // body.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TalentSkill DeserializeLength(Stream stream, int length, TalentSkill instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TalentSkill Read(Stream stream, TalentSkill instance, long limit) {
      while (true)
      {
        // The limit check runs before each key, so a message that fills its length exactly ends
        // without touching any further bytes in the stream.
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
        // The order of keys does not matter; each case assigns its field and loops for the next
        // key.
        switch (keyByte) {
          case 8:
            instance.Id = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Other keys, such as a field 4, or field 1 sent with a non-varint wire type, are
            // fully decoded and then skipped. Field 0 throws.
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

    public static void Serialize(Stream stream, TalentSkill instance) {
      // For example, Id 3, Level 1 and State 0 encode as 08 03 10 01 18 00, because zero values
      // are not omitted.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
    }

    public static byte[] SerializeToBytes(TalentSkill instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        // ToArray trims the result to the bytes Serialize wrote.
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
