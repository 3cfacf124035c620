/*
 * Carries a repeated list of LeagueCollectCountryWarPoint entries in field 1, each framed as a
 * length-prefixed nested message. Every public reader fixes a limit and calls Read, which makes
 * sure the list exists and then appends one element per key byte 10, skipping other fields.
 * Serialize walks the list in order, writing tag 10, the element's byte length and its body for
 * each one, so element order survives a round trip.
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
  public class GetLeagueCollectCountryWarPointS2C {
    public const int LeagueCollectCountryWarPointsFieldID = 1;
    public List<LeagueCollectCountryWarPoint> LeagueCollectCountryWarPoints { get; set; }

    public GetLeagueCollectCountryWarPointS2C() {}

    public static GetLeagueCollectCountryWarPointS2C Deserialize(Stream stream) {
      GetLeagueCollectCountryWarPointS2C instance = new GetLeagueCollectCountryWarPointS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetLeagueCollectCountryWarPointS2C DeserializeLengthDelimited(Stream stream) {
      GetLeagueCollectCountryWarPointS2C instance = new GetLeagueCollectCountryWarPointS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetLeagueCollectCountryWarPointS2C DeserializeLength(Stream stream, int length) {
      GetLeagueCollectCountryWarPointS2C instance = new GetLeagueCollectCountryWarPointS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetLeagueCollectCountryWarPointS2C Deserialize(byte[] buffer) {
      GetLeagueCollectCountryWarPointS2C instance = new GetLeagueCollectCountryWarPointS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Any entries already in the instance's list stay, and new ones are appended after them.
    /// </summary>
    public static GetLeagueCollectCountryWarPointS2C Deserialize(byte[] buffer, GetLeagueCollectCountryWarPointS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetLeagueCollectCountryWarPointS2C Deserialize(Stream stream, GetLeagueCollectCountryWarPointS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetLeagueCollectCountryWarPointS2C DeserializeLengthDelimited(Stream stream, GetLeagueCollectCountryWarPointS2C instance) {
      // ReadUInt32 consumes the varint prefix, so Position already points at the body when it is
      // added: a prefix of 40 read from offset 0 leaves Position at 1, giving a limit of 41.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetLeagueCollectCountryWarPointS2C DeserializeLength(Stream stream, int length, GetLeagueCollectCountryWarPointS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetLeagueCollectCountryWarPointS2C Read(Stream stream, GetLeagueCollectCountryWarPointS2C instance, long limit) {
      // The list is created before any bytes are read, so it is non-null even for empty input.
      if (instance.LeagueCollectCountryWarPoints == null)
        instance.LeagueCollectCountryWarPoints = new List<LeagueCollectCountryWarPoint>();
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
            // The element reader reads its own length prefix and stops at the end of that element,
            // leaving the stream at the next key.
            instance.LeagueCollectCountryWarPoints.Add(Msg.LeagueCollectCountryWarPoint.DeserializeLengthDelimited(stream));
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // A zero field number cannot be skipped meaningfully, so decoding stops with an
            // exception.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetLeagueCollectCountryWarPointS2C instance) {
      // No entries means no bytes, so a null list and an empty list encode identically.
      if (instance.LeagueCollectCountryWarPoints != null) {
        foreach (var element in instance.LeagueCollectCountryWarPoints) {
          stream.WriteByte(10);
          // Each element needs its byte length written before its body, so the body is built in a
          // scratch stream first. GetBuffer can exceed the data, hence the explicit length.
          using (var msElement = new MemoryStream()) {
            Msg.LeagueCollectCountryWarPoint.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// ToArray copies just the written bytes out before the stream is disposed.
    /// </summary>
    public static byte[] SerializeToBytes(GetLeagueCollectCountryWarPointS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
