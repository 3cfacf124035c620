/*
 * Encodes and decodes a two-field record, an int State and a long StartTime, as protocol buffer
 * varints. Each Deserialize overload only chooses the end position passed to Read. Read then loops
 * over key bytes until it reaches that end or the end of the stream. Serialize writes both fields
 * every time, zero values included, and SerializeToBytes wraps it to return a byte array.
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
  public class LeagueWarInfo {
    public const int StateFieldID = 1;
    public const int StartTimeFieldID = 2;
    public int State { get; set; }
    public long StartTime { get; set; }

    public LeagueWarInfo() {}

    public static LeagueWarInfo Deserialize(Stream stream) {
      LeagueWarInfo instance = new LeagueWarInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueWarInfo DeserializeLengthDelimited(Stream stream) {
      LeagueWarInfo instance = new LeagueWarInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueWarInfo DeserializeLength(Stream stream, int length) {
      LeagueWarInfo instance = new LeagueWarInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueWarInfo Deserialize(byte[] buffer) {
      LeagueWarInfo instance = new LeagueWarInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueWarInfo Deserialize(byte[] buffer, LeagueWarInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueWarInfo Deserialize(Stream stream, LeagueWarInfo instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueWarInfo DeserializeLengthDelimited(Stream stream, LeagueWarInfo instance) {
      // The uint32 prefix gives the body size. For example, if the one-byte prefix 4 leaves
      // Position at 10, the limit becomes 14 and Read stops there.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueWarInfo DeserializeLength(Stream stream, int length, LeagueWarInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeagueWarInfo Read(Stream stream, LeagueWarInfo instance, long limit) {
      while (true)
      {
        // A limit of -1 skips this check. Otherwise, landing exactly on the limit ends the record,
        // and going past it throws.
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
          // 8 is field 1 with varint wire type 0; 16 is field 2. If a field appears twice, the
          // last value read wins.
          case 8:
            instance.State = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // The unsigned varint is reinterpreted as signed. A negative StartTime, which
            // Serialize writes as a ten-byte varint, therefore reads back as the same value.
            instance.StartTime = (long)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, LeagueWarInfo instance) {
      stream.WriteByte(8);
      // The cast sign-extends a negative State to 64 bits. For example, -1 becomes
      // 0xFFFFFFFFFFFFFFFF and takes ten bytes. Under the default unchecked conversion, Read's
      // cast to int keeps the low 32 bits and gets -1 back.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.StartTime);
    }

    public static byte[] SerializeToBytes(LeagueWarInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
