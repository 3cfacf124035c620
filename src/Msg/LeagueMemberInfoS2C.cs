/*
 * Encodes and decodes a reply holding an error code and a list of SimplePlayerLeagueInfo entries.
 * The Deserialize overloads all go through Read, which creates the list if it is missing and
 * appends one entry for each key 18. Serialize always emits the error code first and then emits
 * each list element with its own key and length prefix.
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
  public class LeagueMemberInfoS2C {
    /// <summary>
    /// ErrCode uses key byte 8 (field 1, varint). The list uses key byte 18 (field 2,
    /// length-delimited).
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int SimplePlayerLeagueInfosFieldID = 2;
    public int ErrCode { get; set; }
    public List<SimplePlayerLeagueInfo> SimplePlayerLeagueInfos { get; set; }

    public LeagueMemberInfoS2C() {}

    public static LeagueMemberInfoS2C Deserialize(Stream stream) {
      LeagueMemberInfoS2C instance = new LeagueMemberInfoS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeagueMemberInfoS2C DeserializeLengthDelimited(Stream stream) {
      LeagueMemberInfoS2C instance = new LeagueMemberInfoS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeagueMemberInfoS2C DeserializeLength(Stream stream, int length) {
      LeagueMemberInfoS2C instance = new LeagueMemberInfoS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeagueMemberInfoS2C Deserialize(byte[] buffer) {
      LeagueMemberInfoS2C instance = new LeagueMemberInfoS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueMemberInfoS2C Deserialize(byte[] buffer, LeagueMemberInfoS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeagueMemberInfoS2C Deserialize(Stream stream, LeagueMemberInfoS2C instance) {
      return Read(stream, instance, -1);
    }

    public static LeagueMemberInfoS2C DeserializeLengthDelimited(Stream stream, LeagueMemberInfoS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeagueMemberInfoS2C DeserializeLength(Stream stream, int length, LeagueMemberInfoS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeagueMemberInfoS2C Read(Stream stream, LeagueMemberInfoS2C instance, long limit) {
      // The list is set up before the loop so that a reply with no entries still gives an empty
      // list, not null. Entries already present on a reused instance are kept.
      if (instance.SimplePlayerLeagueInfos == null)
        instance.SimplePlayerLeagueInfos = new List<SimplePlayerLeagueInfo>();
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
            // A later key 8 overwrites an earlier one. Negative codes come back intact because the
            // cast keeps the low 32 bits.
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each key 18 holds exactly one entry, and entries are appended in the order they
            // appear in the stream.
            instance.SimplePlayerLeagueInfos.Add(Msg.SimplePlayerLeagueInfo.DeserializeLengthDelimited(stream));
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

    public static void Serialize(Stream stream, LeagueMemberInfoS2C instance) {
      // Written with no check, so an ErrCode of 0 still produces the bytes 8 and 0 before any
      // entries.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.SimplePlayerLeagueInfos != null) {
        foreach (var element in instance.SimplePlayerLeagueInfos) {
          stream.WriteByte(18);
          // Each entry is written into its own scratch stream so that its byte count can go before
          // it. Only Length bytes of the scratch buffer are copied.
          using (var msElement = new MemoryStream()) {
            Msg.SimplePlayerLeagueInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// Returns just the written bytes. With ErrCode 0 and no entries, this is the two-byte array 8,
    /// 0.
    /// </summary>
    public static byte[] SerializeToBytes(LeagueMemberInfoS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
