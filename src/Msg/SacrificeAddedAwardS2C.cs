/*
 * Carries an optional Reward (field 1) and an optional SwearInfo (field 2), both as
 * length-prefixed nested messages. Deserialize overloads all call Read, with limit -1 for
 * read-to-end or an absolute offset for length-bounded input. Read sends each nested field to that
 * type's DeserializeLengthDelimited, reusing an existing object when one is set. Serialize writes
 * each field only when it is non-null. It buffers the nested message in a scratch stream so its
 * length can be written first.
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
  public class SacrificeAddedAwardS2C {
    public const int RewardFieldID = 1;
    public const int SwearHeroInfoFieldID = 2;
    public Reward Reward { get; set; }
    public SwearInfo SwearHeroInfo { get; set; }

    public SacrificeAddedAwardS2C() {}

    public static SacrificeAddedAwardS2C Deserialize(Stream stream) {
      SacrificeAddedAwardS2C instance = new SacrificeAddedAwardS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static SacrificeAddedAwardS2C DeserializeLengthDelimited(Stream stream) {
      SacrificeAddedAwardS2C instance = new SacrificeAddedAwardS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SacrificeAddedAwardS2C DeserializeLength(Stream stream, int length) {
      SacrificeAddedAwardS2C instance = new SacrificeAddedAwardS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SacrificeAddedAwardS2C Deserialize(byte[] buffer) {
      SacrificeAddedAwardS2C instance = new SacrificeAddedAwardS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SacrificeAddedAwardS2C Deserialize(byte[] buffer, SacrificeAddedAwardS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// With limit -1, Read continues until the stream ends, so everything left in the stream is
    /// taken as this message.
    /// </summary>
    public static SacrificeAddedAwardS2C Deserialize(Stream stream, SacrificeAddedAwardS2C instance) {
      return Read(stream, instance, -1);
    }

    public static SacrificeAddedAwardS2C DeserializeLengthDelimited(Stream stream, SacrificeAddedAwardS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SacrificeAddedAwardS2C DeserializeLength(Stream stream, int length, SacrificeAddedAwardS2C instance) {
      // length counts from the current position; the sum is the absolute offset where Read must
      // stop.
      return Read(stream, instance, stream.Position + length);
    }

    static SacrificeAddedAwardS2C Read(Stream stream, SacrificeAddedAwardS2C instance, long limit) {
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
          // Field 1 (key 10) and field 2 (key 18 = (2 << 3) | 2) are both length-delimited nested
          // messages.
          case 10:
            // A repeated field 1 is read into the existing Reward, so later scalars overwrite
            // earlier ones and list entries accumulate.
            if (instance.Reward == null)
              instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
            else
              Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
            continue;
          case 18:
            // If SwearHeroInfo is already set, it is passed to
            // SwearInfo.DeserializeLengthDelimited rather than replaced by a new object.
            if (instance.SwearHeroInfo == null)
              instance.SwearHeroInfo = Msg.SwearInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearInfo.DeserializeLengthDelimited(stream, instance.SwearHeroInfo);
            continue;
          default: {
            // Unknown fields, and fields 1 or 2 with an unexpected wire type, are decoded and
            // skipped; field 0 is rejected.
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

    public static void Serialize(Stream stream, SacrificeAddedAwardS2C instance) {
      // Fields are written in field order, Reward then SwearHeroInfo. A null field writes nothing,
      // so an instance with both null serializes to zero bytes.
      if (instance.Reward != null) {
        stream.WriteByte(10);
        // The nested message is written to a scratch stream to learn its length. Only that many
        // bytes of GetBuffer's array are copied, since the array can be larger.
        using (var msField = new MemoryStream()) {
          Msg.Reward.Serialize(msField, instance.Reward);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.SwearHeroInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.SwearInfo.Serialize(msField, instance.SwearHeroInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(SacrificeAddedAwardS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
