/*
 * Reads and writes a protocol-buffer message whose one field, number 1, carries a nested
 * CountryWarBattle message. Every Deserialize entry point creates or takes an instance and ends in
 * Read, which differs between them only in its stopping rule. The rule is end of stream, a
 * caller-given length, or a varint length prefix read from the stream. Serialize encodes the
 * nested message into a scratch stream so that it can write key byte 10 and the length before the
 * bytes. SerializeToBytes collects that output into an array.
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
  public class PushBroadLeagueBattleS2C {
    public const int CountryWarBattleFieldID = 1;
    /// <summary>
    /// Null means absent. Serialize then writes no bytes at all, so a default instance encodes to
    /// an empty array.
    /// </summary>
    public CountryWarBattle CountryWarBattle { get; set; }

    public PushBroadLeagueBattleS2C() {}

    public static PushBroadLeagueBattleS2C Deserialize(Stream stream) {
      PushBroadLeagueBattleS2C instance = new PushBroadLeagueBattleS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PushBroadLeagueBattleS2C DeserializeLengthDelimited(Stream stream) {
      PushBroadLeagueBattleS2C instance = new PushBroadLeagueBattleS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PushBroadLeagueBattleS2C DeserializeLength(Stream stream, int length) {
      PushBroadLeagueBattleS2C instance = new PushBroadLeagueBattleS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PushBroadLeagueBattleS2C Deserialize(byte[] buffer) {
      PushBroadLeagueBattleS2C instance = new PushBroadLeagueBattleS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Passing an existing instance lets a nested CountryWarBattle that is already set be merged
    /// into.
    /// </summary>
    public static PushBroadLeagueBattleS2C Deserialize(byte[] buffer, PushBroadLeagueBattleS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PushBroadLeagueBattleS2C Deserialize(Stream stream, PushBroadLeagueBattleS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PushBroadLeagueBattleS2C DeserializeLengthDelimited(Stream stream, PushBroadLeagueBattleS2C instance) {
      // Reading the prefix advances Position, so the limit is counted from just after the prefix.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PushBroadLeagueBattleS2C DeserializeLength(Stream stream, int length, PushBroadLeagueBattleS2C instance) {
      // The caller supplies the length, so no prefix is read here. The limit is the current
      // Position plus length.
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// The limit is -1 for an unbounded read. Otherwise it is the absolute stream position at which
    /// this message must end.
    /// </summary>
    static PushBroadLeagueBattleS2C Read(Stream stream, PushBroadLeagueBattleS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // ReadByte returns -1 at end of stream, and otherwise a value from 0 to 255.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          // 10 is (field 1 << 3) | wire type 2, the length-delimited key of the nested message.
          case 10:
            // If the field appears more than once, later occurrences are read into the same object
            // rather than replacing it.
            if (instance.CountryWarBattle == null)
              instance.CountryWarBattle = Msg.CountryWarBattle.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarBattle.DeserializeLengthDelimited(stream, instance.CountryWarBattle);
            continue;
          default: {
            // Unrecognised keys, including any that need more than one byte, are decoded and their
            // payload skipped.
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

    public static void Serialize(Stream stream, PushBroadLeagueBattleS2C instance) {
      if (instance.CountryWarBattle != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarBattle.Serialize(msField, instance.CountryWarBattle);
          // The length is the exact byte count written to the scratch stream, so the prefix
          // matches the copied data.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer exposes the internal array, which may be larger than the content, so only
          // length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(PushBroadLeagueBattleS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
