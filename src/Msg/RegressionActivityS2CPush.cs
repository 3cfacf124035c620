/*
 * Holds a message carrying an int error code and an optional nested RegressionActivity, and
 * converts it to and from protocol buffers wire format. The public Deserialize overloads differ
 * only in the input source and the end position passed to Read: whole stream, explicit length, or
 * varint length prefix. Read assigns field 1 directly and merges field 2 through
 * RegressionActivity.DeserializeLengthDelimited. Serialize writes field 1 always and field 2,
 * length-prefixed, only when it is present.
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
  public class RegressionActivityS2CPush {
    public const int ErrCodeFieldID = 1;
    /// <summary>
    /// Field 2 is length-delimited, so its key byte is 18, that is (2 &lt;&lt; 3) | 2.
    /// </summary>
    public const int RegressionActivityInfoFieldID = 2;
    public int ErrCode { get; set; }
    public RegressionActivity RegressionActivityInfo { get; set; }

    public RegressionActivityS2CPush() {}

    public static RegressionActivityS2CPush Deserialize(Stream stream) {
      RegressionActivityS2CPush instance = new RegressionActivityS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static RegressionActivityS2CPush DeserializeLengthDelimited(Stream stream) {
      RegressionActivityS2CPush instance = new RegressionActivityS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RegressionActivityS2CPush DeserializeLength(Stream stream, int length) {
      RegressionActivityS2CPush instance = new RegressionActivityS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RegressionActivityS2CPush Deserialize(byte[] buffer) {
      RegressionActivityS2CPush instance = new RegressionActivityS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reuses the given instance: fields absent from the buffer keep their old values, and nested
    /// lists gain the new elements.
    /// </summary>
    public static RegressionActivityS2CPush Deserialize(byte[] buffer, RegressionActivityS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RegressionActivityS2CPush Deserialize(Stream stream, RegressionActivityS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static RegressionActivityS2CPush DeserializeLengthDelimited(Stream stream, RegressionActivityS2CPush instance) {
      // The prefix is the body length counted after the prefix itself; e.g. prefix 10 read leaving
      // position 3 gives limit 13.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static RegressionActivityS2CPush DeserializeLength(Stream stream, int length, RegressionActivityS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static RegressionActivityS2CPush Read(Stream stream, RegressionActivityS2CPush instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          // Stopping exactly at the limit is the normal end of a bounded message.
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
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // The first occurrence creates the nested object; later ones merge into it.
            if (instance.RegressionActivityInfo == null)
              instance.RegressionActivityInfo = Msg.RegressionActivity.DeserializeLengthDelimited(stream);
            else
              Msg.RegressionActivity.DeserializeLengthDelimited(stream, instance.RegressionActivityInfo);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 is invalid in protocol buffers, so it means the stream is out of step.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, RegressionActivityS2CPush instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.RegressionActivityInfo != null) {
        stream.WriteByte(18);
        // Serialized to a temporary stream first because the length must be known before the body
        // is written.
        using (var msField = new MemoryStream()) {
          Msg.RegressionActivity.Serialize(msField, instance.RegressionActivityInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer exposes the internal array without copying; only the first length bytes are
          // valid.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(RegressionActivityS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
