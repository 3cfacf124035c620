/*
 * Handles a message with no fields of its own in protocol buffers wire format. The Deserialize
 * overloads can read a byte array, the rest of a stream, a length-prefixed body or a length the
 * caller gives. All of them end in Read, which only skips past the fields it finds, and Serialize
 * emits nothing.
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
  public class LeagueApplicant {

    public LeagueApplicant() {}

    public static LeagueApplicant Deserialize(Stream stream) {
      LeagueApplicant instance = new LeagueApplicant();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueApplicant DeserializeLengthDelimited(Stream stream) {
      LeagueApplicant instance = new LeagueApplicant();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueApplicant DeserializeLength(Stream stream, int length) {
      LeagueApplicant instance = new LeagueApplicant();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueApplicant Deserialize(byte[] buffer) {
      LeagueApplicant instance = new LeagueApplicant();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// There are no fields to set, so the given instance is returned unmodified once the buffer has
    /// been walked.
    /// </summary>
    public static LeagueApplicant Deserialize(byte[] buffer, LeagueApplicant instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueApplicant Deserialize(Stream stream, LeagueApplicant instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueApplicant DeserializeLengthDelimited(Stream stream, LeagueApplicant instance) {
      // ReadUInt32 reads the varint prefix. A prefix of 0 sets the limit to the current position,
      // so Read returns without consuming anything more.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueApplicant DeserializeLength(Stream stream, int length, LeagueApplicant instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeagueApplicant Read(Stream stream, LeagueApplicant instance, long limit) {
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
          // Only the unbounded read treats the end of the stream as normal. With a limit, it means
          // the declared body was cut short.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          // Every key lands here. ReadKey completes the key from this first byte, a field number
          // of 0 aborts, and SkipKey moves past the value according to its wire type.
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

    public static void Serialize(Stream stream, LeagueApplicant instance) {
    }

    /// <summary>
    /// Serialize writes no bytes, so the returned array is always empty.
    /// </summary>
    public static byte[] SerializeToBytes(LeagueApplicant instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
