/*
 * Handles a message that declares no fields. Serialize writes nothing and SerializeToBytes returns
 * an empty array. Read accepts any input, decoding and discarding every field it meets, so the
 * result is always a fresh, empty instance. The public Deserialize overloads still differ in their
 * end limit, which decides whether a stream end or a declared length stops the loop.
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
  public class SweepFarWarBoxModel {

    public SweepFarWarBoxModel() {}

    public static SweepFarWarBoxModel Deserialize(Stream stream) {
      SweepFarWarBoxModel instance = new SweepFarWarBoxModel();
      Deserialize(stream, instance);
      return instance;
    }

    public static SweepFarWarBoxModel DeserializeLengthDelimited(Stream stream) {
      SweepFarWarBoxModel instance = new SweepFarWarBoxModel();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SweepFarWarBoxModel DeserializeLength(Stream stream, int length) {
      SweepFarWarBoxModel instance = new SweepFarWarBoxModel();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SweepFarWarBoxModel Deserialize(byte[] buffer) {
      SweepFarWarBoxModel instance = new SweepFarWarBoxModel();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SweepFarWarBoxModel Deserialize(byte[] buffer, SweepFarWarBoxModel instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads to the end of the stream and discards it all. An empty stream stops at once on
    /// ReadByte returning -1.
    /// </summary>
    public static SweepFarWarBoxModel Deserialize(Stream stream, SweepFarWarBoxModel instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// A zero length prefix sets the limit to the current position, so the loop exits before
    /// reading any byte.
    /// </summary>
    public static SweepFarWarBoxModel DeserializeLengthDelimited(Stream stream, SweepFarWarBoxModel instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// length must cover whole fields. A field that crosses position plus length throws
    /// InvalidOperationException rather than stopping there.
    /// </summary>
    public static SweepFarWarBoxModel DeserializeLength(Stream stream, int length, SweepFarWarBoxModel instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SweepFarWarBoxModel Read(Stream stream, SweepFarWarBoxModel instance, long limit) {
      while (true)
      {
        // Even with nothing to store, the limit check keeps a length-delimited read from consuming
        // bytes that belong to the enclosing message.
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
          default: {
            // Every key lands here, because the switch lists no cases. The payload is skipped by
            // wire type, and a key naming field 0 throws.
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
    /// Writes no bytes and never reads instance, so even a null instance yields empty output.
    /// </summary>
    public static void Serialize(Stream stream, SweepFarWarBoxModel instance) {
    }

    /// <summary>
    /// Always returns a zero-length array, whatever instance is passed.
    /// </summary>
    public static byte[] SerializeToBytes(SweepFarWarBoxModel instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
