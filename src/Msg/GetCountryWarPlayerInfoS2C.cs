/*
 * Reads and writes a protocol buffers message with an error code, one optional country war player
 * record, and four repeated lists of nested records: group players, stan objects, map points and
 * world cities. It uses the SilentOrbit ProtocolParser helpers. Every Deserialize overload leads
 * to Read with a byte limit of -1 (to end of stream), a varint length prefix or a given length.
 * Read appends list elements as their tags arrive and merges the single record. Serialize writes
 * field 1 through field 6 in order, prefixing every nested record with its length.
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
  public class GetCountryWarPlayerInfoS2C {
    /// <summary>
    /// Field 1 is a varint with tag 8, and fields 2 to 6 are length-delimited with tags 18, 26, 34,
    /// 42 and 50, from (field &lt;&lt; 3) | 2.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int CountryWarPlayerFieldID = 2;
    public const int GroupPlayersFieldID = 3;
    public const int StanObjsFieldID = 4;
    public const int MapPointsFieldID = 5;
    public const int WorldCitysFieldID = 6;
    public int ErrCode { get; set; }
    public CountryWarPlayer CountryWarPlayer { get; set; }
    public List<SimpleCountryWarPlayer> GroupPlayers { get; set; }
    public List<StanObj> StanObjs { get; set; }
    public List<CountryWarMapPoint> MapPoints { get; set; }
    public List<SimpleCountryWarWorldCity> WorldCitys { get; set; }

    public GetCountryWarPlayerInfoS2C() {}

    public static GetCountryWarPlayerInfoS2C Deserialize(Stream stream) {
      GetCountryWarPlayerInfoS2C instance = new GetCountryWarPlayerInfoS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetCountryWarPlayerInfoS2C DeserializeLengthDelimited(Stream stream) {
      GetCountryWarPlayerInfoS2C instance = new GetCountryWarPlayerInfoS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetCountryWarPlayerInfoS2C DeserializeLength(Stream stream, int length) {
      GetCountryWarPlayerInfoS2C instance = new GetCountryWarPlayerInfoS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetCountryWarPlayerInfoS2C Deserialize(byte[] buffer) {
      GetCountryWarPlayerInfoS2C instance = new GetCountryWarPlayerInfoS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetCountryWarPlayerInfoS2C Deserialize(byte[] buffer, GetCountryWarPlayerInfoS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetCountryWarPlayerInfoS2C Deserialize(Stream stream, GetCountryWarPlayerInfoS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetCountryWarPlayerInfoS2C DeserializeLengthDelimited(Stream stream, GetCountryWarPlayerInfoS2C instance) {
      // The varint prefix counts bytes after itself, so the absolute limit is the prefix plus
      // Position; a prefix of 100 at Position 3 gives 103.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetCountryWarPlayerInfoS2C DeserializeLength(Stream stream, int length, GetCountryWarPlayerInfoS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetCountryWarPlayerInfoS2C Read(Stream stream, GetCountryWarPlayerInfoS2C instance, long limit) {
      // All four lists are created before reading so that their tags can always append. Existing
      // lists on a reused instance are kept, so new elements are added after the old ones.
      if (instance.GroupPlayers == null)
        instance.GroupPlayers = new List<SimpleCountryWarPlayer>();
      if (instance.StanObjs == null)
        instance.StanObjs = new List<StanObj>();
      if (instance.MapPoints == null)
        instance.MapPoints = new List<CountryWarMapPoint>();
      if (instance.WorldCitys == null)
        instance.WorldCitys = new List<SimpleCountryWarWorldCity>();
      while (true)
      {
        // A set limit must be met exactly; overshooting means a nested read or skip ran past the
        // declared length, and it throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Without a limit, end of stream is where the message ends; with one, it means the data is
        // truncated and throws.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        // Repeated list fields may arrive interleaved; each element goes to the list named by its
        // tag, in arrival order.
        switch (keyByte) {
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // The single player record is created on first sight and merged on any later
            // occurrence, not replaced.
            if (instance.CountryWarPlayer == null)
              instance.CountryWarPlayer = Msg.CountryWarPlayer.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarPlayer.DeserializeLengthDelimited(stream, instance.CountryWarPlayer);
            continue;
          case 26:
            // Each element carries its own length prefix, which DeserializeLengthDelimited uses to
            // bound that element's read.
            instance.GroupPlayers.Add(Msg.SimpleCountryWarPlayer.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.StanObjs.Add(Msg.StanObj.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.MapPoints.Add(Msg.CountryWarMapPoint.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.WorldCitys.Add(Msg.SimpleCountryWarWorldCity.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Any other key is decoded in full and skipped, including fields above 15 with
            // multi-byte keys. Field 0 throws.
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

    public static void Serialize(Stream stream, GetCountryWarPlayerInfoS2C instance) {
      // ErrCode is always written first, even when 0.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.CountryWarPlayer != null) {
        stream.WriteByte(18);
        // Each nested record is serialized into a scratch stream to learn its length. Only that
        // many bytes are copied from GetBuffer, which may hold extra capacity.
        using (var msField = new MemoryStream()) {
          Msg.CountryWarPlayer.Serialize(msField, instance.CountryWarPlayer);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // A null list and an empty list both produce no bytes, so after a round trip a null list
      // comes back as an empty list.
      if (instance.GroupPlayers != null) {
        foreach (var element in instance.GroupPlayers) {
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.SimpleCountryWarPlayer.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.StanObjs != null) {
        foreach (var element in instance.StanObjs) {
          stream.WriteByte(34);
          using (var msElement = new MemoryStream()) {
            Msg.StanObj.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.MapPoints != null) {
        foreach (var element in instance.MapPoints) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.CountryWarMapPoint.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // World cities are written last, keeping the output in field-number order from 1 to 6.
      if (instance.WorldCitys != null) {
        foreach (var element in instance.WorldCitys) {
          stream.WriteByte(50);
          using (var msElement = new MemoryStream()) {
            Msg.SimpleCountryWarWorldCity.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// Returns a copy of exactly the bytes Serialize wrote to the memory stream.
    /// </summary>
    public static byte[] SerializeToBytes(GetCountryWarPlayerInfoS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
