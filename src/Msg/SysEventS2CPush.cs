/*
 * Wraps a single optional SysEvent and converts it to and from protocol buffer bytes. The public
 * Deserialize overloads each fix where the message ends, either at end of stream or at an absolute
 * position taken from a length, and pass that limit to Read, which walks key bytes until it is
 * reached. Serialize writes SysEvent with a length prefix only when it is set, so an empty
 * instance becomes zero bytes.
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
  public class SysEventS2CPush {
    /// <summary>
    /// Key byte 10 is (1 &lt;&lt; 3) | 2: field 1 carrying a length-prefixed value.
    /// </summary>
    public const int SysEventFieldID = 1;
    public SysEvent SysEvent { get; set; }

    public SysEventS2CPush() {}

    public static SysEventS2CPush Deserialize(Stream stream) {
      SysEventS2CPush instance = new SysEventS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static SysEventS2CPush DeserializeLengthDelimited(Stream stream) {
      SysEventS2CPush instance = new SysEventS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SysEventS2CPush DeserializeLength(Stream stream, int length) {
      SysEventS2CPush instance = new SysEventS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SysEventS2CPush Deserialize(byte[] buffer) {
      SysEventS2CPush instance = new SysEventS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SysEventS2CPush Deserialize(byte[] buffer, SysEventS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SysEventS2CPush Deserialize(Stream stream, SysEventS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static SysEventS2CPush DeserializeLengthDelimited(Stream stream, SysEventS2CPush instance) {
      // The varint prefix is read before Position is taken, so the limit counts from just after
      // it: a prefix of 5 read at position 0 gives a limit of 6.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SysEventS2CPush DeserializeLength(Stream stream, int length, SysEventS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SysEventS2CPush Read(Stream stream, SysEventS2CPush instance, long limit) {
      while (true)
      {
        // Stopping exactly on the limit ends the message; being past it means a nested read ran
        // beyond this message's bytes.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Running out of data is a clean end only when no limit was set.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // A repeated field 1 is read into the SysEvent already held instead of replacing it.
            if (instance.SysEvent == null)
              instance.SysEvent = Msg.SysEvent.DeserializeLengthDelimited(stream);
            else
              Msg.SysEvent.DeserializeLengthDelimited(stream, instance.SysEvent);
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

    public static void Serialize(Stream stream, SysEventS2CPush instance) {
      if (instance.SysEvent != null) {
        stream.WriteByte(10);
        // The nested message goes to a scratch stream first because its length must be written
        // before it; GetBuffer can include spare capacity, so only Length bytes are copied.
        using (var msField = new MemoryStream()) {
          Msg.SysEvent.Serialize(msField, instance.SysEvent);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(SysEventS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
