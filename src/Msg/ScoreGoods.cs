/*
 * Represents a message with no fields. Read consumes and skips every field it meets, Serialize
 * writes nothing, and SerializeToBytes therefore returns an empty array. The Deserialize overloads
 * differ only in where Read stops: at the end of the stream, at a prefixed length, or at a given
 * length.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  /// <summary>
  /// Has no state, so a deserialized instance cannot be told apart from a new one.
  /// </summary>
  [global::System.Serializable]
  public class ScoreGoods {

    public ScoreGoods() {}

    public static ScoreGoods Deserialize(Stream stream) {
      ScoreGoods instance = new ScoreGoods();
      Deserialize(stream, instance);
      return instance;
    }

    public static ScoreGoods DeserializeLengthDelimited(Stream stream) {
      ScoreGoods instance = new ScoreGoods();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ScoreGoods DeserializeLength(Stream stream, int length) {
      ScoreGoods instance = new ScoreGoods();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ScoreGoods Deserialize(byte[] buffer) {
      ScoreGoods instance = new ScoreGoods();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ScoreGoods Deserialize(byte[] buffer, ScoreGoods instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ScoreGoods Deserialize(Stream stream, ScoreGoods instance) {
      return Read(stream, instance, -1);
    }

    public static ScoreGoods DeserializeLengthDelimited(Stream stream, ScoreGoods instance) {
      // The varint length prefix plus the current position gives the absolute end of this message.
      // Read therefore skips exactly this message's bytes and leaves the stream at whatever
      // follows.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ScoreGoods DeserializeLength(Stream stream, int length, ScoreGoods instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ScoreGoods Read(Stream stream, ScoreGoods instance, long limit) {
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
        // Every key goes to the default branch. A zero field number is rejected and anything else
        // is skipped by its wire type, so unknown content is consumed without error.
        switch (keyByte) {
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

    /// <summary>
    /// The body is empty, so an instance encodes to zero bytes, which Deserialize reads back as an
    /// empty instance.
    /// </summary>
    public static void Serialize(Stream stream, ScoreGoods instance) {
    }

    public static byte[] SerializeToBytes(ScoreGoods instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
