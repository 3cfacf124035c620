/*
 * Reads and writes a protocol buffer message with one integer, the tournament challenge count, as
 * field 1. Stream, buffer and length-bounded entry points all funnel into Read, which decodes keys
 * one by one until its limit or the end of the stream. Serialize always writes the single field,
 * even when its value is zero.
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
  public class TournamentChallengeNumMsg {
    public const int TournamentChallengeNumFieldID = 1;
    public int TournamentChallengeNum { get; set; }

    public TournamentChallengeNumMsg() {}

    public static TournamentChallengeNumMsg Deserialize(Stream stream) {
      TournamentChallengeNumMsg instance = new TournamentChallengeNumMsg();
      Deserialize(stream, instance);
      return instance;
    }

    public static TournamentChallengeNumMsg DeserializeLengthDelimited(Stream stream) {
      TournamentChallengeNumMsg instance = new TournamentChallengeNumMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static TournamentChallengeNumMsg DeserializeLength(Stream stream, int length) {
      TournamentChallengeNumMsg instance = new TournamentChallengeNumMsg();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static TournamentChallengeNumMsg Deserialize(byte[] buffer) {
      TournamentChallengeNumMsg instance = new TournamentChallengeNumMsg();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TournamentChallengeNumMsg Deserialize(byte[] buffer, TournamentChallengeNumMsg instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static TournamentChallengeNumMsg Deserialize(Stream stream, TournamentChallengeNumMsg instance) {
      return Read(stream, instance, -1);
    }

    public static TournamentChallengeNumMsg DeserializeLengthDelimited(Stream stream, TournamentChallengeNumMsg instance) {
      // For example, a prefix byte 05 read at position 0 leaves the position at 1. The limit
      // becomes 6, so Read stops after exactly five message bytes.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static TournamentChallengeNumMsg DeserializeLength(Stream stream, int length, TournamentChallengeNumMsg instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static TournamentChallengeNumMsg Read(Stream stream, TournamentChallengeNumMsg instance, long limit) {
      while (true)
      {
        // Landing exactly on the limit ends the message. Being past it means a value ran over the
        // boundary, and that throws instead of taking bytes that belong to whatever follows.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of bytes is a normal finish only when no limit was set. With a limit it
        // means the data was cut short.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Key byte 8 is field 1 as a varint. A later occurrence of the same field overwrites
            // an earlier one.
            instance.TournamentChallengeNum = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, TournamentChallengeNumMsg instance) {
      stream.WriteByte(8);
      // For example, a count of 3 gives 08 03 and a count of -1 gives 08 followed by ten varint
      // bytes, because the cast to ulong sign-extends.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentChallengeNum);
    }

    public static byte[] SerializeToBytes(TournamentChallengeNumMsg instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
