/*
 * Reads and writes a state message of six repeated lists, holding KamikiBoxInfo and
 * ProtoHashInt2Int entries, plus eight integer counters and times, in protocol buffers wire
 * format. All public Deserialize overloads differ only in the end limit they give the private Read
 * loop. Read creates any missing list, then appends one entry per list tag and overwrites scalars,
 * so reading into a reused instance accumulates list contents. Serialize emits each list element
 * with its own tag and length prefix, then writes every scalar unconditionally in field-number
 * order.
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
  public class SwearInfo {
    /// <summary>
    /// Ids 1 to 6 are length-delimited, so their tags are 10, 18, 26, 34, 42 and 50. Ids 7 to 14
    /// are varints, so their tags are 56 through 112 in steps of 8. Every id stays at 15 or below,
    /// so each key fits in one byte and the switch can match it directly.
    /// </summary>
    public const int WutianKamikiBoxInfosFieldID = 1;
    public const int ZhitianKamikiBoxInfosFieldID = 2;
    public const int ShanshangKamikiBoxInfosFieldID = 3;
    public const int BoxInfosFieldID = 4;
    public const int SwearHeroAddedAwardFieldID = 5;
    public const int SwearHeroAddedOverAwardFieldID = 6;
    public const int LastTimesSLeaderWuTianFieldID = 7;
    public const int LastTimesSLeaderZhiTianFieldID = 8;
    public const int LastTimesSLeaderShangshanFieldID = 9;
    public const int KamikiLuckFieldID = 10;
    public const int CurStorageNumFieldID = 11;
    public const int XJFreeTimeFieldID = 12;
    public const int DJFreeTimeFieldID = 13;
    public const int XJFreeNumFieldID = 14;
    public List<KamikiBoxInfo> WutianKamikiBoxInfos { get; set; }
    public List<KamikiBoxInfo> ZhitianKamikiBoxInfos { get; set; }
    public List<KamikiBoxInfo> ShanshangKamikiBoxInfos { get; set; }
    public List<KamikiBoxInfo> BoxInfos { get; set; }
    public List<ProtoHashInt2Int> SwearHeroAddedAward { get; set; }
    public List<ProtoHashInt2Int> SwearHeroAddedOverAward { get; set; }
    public int LastTimesSLeaderWuTian { get; set; }
    public int LastTimesSLeaderZhiTian { get; set; }
    public int LastTimesSLeaderShangshan { get; set; }
    public int KamikiLuck { get; set; }
    public int CurStorageNum { get; set; }
    /// <summary>
    /// XJFreeTime and DJFreeTime are 64-bit, so Read and Serialize cast them to and from long
    /// without losing bits.
    /// </summary>
    public long XJFreeTime { get; set; }
    public long DJFreeTime { get; set; }
    public int XJFreeNum { get; set; }

    public SwearInfo() {}

    public static SwearInfo Deserialize(Stream stream) {
      SwearInfo instance = new SwearInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static SwearInfo DeserializeLengthDelimited(Stream stream) {
      SwearInfo instance = new SwearInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SwearInfo DeserializeLength(Stream stream, int length) {
      SwearInfo instance = new SwearInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SwearInfo Deserialize(byte[] buffer) {
      SwearInfo instance = new SwearInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges the buffer into the given instance. Existing list entries are kept and new ones
    /// appended after them.
    /// </summary>
    public static SwearInfo Deserialize(byte[] buffer, SwearInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearInfo Deserialize(Stream stream, SwearInfo instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// Used when this message is nested in another, such as the SwearInfo fields of the reply
    /// messages. The prefix bounds the body so the outer reader can resume after it.
    /// </summary>
    public static SwearInfo DeserializeLengthDelimited(Stream stream, SwearInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SwearInfo DeserializeLength(Stream stream, int length, SwearInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// The lists are created up front so the loop can append without null checks. An instance that
    /// has passed through Read never has a null list.
    /// </summary>
    static SwearInfo Read(Stream stream, SwearInfo instance, long limit) {
      if (instance.WutianKamikiBoxInfos == null)
        instance.WutianKamikiBoxInfos = new List<KamikiBoxInfo>();
      if (instance.ZhitianKamikiBoxInfos == null)
        instance.ZhitianKamikiBoxInfos = new List<KamikiBoxInfo>();
      if (instance.ShanshangKamikiBoxInfos == null)
        instance.ShanshangKamikiBoxInfos = new List<KamikiBoxInfo>();
      if (instance.BoxInfos == null)
        instance.BoxInfos = new List<KamikiBoxInfo>();
      if (instance.SwearHeroAddedAward == null)
        instance.SwearHeroAddedAward = new List<ProtoHashInt2Int>();
      if (instance.SwearHeroAddedOverAward == null)
        instance.SwearHeroAddedOverAward = new List<ProtoHashInt2Int>();
      while (true)
      {
        // Exactly reaching the limit ends the message. Passing it means the last field's bytes
        // crossed the declared length, which throws.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        // With no limit, the end of the stream is the normal stop. Inside a length prefix it is
        // truncation and throws EndOfStreamException.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // All four KamikiBoxInfo lists share one element type and differ only by tag. The tag
            // alone decides the list an entry joins, so swapping tags would silently reassign
            // entries.
            instance.WutianKamikiBoxInfos.Add(Msg.KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 18:
            instance.ZhitianKamikiBoxInfos.Add(Msg.KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.ShanshangKamikiBoxInfos.Add(Msg.KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.BoxInfos.Add(Msg.KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            // Each ProtoHashInt2Int entry is one length-delimited element. Two entries for the
            // same key would both be kept, since nothing here checks for duplicates.
            instance.SwearHeroAddedAward.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.SwearHeroAddedOverAward.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 56:
            // The int scalars are cut from 64-bit varints, and a tag seen twice keeps its last
            // value.
            instance.LastTimesSLeaderWuTian = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 64:
            instance.LastTimesSLeaderZhiTian = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:
            instance.LastTimesSLeaderShangshan = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:
            instance.KamikiLuck = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:
            instance.CurStorageNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:
            // Casting the full 64-bit varint to long keeps every bit, so negative times written by
            // Serialize return unchanged.
            instance.XJFreeTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:
            instance.DJFreeTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:
            instance.XJFreeNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // Only keys outside the fourteen known tags arrive here. Keys for ids 16 and up span
            // more than one byte, and ReadKey reads the rest.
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

    public static void Serialize(Stream stream, SwearInfo instance) {
      // Each list is skipped when null and writes nothing when empty. Every element is measured in
      // its own scratch stream so its length prefix can precede it.
      if (instance.WutianKamikiBoxInfos != null) {
        foreach (var element in instance.WutianKamikiBoxInfos) {
          stream.WriteByte(10);
          using (var msElement = new MemoryStream()) {
            Msg.KamikiBoxInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer may return more capacity than data, so only length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.ZhitianKamikiBoxInfos != null) {
        foreach (var element in instance.ZhitianKamikiBoxInfos) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.KamikiBoxInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.ShanshangKamikiBoxInfos != null) {
        foreach (var element in instance.ShanshangKamikiBoxInfos) {
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.KamikiBoxInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.BoxInfos != null) {
        foreach (var element in instance.BoxInfos) {
          stream.WriteByte(34);
          using (var msElement = new MemoryStream()) {
            Msg.KamikiBoxInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearHeroAddedAward != null) {
        foreach (var element in instance.SwearHeroAddedAward) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearHeroAddedOverAward != null) {
        foreach (var element in instance.SwearHeroAddedOverAward) {
          stream.WriteByte(50);
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // All eight scalars are always written. A fresh SwearInfo with null lists and zero values
      // therefore serializes to 16 bytes: eight tag bytes, each followed by a one-byte 0.
      stream.WriteByte(56);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastTimesSLeaderWuTian);
      stream.WriteByte(64);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastTimesSLeaderZhiTian);
      stream.WriteByte(72);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LastTimesSLeaderShangshan);
      stream.WriteByte(80);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.KamikiLuck);
      stream.WriteByte(88);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurStorageNum);
      stream.WriteByte(96);
      // Casting long to ulong keeps the bit pattern, so Read's cast back to long restores the
      // value.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.XJFreeTime);
      stream.WriteByte(104);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DJFreeTime);
      stream.WriteByte(112);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.XJFreeNum);
    }

    /// <summary>
    /// Returns a copy sized to exactly the bytes Serialize wrote.
    /// </summary>
    public static byte[] SerializeToBytes(SwearInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
