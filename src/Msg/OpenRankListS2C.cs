/*
 * Holds a ranking response as protobuf fields 1 to 6: an error code, a server type, two repeated
 * lists of CrossDressRankInfo, a repeated list of ints and a 64-bit time value. Read first makes
 * sure every list exists, then appends each list element as it meets it, while each scalar keeps
 * the last value seen. Serialize writes the scalars unconditionally and each list element under
 * its own key. SerializeToBytes returns that output as an array.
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
  public class OpenRankListS2C {
    public const int ErrorCodeFieldID = 1;
    public const int ServerTypeFieldID = 2;
    public const int CrossHistoryRankInfoFieldID = 3;
    public const int MeRanksFieldID = 4;
    public const int CrossDressRankInfoFieldID = 5;
    public const int CrossDressTimeFieldID = 6;
    public int ErrorCode { get; set; }
    public int ServerType { get; set; }
    public List<CrossDressRankInfo> CrossHistoryRankInfo { get; set; }
    public List<int> MeRanks { get; set; }
    public List<CrossDressRankInfo> CrossDressRankInfo { get; set; }
    public long CrossDressTime { get; set; }

    public OpenRankListS2C() {}

    public static OpenRankListS2C Deserialize(Stream stream) {
      OpenRankListS2C instance = new OpenRankListS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static OpenRankListS2C DeserializeLengthDelimited(Stream stream) {
      OpenRankListS2C instance = new OpenRankListS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static OpenRankListS2C DeserializeLength(Stream stream, int length) {
      OpenRankListS2C instance = new OpenRankListS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static OpenRankListS2C Deserialize(byte[] buffer) {
      OpenRankListS2C instance = new OpenRankListS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenRankListS2C Deserialize(byte[] buffer, OpenRankListS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OpenRankListS2C Deserialize(Stream stream, OpenRankListS2C instance) {
      return Read(stream, instance, -1);
    }

    public static OpenRankListS2C DeserializeLengthDelimited(Stream stream, OpenRankListS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static OpenRankListS2C DeserializeLength(Stream stream, int length, OpenRankListS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static OpenRankListS2C Read(Stream stream, OpenRankListS2C instance, long limit) {
      // All three lists are created only if null, so a reused instance keeps its earlier elements
      // and new ones are appended after them.
      if (instance.CrossHistoryRankInfo == null)
        instance.CrossHistoryRankInfo = new List<CrossDressRankInfo>();
      if (instance.MeRanks == null)
        instance.MeRanks = new List<int>();
      if (instance.CrossDressRankInfo == null)
        instance.CrossDressRankInfo = new List<CrossDressRankInfo>();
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
          // Key bytes follow field << 3 | wire type. Keys 8, 16, 32 and 48 are fields 1, 2, 4 and
          // 6 as varints, and keys 26 and 42 are fields 3 and 5, length-delimited.
          case 8:
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.ServerType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // Fields 3 and 5 share the CrossDressRankInfo type but go to different lists, chosen
            // only by key byte.
            instance.CrossHistoryRankInfo.Add(Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream));
            continue;
          case 32:
            // Each rank arrives as its own key 32 followed by one varint, the same unpacked form
            // Serialize writes.
            instance.MeRanks.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 42:
            instance.CrossDressRankInfo.Add(Msg.CrossDressRankInfo.DeserializeLengthDelimited(stream));
            continue;
          case 48:
            // The unsigned varint is reinterpreted as long, so any 64-bit value round-trips,
            // negative ones included.
            instance.CrossDressTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // A zero field number cannot come from a valid key, so the read stops instead of
            // skipping.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, OpenRankListS2C instance) {
      // ErrorCode and ServerType are written even when zero, so each always takes at least two
      // bytes: the key and one varint byte.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerType);
      if (instance.CrossHistoryRankInfo != null) {
        foreach (var element in instance.CrossHistoryRankInfo) {
          stream.WriteByte(26);
          // A fresh scratch stream for each element gives each one its own length prefix.
          using (var msElement = new MemoryStream()) {
            Msg.CrossDressRankInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.MeRanks != null) {
        foreach (var element in instance.MeRanks) {
          stream.WriteByte(32);
          // A negative rank is cast to ulong and written as a ten-byte varint, and the int cast in
          // Read restores it.
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.CrossDressRankInfo != null) {
        foreach (var element in instance.CrossDressRankInfo) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.CrossDressRankInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // CrossDressTime is written last, after all the lists, so fields appear on the wire in order
      // 1 to 6.
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossDressTime);
    }

    /// <summary>
    /// Serializes into a MemoryStream, and ToArray copies out only the bytes actually written.
    /// </summary>
    public static byte[] SerializeToBytes(OpenRankListS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
