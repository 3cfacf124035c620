/*
 * Carries an error code and an optional nested InfiniteCity message in the protocol buffers wire
 * format, using the SilentOrbit ProtocolBuffers parser. Each Deserialize overload decides the data
 * source and end limit, then delegates to Read, which switches on the key byte. Serialize mirrors
 * that order: first the error code as a varint, then InfiniteCity, if set, as a length-prefixed
 * message built in a scratch stream.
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
  public class CancleTake31LevelBoxS2C {
    /// <summary>
    /// Key bytes come from these numbers: field 1 varint is 1 shifted left by three, which is 8,
    /// and field 2 length-delimited is 16 plus 2, which is 18.
    /// </summary>
    public const int ErrorCodeFieldID = 1;
    public const int InfiniteCityFieldID = 2;
    public int ErrorCode { get; set; }
    public InfiniteCity InfiniteCity { get; set; }

    public CancleTake31LevelBoxS2C() {}

    public static CancleTake31LevelBoxS2C Deserialize(Stream stream) {
      CancleTake31LevelBoxS2C instance = new CancleTake31LevelBoxS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static CancleTake31LevelBoxS2C DeserializeLengthDelimited(Stream stream) {
      CancleTake31LevelBoxS2C instance = new CancleTake31LevelBoxS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CancleTake31LevelBoxS2C DeserializeLength(Stream stream, int length) {
      CancleTake31LevelBoxS2C instance = new CancleTake31LevelBoxS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CancleTake31LevelBoxS2C Deserialize(byte[] buffer) {
      CancleTake31LevelBoxS2C instance = new CancleTake31LevelBoxS2C();
      // Read runs to the end of the array because no limit is set.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CancleTake31LevelBoxS2C Deserialize(byte[] buffer, CancleTake31LevelBoxS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Passing an existing instance merges the stream into it instead of starting fresh.
    /// </summary>
    public static CancleTake31LevelBoxS2C Deserialize(Stream stream, CancleTake31LevelBoxS2C instance) {
      return Read(stream, instance, -1);
    }

    public static CancleTake31LevelBoxS2C DeserializeLengthDelimited(Stream stream, CancleTake31LevelBoxS2C instance) {
      // The prefix counts bytes after itself. Prefix 7 read at position 20 leaves position 21 and
      // limit 28.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CancleTake31LevelBoxS2C DeserializeLength(Stream stream, int length, CancleTake31LevelBoxS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CancleTake31LevelBoxS2C Read(Stream stream, CancleTake31LevelBoxS2C instance, long limit) {
      while (true)
      {
        // A limit of -1 skips the Position checks entirely. Otherwise reading must stop exactly on
        // the limit.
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
            // Truncation from 64 bits back to int recovers negative codes. The last occurrence of
            // field 1 wins.
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // An existing InfiniteCity is merged into, so repeated field 2 entries combine.
            if (instance.InfiniteCity == null)
              instance.InfiniteCity = Msg.InfiniteCity.DeserializeLengthDelimited(stream);
            else
              Msg.InfiniteCity.DeserializeLengthDelimited(stream, instance.InfiniteCity);
            continue;
          default: {
            // Any other key is decoded in full and its value skipped. Field 0 means the stream is
            // corrupt.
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

    public static void Serialize(Stream stream, CancleTake31LevelBoxS2C instance) {
      stream.WriteByte(8);
      // Written even when zero. A negative ErrorCode turns into a ten-byte varint.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      if (instance.InfiniteCity != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.InfiniteCity.Serialize(msField, instance.InfiniteCity);
          // GetBuffer may return an array longer than the data, so the copy is bounded by length,
          // after the length prefix.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(CancleTake31LevelBoxS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
