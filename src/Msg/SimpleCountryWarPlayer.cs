/*
 * Converts a player entry to and from protocol buffers wire bytes; the entry holds an id, a nested
 * SimplePlayer, two numeric values and a list of SimpleCountryWarCity entries. Every Deserialize
 * overload ends in the private Read loop, and they differ only in the limit they pass: -1 to read
 * to the end, or an absolute stream position for bounded input. Serialize writes the fields in
 * field-number order. It hands nested messages to SimplePlayer and SimpleCountryWarCity, buffering
 * each one so its byte length can come first. Overloads that take an existing instance merge into
 * it and do not clear it.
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
  public class SimpleCountryWarPlayer {
    /// <summary>
    /// Each field id and a wire type combine into the one-byte key that Read switches on: id*8 plus
    /// 0 for varints or 2 for length-delimited data, so field 5 gives 5*8+2 = 42.
    /// </summary>
    public const int UidFieldID = 1;
    public const int SimplePlayerFieldID = 2;
    public const int ControlMeLeagueIdFieldID = 3;
    public const int ControlMeBeginTimeFieldID = 4;
    public const int OwnerCitysFieldID = 5;
    public int Uid { get; set; }
    public SimplePlayer SimplePlayer { get; set; }
    public int ControlMeLeagueId { get; set; }
    public long ControlMeBeginTime { get; set; }
    public List<SimpleCountryWarCity> OwnerCitys { get; set; }

    public SimpleCountryWarPlayer() {}

    public static SimpleCountryWarPlayer Deserialize(Stream stream) {
      SimpleCountryWarPlayer instance = new SimpleCountryWarPlayer();
      Deserialize(stream, instance);
      return instance;
    }

    public static SimpleCountryWarPlayer DeserializeLengthDelimited(Stream stream) {
      SimpleCountryWarPlayer instance = new SimpleCountryWarPlayer();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SimpleCountryWarPlayer DeserializeLength(Stream stream, int length) {
      SimpleCountryWarPlayer instance = new SimpleCountryWarPlayer();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SimpleCountryWarPlayer Deserialize(byte[] buffer) {
      SimpleCountryWarPlayer instance = new SimpleCountryWarPlayer();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reuses the caller's instance, so fields absent from the buffer keep their old values and
    /// OwnerCitys gains entries after any already present.
    /// </summary>
    public static SimpleCountryWarPlayer Deserialize(byte[] buffer, SimpleCountryWarPlayer instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SimpleCountryWarPlayer Deserialize(Stream stream, SimpleCountryWarPlayer instance) {
      return Read(stream, instance, -1);
    }

    public static SimpleCountryWarPlayer DeserializeLengthDelimited(Stream stream, SimpleCountryWarPlayer instance) {
      // The varint prefix is read first, which makes the limit an absolute position. A prefix of
      // 20 read at position 100 leaves the stream at 101 and sets the limit to 121. The stream
      // must support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SimpleCountryWarPlayer DeserializeLength(Stream stream, int length, SimpleCountryWarPlayer instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SimpleCountryWarPlayer Read(Stream stream, SimpleCountryWarPlayer instance, long limit) {
      // The list is created before the loop because case 42 adds to it unconditionally. After any
      // read it is non-null, even when no city was present.
      if (instance.OwnerCitys == null)
        instance.OwnerCitys = new List<SimpleCountryWarCity>();
      while (true)
      {
        // With a limit, reading must stop exactly at that position; landing beyond it means a
        // field overran the bounded region.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // End of stream is normal only for unbounded reads; a bounded read that runs out early
          // is truncated.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.Uid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // A repeated field 2 merges into the existing SimplePlayer instead of replacing it.
            if (instance.SimplePlayer == null)
              instance.SimplePlayer = Msg.SimplePlayer.DeserializeLengthDelimited(stream);
            else
              Msg.SimplePlayer.DeserializeLengthDelimited(stream, instance.SimplePlayer);
            continue;
          case 24:
            instance.ControlMeLeagueId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.ControlMeBeginTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 42:
            instance.OwnerCitys.Add(Msg.SimpleCountryWarCity.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys not matched above, including multi-byte keys for larger field numbers, are
            // decoded in full and their values skipped, so unknown fields do not stop the read.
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

    public static void Serialize(Stream stream, SimpleCountryWarPlayer instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Uid);
      if (instance.SimplePlayer != null) {
        stream.WriteByte(18);
        // The nested message is written to a scratch stream first because its length must be known
        // before the prefix is written.
        using (var msField = new MemoryStream()) {
          Msg.SimplePlayer.Serialize(msField, instance.SimplePlayer);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer exposes the whole backing array, which can be longer than the data, so only
          // length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlMeLeagueId);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlMeBeginTime);
      if (instance.OwnerCitys != null) {
        foreach (var element in instance.OwnerCitys) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.SimpleCountryWarCity.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(SimpleCountryWarPlayer instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
