/*
 * Converts a KickLeaguePlayer request to and from the protocol buffers wire format. The request
 * has a single integer Uid under field 1. Each Deserialize overload fixes a byte limit and calls
 * Read, which loops over field keys, sets Uid on tag 8 and skips the rest. Serialize always writes
 * Uid, and SerializeToBytes returns the resulting bytes.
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
  public class KickLeaguePlayer {
    /// <summary>
    /// Tag byte 8 in Read and Serialize is this field number shifted left by three, with varint
    /// wire type 0.
    /// </summary>
    public const int UidFieldID = 1;
    public int Uid { get; set; }

    public KickLeaguePlayer() {}

    public static KickLeaguePlayer Deserialize(Stream stream) {
      KickLeaguePlayer instance = new KickLeaguePlayer();
      Deserialize(stream, instance);
      return instance;
    }

    public static KickLeaguePlayer DeserializeLengthDelimited(Stream stream) {
      KickLeaguePlayer instance = new KickLeaguePlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static KickLeaguePlayer DeserializeLength(Stream stream, int length) {
      KickLeaguePlayer instance = new KickLeaguePlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static KickLeaguePlayer Deserialize(byte[] buffer) {
      KickLeaguePlayer instance = new KickLeaguePlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static KickLeaguePlayer Deserialize(byte[] buffer, KickLeaguePlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static KickLeaguePlayer Deserialize(Stream stream, KickLeaguePlayer instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The stream must report Position, because the varint length prefix is added to it to find
    /// where the message ends.
    /// </summary>
    public static KickLeaguePlayer DeserializeLengthDelimited(Stream stream, KickLeaguePlayer instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// For example, with Position 20 and length 2, Read stops at offset 22. If a field runs past
    /// that point, Read throws.
    /// </summary>
    public static KickLeaguePlayer DeserializeLength(Stream stream, int length, KickLeaguePlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Read overwrites fields on the instance passed in and returns that same instance. If the
    /// stream holds no Uid, the previous Uid is kept.
    /// </summary>
    static KickLeaguePlayer Read(Stream stream, KickLeaguePlayer instance, long limit) {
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
          case 8:
            // Serialize sign-extends a negative Uid to a 64-bit varint, and this narrowing cast
            // restores the original int.
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Keys other than 8 are read in full here and their payload skipped, so unknown fields
            // are tolerated. Field number 0 always aborts the read.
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

    public static void Serialize(Stream stream, KickLeaguePlayer instance) {
      // Uid is written even when it is 0. For example, Uid 300 encodes as 8 followed by the varint
      // bytes 172, 2.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
    }

    public static byte[] SerializeToBytes(KickLeaguePlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
