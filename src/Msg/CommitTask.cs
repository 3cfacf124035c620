/*
 * Encodes and decodes a message carrying a single integer task id as field 1. Each Deserialize
 * overload decides how far Read may go, and Read fills TaskId. Serialize and SerializeToBytes
 * produce the bytes, and they always include the id.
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
  public class CommitTask {
    public const int TaskIdFieldID = 1;
    public int TaskId { get; set; }

    public CommitTask() {}

    public static CommitTask Deserialize(Stream stream) {
      CommitTask instance = new CommitTask();
      Deserialize(stream, instance);
      return instance;
    }

    public static CommitTask DeserializeLengthDelimited(Stream stream) {
      CommitTask instance = new CommitTask();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CommitTask DeserializeLength(Stream stream, int length) {
      CommitTask instance = new CommitTask();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CommitTask Deserialize(byte[] buffer) {
      CommitTask instance = new CommitTask();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream ends where the buffer ends, so Read runs with no limit. The instance passed
    /// in is filled and also returned.
    /// </summary>
    public static CommitTask Deserialize(byte[] buffer, CommitTask instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CommitTask Deserialize(Stream stream, CommitTask instance) {
      return Read(stream, instance, -1);
    }

    public static CommitTask DeserializeLengthDelimited(Stream stream, CommitTask instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// The caller supplies the byte count. Read stops at Position + length and throws if the data
    /// ends earlier.
    /// </summary>
    public static CommitTask DeserializeLength(Stream stream, int length, CommitTask instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static CommitTask Read(Stream stream, CommitTask instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // ReadByte returns -1 at end of stream, which cannot be confused with any key byte from 0
        // to 255.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Key 8 is field 1 as a varint, so a TaskId of 5 arrives as the bytes 8, 5.
            instance.TaskId = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, CommitTask instance) {
      stream.WriteByte(8);
      // The sign-extending cast lets negative ids round-trip, because the int cast on the read
      // side drops the upper 32 bits again.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TaskId);
    }

    public static byte[] SerializeToBytes(CommitTask instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
