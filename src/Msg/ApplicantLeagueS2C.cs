/*
 * Encodes a reply holding an integer error code in field 1 and an optional LeagueInfo in field 2
 * in the protocol buffer wire format. Read dispatches on the first key byte, decoding the code as
 * a varint and the league data as a length-delimited nested message. Serialize always writes the
 * code, even when it is zero, and writes the league data only when present.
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
  public class ApplicantLeagueS2C {
    public const int ErrCodeFieldID = 1;
    public const int LeagueInfoFieldID = 2;
    public int ErrCode { get; set; }
    public LeagueInfo LeagueInfo { get; set; }

    public ApplicantLeagueS2C() {}

    public static ApplicantLeagueS2C Deserialize(Stream stream) {
      ApplicantLeagueS2C instance = new ApplicantLeagueS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ApplicantLeagueS2C DeserializeLengthDelimited(Stream stream) {
      ApplicantLeagueS2C instance = new ApplicantLeagueS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ApplicantLeagueS2C DeserializeLength(Stream stream, int length) {
      ApplicantLeagueS2C instance = new ApplicantLeagueS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ApplicantLeagueS2C Deserialize(byte[] buffer) {
      ApplicantLeagueS2C instance = new ApplicantLeagueS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ApplicantLeagueS2C Deserialize(byte[] buffer, ApplicantLeagueS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ApplicantLeagueS2C Deserialize(Stream stream, ApplicantLeagueS2C instance) {
      return Read(stream, instance, -1);
    }

    public static ApplicantLeagueS2C DeserializeLengthDelimited(Stream stream, ApplicantLeagueS2C instance) {
      // The prefix holds the body length, and adding the current position converts it to the
      // offset where Read must stop.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ApplicantLeagueS2C DeserializeLength(Stream stream, int length, ApplicantLeagueS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Fields may arrive in any order, and unknown ones are skipped. A field that never appears
    /// leaves the property at whatever the instance held before: 0 or null for a fresh instance.
    /// </summary>
    static ApplicantLeagueS2C Read(Stream stream, ApplicantLeagueS2C instance, long limit) {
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
          // Tag 8 is field 1 with the varint wire type. The value is read as 64 bits and cast to
          // int, which keeps the low 32 bits, so a code of -1 sent as 0xFFFFFFFFFFFFFFFF comes
          // back as -1.
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // An existing LeagueInfo is filled in place, so a repeated field 2 merges into it
            // rather than replacing it.
            if (instance.LeagueInfo == null)
              instance.LeagueInfo = Msg.LeagueInfo.DeserializeLengthDelimited(stream);
            else
              Msg.LeagueInfo.DeserializeLengthDelimited(stream, instance.LeagueInfo);
            continue;
          default: {
            // Field number 0 is not valid in protocol buffers, so it is treated as corrupt input
            // instead of being skipped.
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

    public static void Serialize(Stream stream, ApplicantLeagueS2C instance) {
      // Casting a negative int to ulong sign-extends it, so -1 becomes a ten-byte varint. A zero
      // code still costs two bytes: the tag and the value.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.LeagueInfo != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.LeagueInfo.Serialize(msField, instance.LeagueInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(ApplicantLeagueS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
