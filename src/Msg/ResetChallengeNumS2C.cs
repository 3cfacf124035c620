/*
 * Holds a message with an int error code, a nested PlayerCrossDress and an int money amount, and
 * converts it to and from protocol buffers wire format. Each Deserialize overload creates or takes
 * an instance and calls Read with an end position. Read loops over key bytes, setting the ints,
 * merging the nested message through its length-delimited reader and skipping unknown fields.
 * Serialize writes fields 1 to 3 in order, leaving out field 2 when it is null.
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
  public class ResetChallengeNumS2C {
    /// <summary>
    /// Key bytes follow (id &lt;&lt; 3) | wire type: 8 and 24 for the varint ints, 18 for the
    /// length-delimited nested message.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int PlayerCrossDressInfoFieldID = 2;
    public const int CurMoneyFieldID = 3;
    public int ErrCode { get; set; }
    public PlayerCrossDress PlayerCrossDressInfo { get; set; }
    /// <summary>
    /// Zero both when field 3 is absent and when the sender wrote zero; after reading, the two
    /// cases cannot be told apart.
    /// </summary>
    public int CurMoney { get; set; }

    public ResetChallengeNumS2C() {}

    public static ResetChallengeNumS2C Deserialize(Stream stream) {
      ResetChallengeNumS2C instance = new ResetChallengeNumS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ResetChallengeNumS2C DeserializeLengthDelimited(Stream stream) {
      ResetChallengeNumS2C instance = new ResetChallengeNumS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ResetChallengeNumS2C DeserializeLength(Stream stream, int length) {
      ResetChallengeNumS2C instance = new ResetChallengeNumS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The buffer is read to its end with no limit, so any bytes after the message would be read as
    /// more of its fields.
    /// </summary>
    public static ResetChallengeNumS2C Deserialize(byte[] buffer) {
      ResetChallengeNumS2C instance = new ResetChallengeNumS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResetChallengeNumS2C Deserialize(byte[] buffer, ResetChallengeNumS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ResetChallengeNumS2C Deserialize(Stream stream, ResetChallengeNumS2C instance) {
      return Read(stream, instance, -1);
    }

    public static ResetChallengeNumS2C DeserializeLengthDelimited(Stream stream, ResetChallengeNumS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ResetChallengeNumS2C DeserializeLength(Stream stream, int length, ResetChallengeNumS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ResetChallengeNumS2C Read(Stream stream, ResetChallengeNumS2C instance, long limit) {
      while (true)
      {
        // Only checked for bounded reads; overshooting the limit means a nested or skipped field
        // ran past the declared length.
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
            // ReadUInt64 returns the full varint; the int cast keeps the low 32 bits, recovering
            // negatives that Serialize sign-extended.
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Merge rather than replace, so repeated field 2 entries combine into one
            // PlayerCrossDress.
            if (instance.PlayerCrossDressInfo == null)
              instance.PlayerCrossDressInfo = Msg.PlayerCrossDress.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerCrossDress.DeserializeLengthDelimited(stream, instance.PlayerCrossDressInfo);
            continue;
          case 24:
            instance.CurMoney = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Decodes the whole key from the first byte already read, then skips its value by wire
            // type.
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

    public static void Serialize(Stream stream, ResetChallengeNumS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // A null PlayerCrossDressInfo writes nothing for field 2, so CurMoney follows ErrCode
      // directly.
      if (instance.PlayerCrossDressInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.PlayerCrossDress.Serialize(msField, instance.PlayerCrossDressInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Written even when zero, so every serialized instance carries keys 8 and 24.
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
    }

    public static byte[] SerializeToBytes(ResetChallengeNumS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
