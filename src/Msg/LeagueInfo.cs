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
    public const int LeagueNameFieldID = 1;
    public string LeagueName { get; set; }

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
            instance.LeagueName = pb::ProtocolParser.ReadString(stream);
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
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LeagueName));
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
