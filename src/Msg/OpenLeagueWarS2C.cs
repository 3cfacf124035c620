/*
 * Wraps one optional LeagueWarInfo as field 1 of a server-to-client message. Deserialization goes
 * through Read, which hands the nested bytes to LeagueWarInfo.DeserializeLengthDelimited.
 * Serialize length-prefixes whatever LeagueWarInfo.Serialize produces, so the nested layout is
 * defined by that type.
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
  public class OpenLeagueWarS2C {
    public const int LeagueWarInfoFieldID = 1;
    public LeagueWarInfo LeagueWarInfo { get; set; }

    public OpenLeagueWarS2C() {}

    public static OpenLeagueWarS2C Deserialize(Stream stream) {
      OpenLeagueWarS2C instance = new OpenLeagueWarS2C();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Use this overload when the message sits inside a larger stream with its own varint length in
    /// front. The other overloads read no prefix.
    /// </summary>
    public static OpenLeagueWarS2C DeserializeLengthDelimited(Stream stream) {
      OpenLeagueWarS2C instance = new OpenLeagueWarS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static OpenLeagueWarS2C DeserializeLength(Stream stream, int length) {
      OpenLeagueWarS2C instance = new OpenLeagueWarS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static OpenLeagueWarS2C Deserialize(byte[] buffer) {
      OpenLeagueWarS2C instance = new OpenLeagueWarS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenLeagueWarS2C Deserialize(byte[] buffer, OpenLeagueWarS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenLeagueWarS2C Deserialize(Stream stream, OpenLeagueWarS2C instance) {
      return Read(stream, instance, -1);
    }

    public static OpenLeagueWarS2C DeserializeLengthDelimited(Stream stream, OpenLeagueWarS2C instance) {
      // After the prefix is read, limit becomes an absolute stream position. For example, a length
      // of 30 whose prefix ends at Position 2 gives a limit of 32.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static OpenLeagueWarS2C DeserializeLength(Stream stream, int length, OpenLeagueWarS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static OpenLeagueWarS2C Read(Stream stream, OpenLeagueWarS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          // Stopping exactly on the limit ends the message. Overshooting means a nested length
          // claimed more bytes than its parent allowed.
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
          // Key byte 10 is field 1 with wire type 2 (length-delimited).
          case 10:
            // A second field 1 in the same stream merges into the existing object rather than
            // replacing it.
            if (instance.LeagueWarInfo == null)
              instance.LeagueWarInfo = Msg.LeagueWarInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeagueWarInfo.DeserializeLengthDelimited(stream, instance.LeagueWarInfo);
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

    public static void Serialize(Stream stream, OpenLeagueWarS2C instance) {
      // Nothing is written for a null LeagueWarInfo, so this message can be empty on the wire.
      if (instance.LeagueWarInfo != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.LeagueWarInfo.Serialize(msField, instance.LeagueWarInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes are copied, because GetBuffer can return a backing array larger than
          // what was written.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(OpenLeagueWarS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
