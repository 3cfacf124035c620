/*
 * Reads and writes SwearSacrificeInfo in protocol buffer form with the SilentOrbit ProtocolParser.
 * It has two varint scalars and three repeated nested-message fields, BoxInfos of KamikiBoxInfo
 * and two lists of ProtoHashInt2Int. The convenience overloads create or wrap input and delegate
 * to one of three loops: read to end of stream, read to a varint length prefix, or read a
 * caller-given length. Each loop dispatches on one-byte keys and skips unknown fields. Serialize
 * emits fields in number order, with every nested element length-prefixed through a scratch
 * MemoryStream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;
using scm = global::System.ComponentModel;
using st = global::System.Threading;
using sys = global::System;
using System.Collections.Generic;

namespace Msg {
  
  #region Messages

  /// <summary>
  /// Scalars default to 0 and the three lists to null until a Deserialize method creates them.
  /// </summary>
  [global::System.Serializable]
  public class SwearSacrificeInfo {
    /// <summary>
    /// The key byte for each field is number*8 plus the wire type: field 2 as a message is 2*8+2 =
    /// 18, and field 5 as a varint is 5*8+0 = 40.
    /// </summary>
    public const int KamikiLuckFieldID = 1;
    public const int BoxInfosFieldID = 2;
    public const int SwearHeroAddedAwardFieldID = 3;
    public const int SwearHeroAddedOverAwardFieldID = 4;
    public const int CurStorageNumFieldID = 5;
    /// <summary>
    /// UInt64 KamikiLuck
    /// </summary>
    public int KamikiLuck { get; set; }
    
    /// <summary>
    /// List<KamikiBoxInfo>(I) BoxInfos
    /// </summary>
    public List<Msg.KamikiBoxInfo> BoxInfos { get; set; }
    
  /// <summary>
  /// List<ProtoHashInt2Int>(I) SwearHeroAddedAward
  /// </summary>
  public List<Msg.ProtoHashInt2Int> SwearHeroAddedAward { get; set; }

  /// <summary>
  /// List<ProtoHashInt2Int>(I) SwearHeroAddedOverAward
  /// </summary>
  public List<Msg.ProtoHashInt2Int> SwearHeroAddedOverAward { get; set; }

/// <summary>
/// UInt64 CurStorageNum
/// </summary>
public int CurStorageNum { get; set; }
    /// <summary>
    /// Serialize skips null lists, so a freshly built instance writes only the two scalars.
    /// </summary>
    public SwearSacrificeInfo() {}
    
    /// <summary>
    /// Consumes the stream to its end, so anything after this message would be read as more fields.
    /// </summary>
    public static SwearSacrificeInfo Deserialize(global::System.IO.Stream stream) {
      SwearSacrificeInfo instance = new SwearSacrificeInfo();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Starts by reading a varint length, then reads exactly that many bytes.
    /// </summary>
    public static SwearSacrificeInfo DeserializeLengthDelimited(global::System.IO.Stream stream) {
      SwearSacrificeInfo instance = new SwearSacrificeInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Takes the message size as an argument instead of reading it from the stream.
    /// </summary>
    public static SwearSacrificeInfo DeserializeLength(global::System.IO.Stream stream, int length) {
      SwearSacrificeInfo instance = new SwearSacrificeInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The MemoryStream ends where the array ends, so the whole array is one message.
    /// </summary>
    public static SwearSacrificeInfo Deserialize(byte[] buffer) {
      SwearSacrificeInfo instance = new SwearSacrificeInfo();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills a caller-owned instance. Entries from the buffer are added after any already in the
    /// three lists.
    /// </summary>
    public static SwearSacrificeInfo Deserialize(byte[] buffer, SwearSacrificeInfo instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// All three lists are created if null before reading, so every repeated case can append
    /// directly.
    /// </summary>
    public static SwearSacrificeInfo Deserialize(global::System.IO.Stream stream, SwearSacrificeInfo instance) {
      if(instance.BoxInfos == null)
        instance.BoxInfos = new global::System.Collections.Generic.List<KamikiBoxInfo>();
      if(instance.SwearHeroAddedAward == null)
        instance.SwearHeroAddedAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      if(instance.SwearHeroAddedOverAward == null)
        instance.SwearHeroAddedOverAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      while (true)
      {
        // A single byte is enough for every known key here, because all field numbers are under
        // 16.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) 
          break;
        switch (keyByte) {
          case 8:
            // The varint is read as 64 bits and truncated to int by the cast.
            instance.KamikiLuck = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each key 18 contributes one box, so repeated keys build the list in arrival order.
            instance.BoxInfos.Add(KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // Keys 26 and 34 carry the same element type but fill different lists, so the key
            // alone decides which list gets the item.
            instance.SwearHeroAddedAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.SwearHeroAddedOverAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 40:
            // Field 5 arrives after the lists when written by Serialize, but the loop accepts any
            // field order.
            instance.CurStorageNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // The byte already read is passed in as the start of the key, so keys longer than one
            // byte still decode. A field of 0 throws, and other unknown fields are skipped.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static SwearSacrificeInfo DeserializeLengthDelimited(global::System.IO.Stream stream, SwearSacrificeInfo instance) {
      if(instance.BoxInfos == null)
        instance.BoxInfos = new global::System.Collections.Generic.List<KamikiBoxInfo>();
      if(instance.SwearHeroAddedAward == null)
        instance.SwearHeroAddedAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      if(instance.SwearHeroAddedOverAward == null)
        instance.SwearHeroAddedOverAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      // The length is read as a 32-bit varint and made absolute by adding the position. Example: a
      // length of 20 read at position 0 in one byte gives a limit of 21.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Exact arrival at the limit ends the message. A position beyond it throws
        // InvalidOperationException.
        if(stream.Position >= limit)
        {
            if(stream.Position == limit)
                break;
            else
                throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Inside a bounded message, end of stream throws EndOfStreamException instead of ending
        // the loop.
        if (keyByte == -1) 
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte) {
          case 8:
            instance.KamikiLuck = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.BoxInfos.Add(KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.SwearHeroAddedAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.SwearHeroAddedOverAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 40:
            instance.CurStorageNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static SwearSacrificeInfo DeserializeLength(global::System.IO.Stream stream, int length, SwearSacrificeInfo instance) {
      if(instance.BoxInfos == null)
        instance.BoxInfos = new global::System.Collections.Generic.List<KamikiBoxInfo>();
      if(instance.SwearHeroAddedAward == null)
        instance.SwearHeroAddedAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      if(instance.SwearHeroAddedOverAward == null)
        instance.SwearHeroAddedOverAward = new global::System.Collections.Generic.List<ProtoHashInt2Int>();
      // Position plus the caller's length marks the end. If the stream is not at the message
      // start, fields are read from the wrong place.
      long limit = stream.Position + length;
      while (true)
      {
        if(stream.Position >= limit)
        {
            if(stream.Position == limit)
                break;
            else
                throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) 
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte) {
          case 8:
            instance.KamikiLuck = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.BoxInfos.Add(KamikiBoxInfo.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.SwearHeroAddedAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.SwearHeroAddedOverAward.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 40:
            instance.CurStorageNum = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(global::System.IO.Stream stream, SwearSacrificeInfo instance) {
      // KamikiLuck is always written, even when 0, as key 8 and a varint.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.KamikiLuck);
      // A null list writes nothing, and an empty list writes nothing either.
      if (instance.BoxInfos != null) {
        foreach (var element in instance.BoxInfos) {
          stream.WriteByte(18);
          // A fresh scratch stream per element measures its encoded size, which must precede the
          // bytes.
          using (var msElement = new global::System.IO.MemoryStream()) {
            KamikiBoxInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // Only the first length bytes of the scratch buffer are copied, since GetBuffer may
            // return spare capacity.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearHeroAddedAward != null) {
        foreach (var element in instance.SwearHeroAddedAward) {
          stream.WriteByte(26);
          using (var msElement = new global::System.IO.MemoryStream()) {
            ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearHeroAddedOverAward != null) {
        foreach (var element in instance.SwearHeroAddedOverAward) {
          stream.WriteByte(34);
          using (var msElement = new global::System.IO.MemoryStream()) {
            ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // CurStorageNum comes last, keeping the output in field-number order.
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurStorageNum);
    }
    
    /// <summary>
    /// Returns a new array holding exactly the encoded message, with no length prefix.
    /// </summary>
    public static byte[] SerializeToBytes(SwearSacrificeInfo instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  
  #endregion
  
  #region Services
  #endregion
  
}

#endregion Designer generated code
