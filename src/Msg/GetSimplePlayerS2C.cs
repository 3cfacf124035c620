/*
 * Converts a reply holding an integer ErrorCode and one nested SimplePlayer to and from the
 * protocol buffers wire format. All Deserialize overloads go through Read, with either -1 (read to
 * the end of the stream) or an absolute end position. The nested player is framed as a
 * length-delimited record under key 18, which Serialize builds in a scratch stream so its length
 * can be written first.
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
  public class GetSimplePlayerS2C {
    /// <summary>
    /// Key bytes follow field &lt;&lt; 3 | wire type: ErrorCode is 1 &lt;&lt; 3 | 0 = 8, and
    /// SimplePlayer is 2 &lt;&lt; 3 | 2 = 18.
    /// </summary>
    public const int ErrorCodeFieldID = 1;
    public const int SimplePlayerFieldID = 2;
    public int ErrorCode { get; set; }
    public SimplePlayer SimplePlayer { get; set; }

    public GetSimplePlayerS2C() {}

    public static GetSimplePlayerS2C Deserialize(Stream stream) {
      GetSimplePlayerS2C instance = new GetSimplePlayerS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetSimplePlayerS2C DeserializeLengthDelimited(Stream stream) {
      GetSimplePlayerS2C instance = new GetSimplePlayerS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetSimplePlayerS2C DeserializeLength(Stream stream, int length) {
      GetSimplePlayerS2C instance = new GetSimplePlayerS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetSimplePlayerS2C Deserialize(byte[] buffer) {
      GetSimplePlayerS2C instance = new GetSimplePlayerS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetSimplePlayerS2C Deserialize(byte[] buffer, GetSimplePlayerS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetSimplePlayerS2C Deserialize(Stream stream, GetSimplePlayerS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetSimplePlayerS2C DeserializeLengthDelimited(Stream stream, GetSimplePlayerS2C instance) {
      // The prefix counts bytes from the current position, so adding Position gives the absolute
      // end.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetSimplePlayerS2C DeserializeLength(Stream stream, int length, GetSimplePlayerS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetSimplePlayerS2C Read(Stream stream, GetSimplePlayerS2C instance, long limit) {
      while (true)
      {
        // Exactly at the limit the message is complete, and beyond it a field has overrun the
        // boundary.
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
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // When a player is already held, whether from an earlier record or from a reused
            // instance, the record is passed to the overload that fills that existing object
            // instead of creating a new one.
            if (instance.SimplePlayer == null)
              instance.SimplePlayer = Msg.SimplePlayer.DeserializeLengthDelimited(stream);
            else
              Msg.SimplePlayer.DeserializeLengthDelimited(stream, instance.SimplePlayer);
            continue;
          default: {
            // Unrecognised or multi-byte keys are decoded and skipped, and field 0 means the
            // stream is corrupt.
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

    public static void Serialize(Stream stream, GetSimplePlayerS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      // A null player is omitted, so it also reads back as null. ErrorCode above is written even
      // when it is 0.
      if (instance.SimplePlayer != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.SimplePlayer.Serialize(msField, instance.SimplePlayer);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // Only length bytes are copied because GetBuffer exposes the whole backing array, which
          // may be larger than the data.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(GetSimplePlayerS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
